namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit Address
	/// </summary>
	internal interface IAddressParent
	{
		/// <summary>
		/// A single child, not a list, so setting it replaces any address already held.
		/// </summary>
		Address Address { get; set; }
	}
	#endregion
}
