// Stands in for SQL Server: makes the machine.config entry that registers the stand-in under
// System.Data.SqlClient take effect. Mono's DbProviderFactories always lists its own SqlClient first
// and skips a configured provider of the same name, then reads the factory from
// SqlClientFactory.Instance. start-services.sh names this class as the handler of the system.data
// section; when DbProviderFactories first reads that section, it points that field at the
// configured factory.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection.Emit;
using System.Xml;

namespace SqlServerStandIn
{
    public sealed class ProviderFactoriesSection : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var result = (DataSet)new DbProviderFactoriesConfigurationHandler().Create(parent, configContext, section);
            var table = result == null ? null : result.Tables["DbProviderFactories"];
            if (table == null) return result;
            foreach (DataRow row in table.Rows)
            {
                if (!"System.Data.SqlClient".Equals(row["InvariantName"])) continue;
                var type = Type.GetType((string)row["AssemblyQualifiedName"], false);
                if (type == null || type == typeof(SqlClientFactory)) continue;
                var field = typeof(SqlClientFactory).GetField("Instance");
                var store = new DynamicMethod("UseStandIn", null, new[] { typeof(object) }, typeof(SqlClientFactory).Module, true);
                var il = store.GetILGenerator();
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Stsfld, field);
                il.Emit(OpCodes.Ret);
                store.Invoke(null, new[] { type.GetField("Instance").GetValue(null) });
            }
            return result;
        }
    }
}
