/*
 * Binds one assessment content element and a run of journal text elements for XML serialization,
 * with XmlIgnore properties giving code access to both. The text list is read through
 * JournaltekstCollection or walked through JournalTekstEnum. JournalTekstEnum passes that list,
 * and the stored enumerator field by reference, to CollectionHelper.GetEnumerator.
 * InnholdVurdering is created on first read, so reading it puts an element into the output.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute("InfoVurderinger", IsNullable=false)]
	public class InfoVurderinger : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IJournaltekstCollectionParent
	{
        [System.Xml.Serialization.XmlElementAttribute(typeof(InnholdVurdering), ElementName="InnholdVurdering", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InnholdVurdering __InnholdVurdering;

        /// <summary>
        /// Each item of the list is written as its own Journaltekst sibling element, with no
        /// wrapping element; a null list writes none.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst), ElementName="Journaltekst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		public JournaltekstCollection __JournaltekstCollection;


        /// <summary>
		/// Tekstdel.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator JournalTekstEnum
		{
			get
			{
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.JournaltekstCollection, ref _journalTekstEnum);
			}
		}
		/// <summary>
		/// Tekstdeler.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.ArrayList JournaltekstCollection
		{
			get
			{
                // No list is created here; null comes back while the field is unset.
                return __JournaltekstCollection;
			}
			
			set
			{
                // Both the incoming list and the field go to CollectionHelper.Copy, the field by
                // reference so the helper can replace it.
                Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<JournaltekstCollection>(value, ref __JournaltekstCollection);
			}
		}
		
		[System.Xml.Serialization.XmlIgnore()]
		public InnholdVurdering InnholdVurdering
		{
			get
			{
				if( __InnholdVurdering == null )
				{
					__InnholdVurdering = new InnholdVurdering();
				}
				return __InnholdVurdering;
			}
			
			set
			{
				__InnholdVurdering = value;
			}
		}



        /// <summary>
		/// The inner enumerator, so that collection can be enumerated more than once
		/// </summary>.
		private System.Collections.IEnumerator _journalTekstEnum;

	}
}
