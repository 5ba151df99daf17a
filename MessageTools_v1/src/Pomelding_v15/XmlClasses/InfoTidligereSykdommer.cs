/*
 * Maps one XML element holding an earlier-illness fragment and a journal text onto two public
 * fields, which XmlSerializer reads and writes. The XmlIgnore properties give code access to the
 * same fields. JournalTekst and Journaltekst share one field and differ only in that Journaltekst
 * creates an empty Journaltekst when none is set. Both fields are marked not nullable, so a null
 * field is left out of the output. Any getter that creates a value therefore also makes that
 * element appear when serialized.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("InfoTidligereSykdommer", IsNullable = false)]
    public class InfoTidligereSykdommer : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IJournaltekstSingleParent
    {
        [System.Xml.Serialization.XmlElementAttribute(typeof(TidligereSykdomFragment), ElementName="TidligereSykdomFragment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TidligereSykdomFragment __TidligereSykdomFragment;

        /// <summary>
        /// Unlike the fragment field, this element is written in the namespace named on the
        /// attribute rather than the default one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst), ElementName="Journaltekst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst __Journaltekst;


        /// <summary>
		/// Tekstdel.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst JournalTekst
		{
			get
			{
				// Returns the field as it is, so null comes back when no text is set. Unlike
				// Journaltekst below, reading here adds nothing to the serialized output.
				return __Journaltekst;
			}
			set
			{
                __Journaltekst = value;
			}
		}


        /// <summary>
        /// Tidligere sykdomfragment.
        /// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public TidligereSykdomFragment TidligereSykdomFragment
		{
			get
			{
				if( __TidligereSykdomFragment == null )
				{
					__TidligereSykdomFragment = new TidligereSykdomFragment();
				}
				return __TidligereSykdomFragment;
			}
			
			set
			{
				__TidligereSykdomFragment = value;
			}
		}

		/// <summary>
		/// Tekstdel.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst Journaltekst
		{
			get
			{
				if( __Journaltekst == null )
				{
                    __Journaltekst = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst();
				}
				return __Journaltekst;
			}
			
			set
			{
                __Journaltekst = value;
			}
		}


	}
}
