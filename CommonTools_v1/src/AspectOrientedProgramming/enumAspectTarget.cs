namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming
{
    /// <summary>
    /// Which calls an aspect intercepts: every method, or only methods marked with the aspect's
    /// method attribute.
    /// </summary>
    public enum enumAspectTarget
    {
        AllMethods,
        OnlyDecoratedMethods
    }
}
