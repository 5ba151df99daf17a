using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit OpplysningerAndreFaggrupperCollection
	/// </summary>
	public interface IOpplysningerAndreFaggrupperCollectionParent
	{
		/// <summary>
		/// The collection this parent owns; setting it replaces the whole child list.
		/// </summary>
		OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection { get; set; }
		/// <summary>
		/// Only reads the collection, with no way to add or remove entries.
		/// </summary>
		IEnumerator OpplysningerAndreFaggrupperEnum { get; }
	}
	#endregion
}
