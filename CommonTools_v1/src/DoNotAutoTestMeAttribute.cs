/*
 * Marks a property that ClassHelper's automatic filling skips.
 */
using System;


namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DoNotAutoTestMeAttribute : Attribute
    {
    }




}
