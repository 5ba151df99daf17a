using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	#region interfaces
	/// <summary>
	/// Internal interface used for implementing parent property to
	/// child collunit DeptCollection
	/// </summary>
	internal interface IDeptCollectionParent
	{
		/// <summary>
		/// The department list of the parent institution; setting it replaces every entry.
		/// </summary>
		DeptCollection DeptCollection { get; set; }
		/// <summary>
		/// Non-generic enumerator over the departments.
		/// </summary>
		IEnumerator DeptEnumerator { get; }
	}
	#endregion
}
