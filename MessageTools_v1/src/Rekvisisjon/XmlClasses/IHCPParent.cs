namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit HCP
	/// </summary>
	internal interface IHCPParent
	{
		/// <summary>
		/// A single HCP child; setting it replaces the one already held.
		/// </summary>
		HCP Hcp { get; set; }
	}
	#endregion
}
