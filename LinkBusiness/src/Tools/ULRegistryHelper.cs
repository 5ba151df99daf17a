/*
 * Looks up installation details for Link. The version comes from the installed-software registry
 * entry of the product code found for each GUID in a fixed list. The product counts as installed
 * whenever a non-empty version is found. The server config path is built next to the executing
 * assembly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools
{
    public static class ULRegistryHelper
    {
        public static bool IsUniqueLinkInstalled()
        {
            return !string.IsNullOrEmpty(GetGalbemexLinkVersion());
        }

        public static string GetGalbemexLinkVersion()
        {
            var pcs = new List<Guid>();
            // The GUIDs are tried in order and the first non-empty DisplayVersion is returned. If
            // none is found, the result is an empty string, which IsUniqueLinkInstalled reads as
            // "not installed".
            pcs.Add(new Guid("50FE0DBF-9CA7-409B-A0CB-938894C0ABF8"));

            foreach (var guid in pcs)
            {
                var prodCode = RegistryHelper.GetProductCode(guid);
                var version = RegistryHelper.GetInstalledSoftwareValue(prodCode, "DisplayVersion");

                if (!string.IsNullOrEmpty(version))
                {
                    return version;
                }
            }
            
            return "";
        }

        public static string GetServerConfigFilePath()
        {
            var currentAssembly = Assembly.GetExecutingAssembly();
            var currentPath = currentAssembly.Location;
            // The path is built with a backslash separator, with the config file name appended to
            // the directory that holds this assembly.
            return System.IO.Path.GetDirectoryName(currentPath) + "\\galbemex_samhandling_link.config";
        }
    }
}
