using System.Collections;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit TeleAddressCollection
	/// </summary>
	internal interface ITeleAddressCollectionParent
	{
		/// <summary>
		/// The tele addresses are kept as a URLCollection, so each address is handled as a URL
		/// item.
		/// </summary>
		URLCollection TeleAddressCollection { get; set; }
		/// <summary>
		/// Non-generic; each item must be cast.
		/// </summary>
		IEnumerator TeleAddressEnumerator { get; }
	}
	#endregion
}
