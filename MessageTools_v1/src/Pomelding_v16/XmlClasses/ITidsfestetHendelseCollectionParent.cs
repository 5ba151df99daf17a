using System.Collections;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit TidsfestetHendelseCollection
	/// </summary>
	public interface ITidsfestetHendelseCollectionParent
	{
		/// <summary>
		/// The child event list of this parent; the setter swaps in a whole new list.
		/// </summary>
		TidsfestetHendelseCollection TidsfestetHendelseCollection { get; set; }
		/// <summary>
		/// A non-generic enumerator, so each item must be cast to its event type.
		/// </summary>
		IEnumerator TidsfestetHendelseEnum { get; }
	}
	#endregion
}
