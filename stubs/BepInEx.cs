// Stand-in for the mod loader (BepInEx): only what the plugin and the start use.
using System;

namespace BepInEx {
    public class BepInPlugin : Attribute {
        public BepInPlugin(string id, string name, string version) { }
    }

    public abstract class BaseUnityPlugin {
        protected Logging.ManualLogSource Logger { get; } = new Logging.ManualLogSource();
    }
}

namespace BepInEx.Logging {
    public class ManualLogSource {
        public void LogInfo(object data) {
            Console.WriteLine(data);
        }
    }
}
