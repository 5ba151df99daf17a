namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;

	/// <summary>
	/// Element names are matched in order and are namespace-qualified, so reordering fields here
	/// changes the XML that is written and read.
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=false, ElementName="Investigation")]
	public class Investigation {
		/// <summary>
		/// Cached so that repeated reads of IdEnumerator go on from the same position rather than
		/// starting over.
		/// </summary>
		private IEnumerator _idEnumerator;

		[System.Xml.Serialization.XmlElementAttribute("Id", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __IdCollection;

		/// <summary>
		/// XmlIgnore keeps this wrapper from being serialized a second time next to the
		/// __IdCollection field it wraps.
		/// </summary>
		[XmlIgnore]
		public CVCollection IdCollection {
			get { return __IdCollection; }
			set { __IdCollection = value; _idEnumerator = null; }
		}

		[XmlIgnore]
		public System.Collections.IEnumerator IdEnumerator
		{
			// Returns null, not an empty enumerator, when no Id elements were read. After the
			// first call it returns the same cached enumerator. Replacing IdCollection starts a
			// new one.
			get
			{
				if (__IdCollection == null)
					return null;

				if (_idEnumerator == null)
					_idEnumerator = __IdCollection.GetEnumerator();

				return _idEnumerator;
			}	
		}
		
		/// <summary>
		/// With IsNullable=false a null collection writes no Spec elements at all, and does not
		/// write an empty placeholder element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Spec", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CVCollection __SpecCollection;

		private IEnumerator _specEnumerator;

		[XmlIgnore]
		public CVCollection SpecCollection {
			get { return __SpecCollection; }
			set { __SpecCollection = value; _specEnumerator = null; }
		}

		/// <summary>
		/// Works the same way as IdEnumerator: null when there is no collection, and one shared
		/// cursor until SpecCollection is replaced.
		/// </summary>
		[XmlIgnore]
		public System.Collections.IEnumerator SpecEnumerator
		{
			get
			{
				if (__SpecCollection == null)
					return null;

				if (_specEnumerator == null)
					_specEnumerator = __SpecCollection.GetEnumerator();

				return _specEnumerator;
			}	
		}
		
		/// <summary>
		/// When __Comment is null the Comment element is left out of the output.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Comment", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __Comment;
	}
}
