/*
 * Declares internal parent contracts for the Labsvar XML classes. Single-child interfaces expose
 * one get/set property. Collection interfaces expose the collection with a setter next to a
 * get-only enumerator.
 */
using System.Collections;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
	/// <summary>
	/// The single-child properties patient, inst, hcp and analysedSubject are lowercase, and
	/// implementing members must use exactly these names.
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
	/// <summary>
	/// Here the collection property comes before the enumerator, the reverse of
	/// IDeptCollectionParent; member order in an interface has no effect on implementers.
	/// </summary>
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
		System.Collections.IEnumerator AdditionalIdEnumerator { get; }
	}

	internal interface IResultItemCollectionParent
	{
		ResultItemCollection ResultItemCollection { get; set;}

		System.Collections.IEnumerator ResultItemEnumerator{get;}
	}
	

}
