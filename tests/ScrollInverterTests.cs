/*
 * Checks that loading the plugin logs its message, registers a Harmony patch owned by
 * ScrollInverted on the scroll handler and reverses slot direction, and that the transpiler throws
 * on code lacking the expected branch.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using GameNetcodeStuff;
using HarmonyLib;
using Xunit;

public class ScrollInverterTests {
    [Fact]
    public void LoadedPluginInvertsTheScroll() {
        var log = new StringWriter();
        // Redirects console output so the logger's message can be asserted.
        Console.SetOut(log);
        var plugin = new ScrollInverter.ScrollInverter();
        plugin.GetType().GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null);
        Assert.Contains("Plugin ScrollInverted was loaded!", log.ToString());
        var scroll = typeof(PlayerControllerB).GetMethod("ScrollMouse_performed");
        Assert.Contains("ScrollInverted", Harmony.GetPatchInfo(scroll).Owners);

        var player = new PlayerControllerB();
        player.ScrollMouse_performed(1f);
        // Unpatched, slot 0 would become 1; inverted, (0 + 3) % 4 gives 3.
        Assert.Equal(3, player.currentItemSlot);
        player.ScrollMouse_performed(-1f);
        // Inverted, (3 + 1) % 4 wraps back to 0.
        Assert.Equal(0, player.currentItemSlot);
    }

    [Fact]
    public void PatchThrowsWhereTheBranchIsMissing() {
        var error = Assert.Throws<InvalidOperationException>(() =>
            ScrollInverter.ScrollInverter.PlayerControllerBPatches.Invert_ScrollMouse(
                new[] { new CodeInstruction(OpCodes.Ble_Un) }));
        Assert.Contains("Could not find branch instruction", error.Message);
    }
}
