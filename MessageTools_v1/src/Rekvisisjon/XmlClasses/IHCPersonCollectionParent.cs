using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit HCPersonCollection
	/// </summary>
	internal interface IHCPersonCollectionParent
	{
		/// <summary>
		/// The list of persons; the setter replaces it as a whole.
		/// </summary>
		HCPersonCollection HCPersonCollection { get; set; }
		/// <summary>
		/// Non-generic; each item must be cast to a person.
		/// </summary>
		IEnumerator HCPersonEnumerator { get; }
	}
	#endregion
}
