using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit AdditionalIdCollection
	/// </summary>
	internal interface IAdditionalIdCollectionParent
	{
		/// <summary>
		/// The id list this parent owns; the setter replaces it as a whole.
		/// </summary>
		AdditionalIdCollection AdditionalIdCollection { get; set; }
		/// <summary>
		/// A non-generic enumerator, so each item must be cast.
		/// </summary>
		IEnumerator AdditionalIdEnumerator { get; }
	}
	#endregion
}
