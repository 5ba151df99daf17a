using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// One upgrade script: an embedded resource of the module's script assembly named
    /// "{ModuleName}-{script}-{from}-{to}.sql", e.g. "GalbemexLink-mssql-0-1.0.68.sql", where
    /// script is the database's script name (IDBHelper.GetMyDatabaseScriptName) and version 0 is a
    /// database without the module. The resource name may carry a namespace before it.
    /// </summary>
    public class VersionJump
    {
        public NumberVersion FromVersion { get; private set; }

        public NumberVersion ToVersion { get; private set; }

        /// <summary>The manifest resource name.</summary>
        public string ResourceName { get; private set; }

        /// <summary>The script's file name, without the namespace before it.</summary>
        public string ResourceNameFriendly { get; private set; }

        /// <summary>The code step run around the script, when the module has one for it.</summary>
        public IDbUpgradeModule UpgradeModule { get; private set; }

        public static List<VersionJump> GetJumpList(IDataLayerBase dl, string scriptName)
        {
            var assembly = dl.DbScriptAssembly ?? dl.DataLayerType.Assembly;
            var reg = new Regex(string.Format(@"(^|\.)({0}-{1}-(\d+(?:\.\d+)*)-(\d+(?:\.\d+)*)\.sql)$", Regex.Escape(dl.ModuleName), Regex.Escape(scriptName)));
            var modules = new List<IDbUpgradeModule>();
            var withModules = dl as IDataLayerWithModulesBase;
            if (withModules != null && withModules.DbModuleAssembly != null)
            {
                modules = withModules.DbModuleAssembly.GetTypes()
                    .Where(t => typeof(IDbUpgradeModule).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface)
                    .Select(t => (IDbUpgradeModule)Activator.CreateInstance(t)).ToList();
            }

            var jumps = new List<VersionJump>();
            foreach (var resourceName in assembly.GetManifestResourceNames())
            {
                var m = reg.Match(resourceName);
                if (!m.Success)
                {
                    continue;
                }
                var jump = new VersionJump
                {
                    ResourceName = resourceName,
                    ResourceNameFriendly = m.Groups[2].Value,
                    FromVersion = (NumberVersion)m.Groups[3].Value,
                    ToVersion = (NumberVersion)m.Groups[4].Value
                };
                jump.UpgradeModule = modules.FirstOrDefault(um => um.FromVersion == jump.FromVersion && um.ToVersion == jump.ToVersion);
                jumps.Add(jump);
            }
            return jumps;
        }
    }
}
