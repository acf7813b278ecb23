/*
 * Runs the plugin's private Awake and fires mod init, prints the first options tab's combo box
 * list, choice and spinner value, then sets both options from the arguments and prints two
 * relationships.
 */
#:project src
using System.Reflection;
using Menu.Remix.MixedUI;
using tastynomnomworld;
typeof(Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(new Plugin(), null);
new RainWorld().OnModsInit();
var menu = MachineConnector.registeredOIs[PluginInfo.PLUGIN_GUID];
menu.Initialize();
var (type, strength) = ((OpComboBox)menu.Tabs[0].items[0], (OpUpdown)menu.Tabs[0].items[1]);
Console.WriteLine($"{string.Join(" ", type.list)}: {type.value} {strength.value}");
Plugin.options.relationshipType.Value = args[0];
// This needs at least two arguments, and float.Parse throws if args[1] is not a number in the
// current culture.
Plugin.options.relationshipStrength.Value = float.Parse(args[1]);
Console.WriteLine(new CreatureTemplate().CreatureRelationship(new()));
var dyn = new RelationshipTracker.DynamicRelationship(null, new(), new(new("Ignores"), 0)) { trackedByModuleWeigth = 0.3f };
dyn.Update();
Console.WriteLine($"{dyn.currentRelationship}, {dyn.trackerRep.priority}");
