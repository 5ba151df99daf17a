using System;
using Microsoft.Win32;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Reads what Windows Installer records of an installed product: its entry under the
    /// Uninstall key of the local machine, for 64-bit and 32-bit installs.
    /// </summary>
    public static class RegistryHelper
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        private const string UninstallKey32 = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";

        /// <summary>
        /// The product code as the Uninstall key names it, e.g. {50FE0DBF-9CA7-409B-A0CB-938894C0ABF8}.
        /// </summary>
        public static string GetProductCode(Guid productGuid)
        {
            return productGuid.ToString("B").ToUpperInvariant();
        }

        /// <summary>
        /// The named value of the product's Uninstall entry, or "" when the product or the value is
        /// not there.
        /// </summary>
        public static string GetInstalledSoftwareValue(string productCode, string valueName)
        {
            foreach (var keyName in new[] { UninstallKey, UninstallKey32 })
            {
                using (var key = Registry.LocalMachine.OpenSubKey(keyName + productCode))
                {
                    var value = key == null ? null : key.GetValue(valueName);
                    if (value != null)
                    {
                        return value.ToString();
                    }
                }
            }
            return "";
        }
    }
}
