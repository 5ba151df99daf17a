namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit Requester
	/// </summary>
	internal interface IRequesterParent
	{
		/// <summary>
		/// A single requester; the setter replaces it.
		/// </summary>
		Requester Requester { get; set; }
	}
	#endregion
}
