/*
 * Declares internal parent contracts for the Labsvar_v14 XML classes. Each one exposes either a
 * single child through a get/set property or a collection with a setter alongside a get-only
 * enumerator.
 */
using System.Collections;



namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
	/// <summary>
	/// The single-child properties patient, inst, hcp and analysedSubject use lowercase names,
	/// which an implementing class must match exactly.
	/// </summary>
	internal interface IPatientParent
	{
		Patient patient { get; set; }
	}
	internal interface IInstParent
	{
		Inst inst { get; set; }
	}
	internal interface IHCPParent
	{
		HCP hcp { get; set; }
	}
	internal interface IAnalysedSubjectParent
	{
		AnalysedSubject analysedSubject { get; set; }
	}
	internal interface IAnalysedSubjectCollectionParent
	{
		AnalysedSubjectCollection AnalysedSubjectCollection { get; set; }
		System.Collections.IEnumerator AnalysedSubjectEnumerator { get; }
	}
	internal interface ICommentCollectionParent
	{
		CommentCollection CommentCollection { get; set; }
		System.Collections.IEnumerator CommentEnumerator { get; }
	}
	internal interface IDeptCollectionParent
	{
		System.Collections.IEnumerator DeptEnumerator { get; }
		DeptCollection DeptCollection { get; set; }
	}
	internal interface IHCPersonCollectionParent
	{
		System.Collections.IEnumerator HCPersonEnumerator { get; }
		HCPersonCollection HCPersonCollection { get; set; }
	}
	internal interface IAddressParent
	{
      Address Address { get; set; }
	}
	internal interface ITeleAddressCollectionParent
	{
      System.Collections.IEnumerator TeleAddressEnumerator { get; }
      URLCollection TeleAddressCollection { get; set; }
	}
	internal interface IAdditionalIdCollectionParent
	{
      AdditionalIdCollection AdditionalIdCollection { get; set; }
      System.Collections.IEnumerator AdditionalIdEnumerator { get;}
	}

	/// <summary>
	/// The enumerator is get-only, so only the collection can be replaced through this interface.
	/// </summary>
	internal interface IResultItemCollectionParent
	{
		ResultItemCollection ResultItemCollection { get; set;}

		System.Collections.IEnumerator ResultItemEnumerator{get;}
	}
	
}
