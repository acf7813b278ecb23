// Stand-in for the parts of Rain World, BepInEx, Unity and Remix that the mod uses.
using System;
using System.Collections.Generic;
using UnityEngine;
using RW = RainWorld;
using CT = CreatureTemplate;
using Rel = CreatureTemplate.Relationship;
using RT = RelationshipTracker;
using Rep = Tracker.CreatureRepresentation;
using Dyn = RelationshipTracker.DynamicRelationship;

namespace BepInEx {
  public class BepInPlugin(string guid, string name, string version) : Attribute {}
  public class BaseUnityPlugin {}
}

namespace UnityEngine {
  public struct Vector2(float x, float y);
}

public class Configurable<T> { public T Value; }
public class OptionConfig { public Configurable<T> Bind<T>(string key, T defaultValue) => new() { Value = defaultValue }; }
public class OptionInterface {
  protected OptionConfig config = new();
  public Menu.Remix.MixedUI.OpTab[] Tabs;
  public virtual void Initialize() {}
}
public class MachineConnector {
  public static Dictionary<string, OptionInterface> registeredOIs = new();
  public static void SetRegisteredOI(string modId, OptionInterface oi) => registeredOIs[modId] = oi;
}

namespace Menu.Remix.MixedUI {
  public class OpTab(OptionInterface owner, string name) {
    public object[] items;
    public void AddItems(params object[] items) => this.items = items;
  }
  public class OpComboBox(Configurable<string> config, Vector2 pos, float width, string[] list) {
    public string[] list = list;
    public string defaultValue = config.Value, value;
    protected void _ResetIndex() {}
    protected void _Initialize(string value) => this.value = value;
  }
  public class OpUpdown(Configurable<float> config, Vector2 pos, float width) { public float value = config.Value; }
}

public class RainWorld {
  /// <summary>
  /// A hook here gets an orig that does nothing, unlike the game, where orig runs the original
  /// OnModsInit.
  /// </summary>
  public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(s => {}, this);
}
public class CreatureTemplate {
  /// <summary>
  /// With no hook this returns a default Relationship, and a hook's orig also returns default,
  /// unlike the game, where orig computes the real relationship.
  /// </summary>
  public Rel CreatureRelationship(CT crit) => On.CreatureTemplate.CreatureRelationship_CreatureTemplate?.Invoke((s, c) => default, this, crit) ?? default;
  public struct Relationship(Rel.Type type, float intensity) {
    public override string ToString() => $"{type} {intensity}";
    public class Type(string value) {
      public static ExtEnumType values = new() { entries = new() { "Ignores", "Eats", "Afraid" } };
      public override string ToString() => value;
    }
  }
}
public class ExtEnumType { public List<string> entries; }
public class Tracker { public class CreatureRepresentation { public float priority; } }
public class RelationshipTracker {
  public class DynamicRelationship {
    public Rep trackerRep;
    public Rel currentRelationship;
    public float trackedByModuleWeigth;
    public DynamicRelationship(RT rt, Rep trackerRep, Rel initialRelationship) => (On.RelationshipTracker.DynamicRelationship.ctor ?? ((o, s, r, t, i) => o(s, r, t, i)))((s, r, t, i) => (s.trackerRep, s.currentRelationship) = (t, i), this, rt, trackerRep, initialRelationship);
    /// <summary>
    /// A hook's orig does nothing here, unlike the game, where it runs the original update.
    /// </summary>
    public void Update() => On.RelationshipTracker.DynamicRelationship.Update?.Invoke(s => {}, this);
  }
}

namespace On {
  public class RainWorld { public static Action<Action<RW>, RW> OnModsInit; }
  public class CreatureTemplate { public static Func<Func<CT, CT, Rel>, CT, CT, Rel> CreatureRelationship_CreatureTemplate; }
  public class RelationshipTracker {
    public class DynamicRelationship {
      public static Action<Action<Dyn, RT, Rep, Rel>, Dyn, RT, Rep, Rel> ctor;
      public static Action<Action<Dyn>, Dyn> Update;
    }
  }
}
