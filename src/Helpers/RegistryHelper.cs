using Microsoft.Win32;

namespace HelpMe.Helpers
{
    public class RegistryHelper
    {
        private static readonly string[] UninstallPaths =
        {
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
            @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
        };

        /// <summary>
        /// Get a value by the full key path, such as HKEY_LOCAL_MACHINE\SOFTWARE\...
        /// </summary>
        /// <returns>The value as text, null when the key or the value is absent</returns>
        public string GetRegistryKey(string keyPath, string valueName)
        {
            return Registry.GetValue(keyPath, valueName, null)?.ToString();
        }

        /// <summary>
        /// Find the uninstall key of an installed application by its display name
        /// </summary>
        /// <returns>The full path of the key, null when the application is not installed</returns>
        public string GetRegistryInstallKey(string appName)
        {
            foreach (string uninstallPath in UninstallPaths)
            {
                using (RegistryKey uninstallKey = Registry.LocalMachine.OpenSubKey(uninstallPath))
                {
                    if (uninstallKey == null)
                    {
                        continue;
                    }

                    foreach (string subKeyName in uninstallKey.GetSubKeyNames())
                    {
                        using (RegistryKey subKey = uninstallKey.OpenSubKey(subKeyName))
                        {
                            if (subKey != null && appName.Equals(subKey.GetValue("DisplayName") as string))
                            {
                                return subKey.Name;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Get a value of the uninstall key of an installed application
        /// </summary>
        /// <returns>The value as text, null when the application or the value is absent</returns>
        public string GetRegistryInstallKeyValue(string appName, string valueName)
        {
            string installKey = GetRegistryInstallKey(appName);
            return installKey == null ? null : GetRegistryKey(installKey, valueName);
        }
    }
}
