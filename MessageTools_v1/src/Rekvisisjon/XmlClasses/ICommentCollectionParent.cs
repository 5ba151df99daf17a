using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit CommentCollection
	/// </summary>
	internal interface ICommentCollectionParent
	{
		/// <summary>
		/// The comment list this parent owns; the setter swaps in a whole list.
		/// </summary>
		CommentCollection CommentCollection { get; set; }
		/// <summary>
		/// Non-generic; each item must be cast to a comment.
		/// </summary>
		IEnumerator CommentEnum { get; }
	}
	#endregion
}
