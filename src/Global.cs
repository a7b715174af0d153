using System;

namespace Melvevio
{
    /// <summary>
    /// Shared state of the settings manager: the running OS, the registry names under which the
    /// installer and the form keep CacheRight's settings, and the objects that read IIS's sites
    /// and check the activation.
    /// </summary>
    public class Global
    {
        private static Global instance;

        public static OperatingSystem os = Environment.OSVersion;

        public string rootSubKey = "Software\\Melvevio\\CacheRight";
        // The same key as seen by 32-bit programs on a 64-bit system.
        public string WOW_rootSubKey = "Software\\Wow6432Node\\Melvevio\\CacheRight";
        // The per-site subtree under both root keys.
        public string vsites = "\\Sites";

        // Value names under rootSubKey.
        public string Is32bitApp = "Is32bitApp";
        public string versionKey = "Version";
        public string progFilesKey = "ProgFiles";
        public string sizesKey = "Sizes";
        // Value names under "Default site" and each site key.
        public string disableKey = "Disable";
        public string overrideKey = "Override";
        // Value name under "EKey".
        public string eStateKey = "State";

        // The narrowest form width at which both title images (200 + 300) and a usable site list
        // still fit.
        public int minWidth = 600;

        public Activation act = new Activation();
        public IIS7ConfigUtil p80util = new IIS7ConfigUtil();
        public MetabaseUtl metaUtl = new MetabaseUtl();

        public static Global GetInstance()
        {
            if (instance == null)
            {
                instance = new Global();
            }
            return instance;
        }
    }
}
