using System;
using System.Reflection;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// Marks a repository class whose tables are versioned like a data layer's module.
    /// </summary>
    public interface IVersionedRepository
    {
    }

    /// <summary>
    /// The module a repository's tables belong to: its name, table prefix and required version.
    /// The scripts are embedded in the repository's assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class VersionedRepositoryAttribute : Attribute
    {
        public VersionedRepositoryAttribute(string moduleName, string modulePrefix, string requiredModuleVersion)
        {
            ModuleName = moduleName;
            ModulePrefix = modulePrefix;
            RequiredModuleVersion = requiredModuleVersion;
        }

        public string ModuleName { get; private set; }

        public string ModulePrefix { get; private set; }

        public string RequiredModuleVersion { get; private set; }
    }

    /// <summary>
    /// Lets DatabaseManager create and upgrade a repository's module as it does a data layer's.
    /// WrappedAttribute is null for a type that is no IVersionedRepository with the attribute.
    /// </summary>
    public class VersionedRepositoryInfoWrapper : IDataLayerBase
    {
        private readonly Type _type;

        public VersionedRepositoryInfoWrapper(Type type)
        {
            _type = type;
            if (typeof(IVersionedRepository).IsAssignableFrom(type))
            {
                WrappedAttribute = (VersionedRepositoryAttribute)Attribute.GetCustomAttribute(type, typeof(VersionedRepositoryAttribute));
            }
        }

        public VersionedRepositoryAttribute WrappedAttribute { get; private set; }

        public void SetConnection(string connectionString)
        {
        }

        public string RequiredModuleVersion { get { return WrappedAttribute.RequiredModuleVersion; } }

        public string ModuleName { get { return WrappedAttribute.ModuleName; } }

        public string ModulePrefix { get { return WrappedAttribute.ModulePrefix; } }

        public Type DataLayerType { get { return _type; } }

        public Assembly DbScriptAssembly { get { return _type.Assembly; } }

        public void Dispose()
        {
        }
    }
}
