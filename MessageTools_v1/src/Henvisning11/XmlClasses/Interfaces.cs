/*
 * Declares the parent-side contracts used by the Henvisning11 XML classes. Each interface exposes
 * either a single child as a get/set property or a child collection paired with a get-only
 * enumerator. This lets code reach a child through the interface without knowing the concrete
 * parent class.
 */
using System.Collections;
using System.Collections.Generic;



namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	/// <summary>
	/// Unlike the rest, this interface is public and its collection is an untyped ArrayList, so
	/// elements come back as object and need a cast when read.
	/// </summary>
	public interface ITextCodeCollectionParent
	{
        System.Collections.IEnumerator TextCodeEnumerator
		{
			get;
		}

		System.Collections.ArrayList TextCodeCollection
		{
			get;
			set;
		}
	}
	

	internal interface IModifierCollectionParent
	{

		/// <summary>
		/// The enumerator properties are get-only, while the collection itself can be replaced
		/// through its setter.
		/// </summary>
		System.Collections.IEnumerator ModifierEnum
		{
			get;
		}

		ModifierCollection ModifierCollection
		{
			get;
			set;
		}
		 
	}
	
	internal interface IPatientParent
	{
		Patient Patient { get; set; }
	}

	internal interface IRequesterParent
	{
		Requester Requester { get; set; }
	}	

	internal interface IServProviderParent
	{
		ServProvider ServProvider { get; set; }
	}

	internal interface IHCPParent
	{
		HCP Hcp { get; set; }
	}

	internal interface IInstParent
	{
		Inst Inst { get; set; }
	}

	internal interface IHCProfParent
	{
		HCProf HCProf { get; set; }
	}

	internal interface IDeptCollectionParent
	{

		System.Collections.IEnumerator DeptEnumerator
		{
			get;
		}

		DeptCollection DeptCollection
		{
			get;
			set;
		}
	}

	internal interface IHCPersonCollectionParent
	{
		System.Collections.IEnumerator HCPersonEnumerator
		{
			get;
		}

		HCPersonCollection HCPersonCollection
		{
			get;
			set;
		}	
	}

	internal interface IAddressParent
	{
		Address Address { get; set; }
	}

	internal interface ITeleAddressCollectionParent
	{
		System.Collections.IEnumerator TeleAddressEnumerator
		{
			get;
		}

		URLCollection TeleAddressCollection
		{
			get;
			set;
		}        
	}




	internal interface IAdditionalIdCollectionParent
	{
		System.Collections.IEnumerator AdditionalIdEnumerator
		{
			get;
		}

		AdditionalIdCollection AdditionalIdCollection
		{
			get;
			set;
		}
	}

	internal interface ICommentCollectionParent
	{
		 System.Collections.IEnumerator CommentEnum
		{
			get;
		}

		 CommentCollection CommentCollection
		{
			get;
			set;
		}
		 
	}

	internal interface IConsentParent
	{
		Consent Consent { get; set; }
	}

}
