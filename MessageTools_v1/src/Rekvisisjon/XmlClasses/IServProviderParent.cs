namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit ServProvider
	/// </summary>
	internal interface IServProviderParent
	{
		/// <summary>
		/// A single service provider; setting it replaces the one already held.
		/// </summary>
		ServProvider ServProvider { get; set; }
	}
	#endregion
}
