namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit HCProf
	/// </summary>
	internal interface IHCProfParent
	{
		/// <summary>
		/// A single child; setting it replaces the current HCProf.
		/// </summary>
		HCProf HCProf { get; set; }
	}
	#endregion
}
