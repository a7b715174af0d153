using Microsoft.Win32;

namespace Melvevio.IIS7ConifgUitlRegistry
{
    public class RegistryUtil
    {
        /// <summary>
        /// Copies the HKLM subtree from to the subtree to: every subkey and value, each value with
        /// its kind. Keys and values already under to that from lacks are left alone.
        /// </summary>
        public void CpyRegfolderFrmTo(string from, string to)
        {
            using (RegistryKey source = Registry.LocalMachine.OpenSubKey(from))
            using (RegistryKey target = Registry.LocalMachine.CreateSubKey(to))
            {
                foreach (string name in source.GetValueNames())
                {
                    target.SetValue(name, source.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames), source.GetValueKind(name));
                }
                foreach (string name in source.GetSubKeyNames())
                {
                    CpyRegfolderFrmTo(from + "\\" + name, to + "\\" + name);
                }
            }
        }
    }
}
