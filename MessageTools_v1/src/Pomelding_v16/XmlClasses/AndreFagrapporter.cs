/*
 * Maps the AndreFagrapporter element: a treatment start date, three status texts, the responsible
 * HealthcareProfessional and Journaltekst entries from the epj2 namespace. It acts as a parent for
 * both healthcare professionals and journal texts. Values are set through the wrapper properties,
 * whose setters keep the XmlSerializer Specified flag and the concrete types consistent.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	[XmlRoot("AndreFagrapporter", IsNullable = false)]
	public class AndreFagrapporter : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IJournaltekstCollectionParent, IHealthcareProfessionalParent
	{
		/// <summary>
		/// DataType "date" writes only the calendar date, so any time of day in the value is
		/// dropped on output.
		/// </summary>
		[XmlElement(ElementName = "BehandlingStart", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date", IsNullable = false)]
		public System.DateTime __BehandlingStart;
		[XmlIgnore]
		public System.DateTime BehandlingStart
		{
			get { return __BehandlingStart; }
			// Setting the property marks the date as specified. Without that flag, XmlSerializer
			// leaves the element out, because __BehandlingStartSpecified follows the
			// memberSpecified naming rule.
			set { __BehandlingStart = value;
				__BehandlingStartSpecified = true;
			}
		}
		/// <summary>
		/// Set to true by XmlSerializer when the element is read. The constructor assigns
		/// __BehandlingStart directly, so a new instance omits the date until a setter runs.
		/// </summary>
		[XmlIgnore]
		public bool __BehandlingStartSpecified;
		[XmlIgnore]
		public System.DateTime BehandlingStartUtc
		{
			// Treats the stored value as local time. A date-only value read as midnight in a UTC+1
			// zone therefore comes back as 23:00 on the previous day.
			get { return __BehandlingStart.ToUniversalTime(); }
			set { __BehandlingStart = value.ToLocalTime(); __BehandlingStartSpecified = true;}
		}

		/// <summary>
		/// Each of the three status strings is omitted from the output when null.
		/// </summary>
		[XmlElement(ElementName = "StatusInnleggelse", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", IsNullable = false)]
		public string __StatusInnleggelse;
		[XmlIgnore]
		public string StatusInnleggelse
		{
			get { return __StatusInnleggelse; }
			set { __StatusInnleggelse = value; }
		}

		[XmlElement(ElementName = "StatusBehandlingsstart", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", IsNullable = false)]
		public string __StatusBehandlingsstart;
		[XmlIgnore]
		public string StatusBehandlingsstart
		{
			get { return __StatusBehandlingsstart; }
			set { __StatusBehandlingsstart = value; }
		}

		[XmlElement(ElementName = "ForventetStatusUtskriving", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", IsNullable = false)]
		public string __ForventetStatusUtskriving;
		[XmlIgnore]
		public string ForventetStatusUtskriving
		{
			get { return __ForventetStatusUtskriving; }
			set { __ForventetStatusUtskriving = value; }
		}
		[XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional), ElementName="AnsvarligRapport", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional __AnsvarligRapport;

		/// <summary>
		/// Values that are already the Felleskomponent1 HealthcareProfessional, or null, are stored
		/// as they are. Any other value is cast to IConvertToType and converted, so a value that
		/// does not implement that interface throws InvalidCastException.
		/// </summary>
		[XmlIgnore]
		public IHealthcareProfessional HealthcareProfessional { 
			get { return __AnsvarligRapport; } 
			set {
				if (value is  Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional || value == null)
					__AnsvarligRapport = value as  Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional;
				else
	                __AnsvarligRapport = ((IConvertToType)value).ConvertToType< Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional >();
				}
		}
		/// <summary>
		/// Returns the concrete type, so assigning the result to HealthcareProfessional needs no
		/// conversion.
		/// </summary>
		public IHealthcareProfessional CreateHealthcareProfessional()
		{
			return new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.HealthcareProfessional();
		}


		/// <summary>
		/// Journal texts are qualified with the epj2 namespace rather than the message namespace,
		/// and each item is written as a separate Journaltekst element.
		/// </summary>
		[XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst), ElementName="Journaltekst", Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		public JournaltekstCollection __JournaltekstCollection;
		[XmlIgnore]
		public System.Collections.ArrayList JournaltekstCollection
		{
			get { return __JournaltekstCollection; }
			// The incoming list is not assigned directly. It is passed with the backing field, by
			// reference, to CollectionHelper.Copy.
			set { CollectionHelper.Copy(value, ref __JournaltekstCollection ); }
		}
		[XmlIgnore]
		private IEnumerator _journalTekstEnum;
		[XmlIgnore]
		public IEnumerator JournalTekstEnum
		{
   			// Goes through the JournaltekstCollection property rather than the field.
   			get { return CollectionHelper.GetEnumerator(this.JournaltekstCollection, ref _journalTekstEnum); }
		}

		public AndreFagrapporter()
		{
			__BehandlingStart = DateTime.Now;
		}
	}
}
