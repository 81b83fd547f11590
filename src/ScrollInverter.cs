using System.Collections.Generic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using BepInEx;
using BepInEx.Logging;
using GameNetcodeStuff;
using HarmonyLib;

namespace ScrollInverter {
    [BepInPlugin(ID, NAME, VERSION)]
    public class ScrollInverter : BaseUnityPlugin {
        /// <summary>
        /// ID is also the Harmony instance ID.
        /// </summary>
        private const string ID = "ScrollInverted";
        private const string NAME = "Scroll Inverted";
        private const string VERSION = "0.0.1";

        private static Harmony _Harmony;
        private static ManualLogSource _Log;

        private void Awake() {
            _Log = Logger;
            _Harmony = new Harmony(ID);
            // PatchAll applies every Harmony patch class in this assembly, including the nested
            // PlayerControllerBPatches.
            _Harmony.PatchAll();
            _Log.LogInfo("Plugin ScrollInverted was loaded!");
        }


        [HarmonyPatch(typeof(PlayerControllerB))]
        public class PlayerControllerBPatches {
            /// <summary>
            /// Only the first instruction whose opcode name is exactly "ble.un.s" is rewritten, so
            /// the long form "ble.un" is never matched. It becomes bge.un.s, which reverses the
            /// scroll comparison. If no match exists, ThrowIfInvalid throws instead of leaving the
            /// method unpatched.
            /// </summary>
            [HarmonyPatch("ScrollMouse_performed")]
            [HarmonyTranspiler]
            public static IEnumerable<CodeInstruction>
                Invert_ScrollMouse(IEnumerable<CodeInstruction> instructions) {
                // https://harmony.pardeike.net/articles/patching-transpiler.html

                return new CodeMatcher(instructions)
                    .SearchForward(instruction =>
                        instruction.opcode.Name ==
                        OpCodes.Ble_Un_S.Name) // THE THING YOU CAN EDIT TO INVERT THE SCROLL BY ONE INSTRUCTION
                    .ThrowIfInvalid("Could not find branch instruction")
                    .SetOpcodeAndAdvance(OpCodes.Bge_Un_S) // Edit 1 instruction to invert the scroll
                    .InstructionEnumeration();
            }
        }
    }
}
