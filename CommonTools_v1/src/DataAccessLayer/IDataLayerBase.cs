/*
 * Declares what a disposable data layer exposes: a way to set its connection string, and its
 * module name, prefix and required version, with the type and assembly holding its database
 * scripts.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Contains common methods and properties of a data layer.
    /// </summary>
    public interface IDataLayerBase : IDisposable
    {
        #region Methods

        void SetConnection(string connectionString);

        #endregion

        #region Props

        string RequiredModuleVersion { get; }

        string ModuleName { get; }

        string ModulePrefix { get; }

        Type DataLayerType { get; }

        Assembly DbScriptAssembly { get; }

        #endregion

    }
}
