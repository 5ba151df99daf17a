namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit Inst
	/// </summary>
	internal interface IInstParent
	{
		/// <summary>
		/// A single institution child, replaced when the property is set.
		/// </summary>
		Inst Inst { get; set; }
	}
	#endregion
}
