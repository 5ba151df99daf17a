using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Marks a class whose fields CloneableBase copies deep.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public class CloneableAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a field, or a type, that CloneableBase leaves out of a copy.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field, Inherited = true)]
    public class NotCloneable : Attribute
    {
    }

    /// <summary>
    /// Marks a property that Cloner.CopyProperties does not copy.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DoNotCopyAttribute : Attribute
    {
    }
}
