/*
 * Reconfigures creature relationships from a Remix options menu. Awake hooks mod init to register
 * the shared OptionsMenu, gives the static relationship lookup and each new dynamic relationship
 * the configured type and strength, and reduces dynamic relationship updates to a priority reset.
 */
using System.Security.Permissions;
using System.Security;
using BepInEx;
using Menu.Remix.MixedUI;
using System;

namespace tastynomnomworld {
  [BepInPlugin("d596de70-746a-480d-88d8-18028645190c.tastynomnomworld", PluginInfo.PLUGIN_NAME, PluginInfo.PLUGIN_VERSION)]
  public class Plugin : BaseUnityPlugin {
    public static OptionsMenu options;
    public Plugin() {
      // Built in the constructor so the single static instance exists before Awake's hooks read
      // it.
      options = new OptionsMenu();
    }

    private void Awake() {
      On.RainWorld.OnModsInit += (orig, self) => {
        orig(self);
        MachineConnector.SetRegisteredOI(PluginInfo.PLUGIN_GUID, options);
      };

      // orig is never called, so every creature pair gets the same relationship regardless of
      // crit.
      On.CreatureTemplate.CreatureRelationship_CreatureTemplate += (orig, self, crit) => {
        return new CreatureTemplate.Relationship(new CreatureTemplate.Relationship.Type(options.relationshipType.Value), options.relationshipStrength.Value);
      };

      On.RelationshipTracker.DynamicRelationship.ctor += (orig, self, rt, trackerRep, initialRelationship) => {
        // Replaces the caller's initial relationship before the original constructor runs.
        initialRelationship = new CreatureTemplate.Relationship(new CreatureTemplate.Relationship.Type(options.relationshipType.Value), options.relationshipStrength.Value);
        orig(self, rt, trackerRep, initialRelationship);
      };

      // orig is not invoked, so each update only copies the weight into the tracker priority.
      On.RelationshipTracker.DynamicRelationship.Update += (orig, self) => {
        self.trackerRep.priority = self.trackedByModuleWeigth;
      };
    }
  }

  public class OpRelationshipTypeSelector : OpComboBox {
    public OpRelationshipTypeSelector(Configurable<string> config, UnityEngine.Vector2 pos, float width) : base(config, pos, width, CreatureTemplate.Relationship.Type.values.entries.ToArray()) {
      _ResetIndex();
      _Initialize(defaultValue);
    }
  }

  public class OptionsMenu : OptionInterface {
    public readonly Configurable<string> relationshipType;
    public readonly Configurable<float> relationshipStrength;

    public OptionsMenu() {
      // Until changed, relationships are "Eats" at strength 1.
      relationshipType = config.Bind("relationshipType", "Eats");
      relationshipStrength = config.Bind("relationshipStrength", 1f);
    }

    public override void Initialize() {
      OpTab Options = new OpTab(this, "Options");

      this.Tabs = new OpTab[] {
        Options
      };

      // The updown starts at x 165, just right of the 150-wide selector at x 0.
      Options.AddItems(
        new OpRelationshipTypeSelector(relationshipType, new UnityEngine.Vector2(0, 575), 150),
        new OpUpdown(relationshipStrength, new UnityEngine.Vector2(165, 572.5f), 75)
      );
    }
  }

  public static class PluginInfo {
    public const string PLUGIN_GUID = "tastynomnomworld";
    public const string PLUGIN_NAME = "tastynomnomworld";
    public const string PLUGIN_VERSION = "1.0.0";
  }
}
