/*
 * Runs the plugin's non-public Awake through reflection, then applies each command-line argument
 * as a scroll value and prints the resulting item slot.
 */
#:project ../src/ScrollInverter.csproj
#:property PublishAot=false
using System.Reflection;
using GameNetcodeStuff;

var plugin = new ScrollInverter.ScrollInverter();
plugin.GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(plugin, null);
var player = new PlayerControllerB();
foreach (var scroll in args) {
    player.ScrollMouse_performed(float.Parse(scroll));
    Console.WriteLine($"scroll {scroll}: item slot {player.currentItemSlot}");
}
