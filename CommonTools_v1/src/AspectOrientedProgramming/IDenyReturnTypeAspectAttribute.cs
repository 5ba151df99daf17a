using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming
{
    /// <summary>
    /// The deny lists that DenyReturnTypeAspect reads from the class or the method attribute.
    /// </summary>
    public interface IDenyReturnTypeAspectAttribute
    {
        Type[] DenyTypes { get; set; }
        Type[] DenyNamespaceFromTypes { get; set; }
        Type[] DenyAssembliesFromTypes { get; set; }
    }
}
