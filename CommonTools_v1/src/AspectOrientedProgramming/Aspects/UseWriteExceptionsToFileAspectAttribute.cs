/*
 * Defines an attribute that carries one file path, set by its constructor.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming.Aspects
{
	/// <summary>
	/// Without AttributeUsage, it may mark any target, once each.
	/// </summary>
	public class UseWriteExceptionsToFileAspectAttribute : Attribute
	{
		public string Path { get; set; }
		public UseWriteExceptionsToFileAspectAttribute(string path)
		{
			Path = path;
		}
	}
}
