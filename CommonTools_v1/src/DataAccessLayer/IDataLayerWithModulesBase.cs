/*
 * Extends the data layer contract with a second assembly that holds its modules.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    using System;
    using System.Reflection;

    public interface IDataLayerWithModulesBase : IDataLayerBase, IDisposable
    {
        Assembly DbModuleAssembly { get; }
    }
}
