/*
 * Typed list wrappers and XML-mapped data classes for a message, laid out to be read and written
 * by XmlSerializer. Each collection derives from ArrayList. It hides the indexer, Insert and
 * Remove with typed versions that pass straight to the base list, and adds Add overloads that
 * return the stored item. In the data classes, the public fields prefixed with two underscores
 * carry the XmlElement mappings, and the same-named properties are XmlIgnore'd accessors over
 * them. Each bool or DateTime field has a companion Specified flag that XmlSerializer reads to
 * decide whether to write the element. The property setters raise that flag, so values assigned
 * through properties are written and values left untouched are not.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    ///<summary>
    ///<para>Klinisk vurderingsmelding for poliklinisk konsultasjon.</para>
    ///</summary>
    [System.Serializable]public class InfoVurderingerCollection : System.Collections.ArrayList {
		/// <summary>
		/// Hides the untyped ArrayList indexer only for code holding an InfoVurderingerCollection
		/// reference. Through an ArrayList or IList reference the base indexer runs and accepts any
		/// object.
		/// </summary>
		public new InfoVurderinger this [int index] { 
			get { 
				// The cast throws InvalidCastException if a slot holds some other type, which can
				// happen when items went in through the untyped base API. An index outside 0 to
				// Count-1 throws ArgumentOutOfRangeException from ArrayList.
				return (InfoVurderinger) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		/// <summary>
		/// Returns its argument instead of the index that ArrayList.Add gives, so a caller can add
		/// an item and keep a reference to it in one expression. A null argument is stored and
		/// returned as null.
		/// </summary>
		public InfoVurderinger Add(InfoVurderinger obj) {
			base.Add(obj);
			return obj;
		}
		/// <summary>
		/// Creates a default instance, appends it through the typed overload and hands it back for
		/// filling in, so the list and the caller share the same object.
		/// </summary>
		public InfoVurderinger Add() {
			return Add(new InfoVurderinger());
		}
		/// <summary>
		/// Valid indexes run from 0 to Count inclusive. Passing Count appends, and anything beyond
		/// it throws ArgumentOutOfRangeException.
		/// </summary>
		public new void Insert(int index, InfoVurderinger obj) {
			base.Insert(index, obj);
		}
		/// <summary>
		/// Removes only the first element that compares equal through Equals, and does nothing when
		/// no element matches.
		/// </summary>
		public new void Remove(InfoVurderinger obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>Jf.PR18-31. Enkeltvurdering.</para>
	///</summary>
	[System.Serializable]public class EnkeltvurderingCollection : System.Collections.ArrayList {
		/// <summary>
		/// The same typed view as the collection above. Only the surface is typed; the base storage
		/// is still object slots.
		/// </summary>
		public new Enkeltvurdering this [int index] { 
			get { 
				return (Enkeltvurdering) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		/// <summary>
		/// Both Add overloads end in base.Add, so Count grows by one per call and item order
		/// follows call order.
		/// </summary>
		public Enkeltvurdering Add(Enkeltvurdering obj) {
			base.Add(obj);
			return obj;
		}
		public Enkeltvurdering Add() {
			// Example: on a list holding two items, Add() leaves Count at 3 and returns the new
			// item now at index 2.
			return Add(new Enkeltvurdering());
		}
		public new void Insert(int index, Enkeltvurdering obj) {
			base.Insert(index, obj);
		}
		public new void Remove(Enkeltvurdering obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>PR27. Stikkord</para>
	///<para><i>Notes: </i>Kan benyttes for å knytte stikkord til POMelding. Stikkord kan være fra andre styringsdata som f.eks grupper, prosedyrer direktiver og lignende som er aktuelle ved tilfellet.</para>
	///</summary>
	[System.Serializable]public class StikkordCollection : System.Collections.ArrayList {
		/// <summary>
		/// Elements are plain strings, so a null slot reads back as null with no cast error.
		/// </summary>
		public new string this[int index]
		{
			get { return (string)base[index]; }
			set { base[index] = value; }
		}
		/// <summary>
		/// Unlike its sibling collections, this one has no parameterless Add, because a default
		/// string would be null. Duplicate strings are kept.
		/// </summary>
		public string Add(string obj) {
			base.Add(obj);
			return obj;
		}
		public new void Insert(int index, string obj) {
			base.Insert(index, obj);
		}
		/// <summary>
		/// String equality is by value, so Remove("x") drops the first equal string even if it is a
		/// different instance.
		/// </summary>
		public new void Remove(string obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>PR15. Informasjon om tidligere sykdommer</para>
	///<para><i>Notes: </i>Informasjon om sykdommer pasienten tidligere har hatt eller som det er av spesiell interesse å vite om (tidligere eller nåværende innleggelser, operasjon eller andre komplikasjoner ved sykdom, tidligere kjente sykdommer, kronisk sykdom, sykdommer i nær familie, etc.).</para>
	///</summary>
	[System.Serializable]public class InfoTidligereSykdommerCollection : System.Collections.ArrayList {
		public new InfoTidligereSykdommer this [int index] { 
			get { 
				return (InfoTidligereSykdommer) base[index]; 
			} 
			set { 
				// The setter replaces an existing slot and never grows the list; writing to index
				// Count throws instead of appending.
				base[index] = value; 
			}
		}
		public InfoTidligereSykdommer Add(InfoTidligereSykdommer obj) {
			base.Add(obj);
			return obj;
		}
		public InfoTidligereSykdommer Add() {
			// The element type needs a public parameterless constructor for this call to compile.
			return Add(new InfoTidligereSykdommer());
		}
		public new void Insert(int index, InfoTidligereSykdommer obj) {
			base.Insert(index, obj);
		}
		public new void Remove(InfoTidligereSykdommer obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>PR08. Tiltaksbeskrivelse</para>
	///</summary>
	[System.Serializable]public class TiltaksbeskrivelseCollection : System.Collections.ArrayList {
		public new Tiltaksbeskrivelse this [int index] { 
			get { 
				return (Tiltaksbeskrivelse) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public Tiltaksbeskrivelse Add(Tiltaksbeskrivelse obj) {
			base.Add(obj);
			return obj;
		}
		public Tiltaksbeskrivelse Add() {
			return Add(new Tiltaksbeskrivelse());
		}
		public new void Insert(int index, Tiltaksbeskrivelse obj) {
			// Inserting shifts later items up one place. Example: with items [a, b], Insert(1, c)
			// gives [a, c, b].
			base.Insert(index, obj);
		}
		public new void Remove(Tiltaksbeskrivelse obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TPR16. Anbefalt videre tiltak</para>
	///<para><i>Notes: </i>Anbefalt videre tiltak: uplanlagt time til klinikken, planlagt time om ikke raskere, time legevakt, observeres eget tempo.</para>
	///</summary>
	[System.Serializable]public class AnbefaltVidereTiltakCollection : System.Collections.ArrayList {
		public new AnbefaltVidereTiltak this [int index] { 
			get { 
				// Reading back a slot filled through the untyped base indexer fails here if the
				// stored object is not an AnbefaltVidereTiltak.
				return (AnbefaltVidereTiltak) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public AnbefaltVidereTiltak Add(AnbefaltVidereTiltak obj) {
			base.Add(obj);
			return obj;
		}
		public AnbefaltVidereTiltak Add() {
			return Add(new AnbefaltVidereTiltak());
		}
		public new void Insert(int index, AnbefaltVidereTiltak obj) {
			base.Insert(index, obj);
		}
		public new void Remove(AnbefaltVidereTiltak obj) {
			// Removing an item that is not in the list leaves the list unchanged and raises no
			// error.
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TSD05. Klassifikasjon og kodeverksregler</para>
	///</summary>
	[System.Serializable]public class CVCollection : System.Collections.ArrayList {
		public new CV this [int index] { 
			get { 
				// Callers holding this as an ArrayList bypass the typed members and can store any
				// object, which this cast will then reject on read.
				return (CV) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public CV Add(CV obj) {
			base.Add(obj);
			return obj;
		}
		public CV Add() {
			// Requires CV to have a public parameterless constructor, because new CV() is called
			// here.
			return Add(new CV());
		}
		public new void Insert(int index, CV obj) {
			base.Insert(index, obj);
		}
		public new void Remove(CV obj) {
			base.Remove(obj);
		}
	}
	/// <summary>
	/// No summary or XML attribute is placed on this type. It has the same wrapper shape as the
	/// others, holding CS items.
	/// </summary>
	[System.Serializable]public class CSCollection : System.Collections.ArrayList {
		public new CS this [int index] { 
			get { 
				return (CS) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public CS Add(CS obj) {
			base.Add(obj);
			return obj;
		}
		public CS Add() {
			// Calls the typed Add overload, so the new CS is stored and then returned.
			return Add(new CS());
		}
		public new void Insert(int index, CS obj) {
			base.Insert(index, obj);
		}
		public new void Remove(CS obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TSD52. Journaltekst</para>
	///</summary>
	[System.Serializable]public class JournaltekstCollection : System.Collections.ArrayList {
		public new Journaltekst this [int index] { 
			get { 
				return (Journaltekst) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		/// <summary>
		/// The item is stored by reference, so later changes to obj are seen through the list.
		/// </summary>
		public Journaltekst Add(Journaltekst obj) {
			base.Add(obj);
			return obj;
		}
		public Journaltekst Add() {
			return Add(new Journaltekst());
		}
		public new void Insert(int index, Journaltekst obj) {
			base.Insert(index, obj);
		}
		public new void Remove(Journaltekst obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>PR24. Forventet resultat</para>
	///</summary>
	[System.Serializable]public class InfoMaalForventetResCollection : System.Collections.ArrayList {
		public new InfoMaalForventetRes this [int index] { 
			get { 
				return (InfoMaalForventetRes) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public InfoMaalForventetRes Add(InfoMaalForventetRes obj) {
			base.Add(obj);
			return obj;
		}
		public InfoMaalForventetRes Add() {
			// Appends a fresh InfoMaalForventetRes whose fields hold their type defaults until the
			// caller sets them.
			return Add(new InfoMaalForventetRes());
		}
		public new void Insert(int index, InfoMaalForventetRes obj) {
			base.Insert(index, obj);
		}
		public new void Remove(InfoMaalForventetRes obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TSD64. Generell journalnotat</para>
	///</summary>
	[System.Serializable]public class GenereltJournalnotatCollection : System.Collections.ArrayList {
		public new GenereltJournalnotat this [int index] { 
			get { 
				return (GenereltJournalnotat) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public GenereltJournalnotat Add(GenereltJournalnotat obj) {
			base.Add(obj);
			return obj;
		}
		public GenereltJournalnotat Add() {
			return Add(new GenereltJournalnotat());
		}
		public new void Insert(int index, GenereltJournalnotat obj) {
			// Index 0 puts the item first; the existing items move back one place.
			base.Insert(index, obj);
		}
		public new void Remove(GenereltJournalnotat obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TPR28. Sykdomsdebut og symptomer</para>
	///</summary>
	[System.Serializable]public class InformasjonGittCollection : System.Collections.ArrayList {
		public new InformasjonGitt this [int index] { 
			get { 
				return (InformasjonGitt) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public InformasjonGitt Add(InformasjonGitt obj) {
			base.Add(obj);
			return obj;
		}
		public InformasjonGitt Add() {
			// The returned object is the one now held at index Count-1.
			return Add(new InformasjonGitt());
		}
		public new void Insert(int index, InformasjonGitt obj) {
			base.Insert(index, obj);
		}
		public new void Remove(InformasjonGitt obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TPR06. Medisinsk problem</para>
	///<para><i>Notes: </i>Opplysninger om problemstillinger som gjør at pasienten bør utredes i institusjonens spesialisthelsetjeneste, eventuelt som bør gis prioritet.</para>
	///</summary>
	[System.Serializable]public class MedisinskDiagnoseCollection : System.Collections.ArrayList {
		public new MedisinskDiagnose this [int index] { 
			get { 
				return (MedisinskDiagnose) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public MedisinskDiagnose Add(MedisinskDiagnose obj) {
			// Adding the same MedisinskDiagnose twice stores two references to one object.
			base.Add(obj);
			return obj;
		}
		public MedisinskDiagnose Add() {
			return Add(new MedisinskDiagnose());
		}
		public new void Insert(int index, MedisinskDiagnose obj) {
			base.Insert(index, obj);
		}
		public new void Remove(MedisinskDiagnose obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>Felles klasse for diagnose og klinisk vurdering</para>
	///</summary>
	[System.Serializable]public class TidsperiodeDiagnoseCollection : System.Collections.ArrayList {
		public new TidsperiodeDiagnose this [int index] { 
			get { 
				return (TidsperiodeDiagnose) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public TidsperiodeDiagnose Add(TidsperiodeDiagnose obj) {
			// Nothing checks for null or for duplicates before storing.
			base.Add(obj);
			return obj;
		}
		public TidsperiodeDiagnose Add() {
			return Add(new TidsperiodeDiagnose());
		}
		public new void Insert(int index, TidsperiodeDiagnose obj) {
			base.Insert(index, obj);
		}
		public new void Remove(TidsperiodeDiagnose obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TPR42. Reservasjoner og gruppering</para>
	///</summary>
	[System.Serializable]public class ReservasjonOnskeCollection : System.Collections.ArrayList {
		public new ReservasjonOnske this [int index] { 
			get { 
				return (ReservasjonOnske) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public ReservasjonOnske Add(ReservasjonOnske obj) {
			base.Add(obj);
			return obj;
		}
		public ReservasjonOnske Add() {
			return Add(new ReservasjonOnske());
		}
		public new void Insert(int index, ReservasjonOnske obj) {
			// An index below 0 or above Count throws ArgumentOutOfRangeException from ArrayList.
			base.Insert(index, obj);
		}
		public new void Remove(ReservasjonOnske obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TPR02. Kartlagt funksjon</para>
	///</summary>
	[System.Serializable]public class KartlagtFunksjonCollection : System.Collections.ArrayList {
		public new KartlagtFunksjon this [int index] { 
			get { 
				return (KartlagtFunksjon) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		/// <summary>
		/// Returns obj unchanged so calls can be chained or the result assigned.
		/// </summary>
		public KartlagtFunksjon Add(KartlagtFunksjon obj) {
			base.Add(obj);
			return obj;
		}
		public KartlagtFunksjon Add() {
			return Add(new KartlagtFunksjon());
		}
		public new void Insert(int index, KartlagtFunksjon obj) {
			base.Insert(index, obj);
		}
		public new void Remove(KartlagtFunksjon obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TPR43. Faste hjelpemidler</para>
	///</summary>
	[System.Serializable]public class FasteHjelpemidlerCollection : System.Collections.ArrayList {
		public new FasteHjelpemidler this [int index] { 
			get { 
				return (FasteHjelpemidler) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public FasteHjelpemidler Add(FasteHjelpemidler obj) {
			base.Add(obj);
			return obj;
		}
		public FasteHjelpemidler Add() {
			// The parameterless form is shorthand for Add(new FasteHjelpemidler()).
			return Add(new FasteHjelpemidler());
		}
		public new void Insert(int index, FasteHjelpemidler obj) {
			base.Insert(index, obj);
		}
		public new void Remove(FasteHjelpemidler obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>TPR15. Allergier og reaksjoner (utfall)</para>
	///<para>Informasjon om pasientens eventuelle allergier og allergireaksjoner eller intoleranse av bestemte stoffer e.l. (kreves dokumentert i journal).</para>
	///</summary>
	[System.Serializable]public class AllerginotatCollection : System.Collections.ArrayList {
		public new Allerginotat this [int index] { 
			get { 
				return (Allerginotat) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		/// <summary>
		/// Stores obj at the end, at index Count before the call.
		/// </summary>
		public Allerginotat Add(Allerginotat obj) {
			base.Add(obj);
			return obj;
		}
		public Allerginotat Add() {
			return Add(new Allerginotat());
		}
		public new void Insert(int index, Allerginotat obj) {
			base.Insert(index, obj);
		}
		public new void Remove(Allerginotat obj) {
			base.Remove(obj);
		}
	}
	///<summary>
	///<para>PR22. Gjennomføring av tiltak</para>
	///</summary>
	[System.Serializable]public class GjennomforingAvTiltakCollection : System.Collections.ArrayList {
		public new GjennomforingAvTiltak this [int index] { 
			get { 
				return (GjennomforingAvTiltak) base[index]; 
			} 
			set { 
				base[index] = value; 
			}
		}
		public GjennomforingAvTiltak Add(GjennomforingAvTiltak obj) {
			base.Add(obj);
			return obj;
		}
		public GjennomforingAvTiltak Add() {
			// Builds the item before adding it, so a constructor that throws leaves the list
			// unchanged.
			return Add(new GjennomforingAvTiltak());
		}
		public new void Insert(int index, GjennomforingAvTiltak obj) {
			base.Insert(index, obj);
		}
		public new void Remove(GjennomforingAvTiltak obj) {
			base.Remove(obj);
		}
	}
    ///<summary>
    ///<para>PR23. Iverksatte tiltak</para>
    ///<para><i>Notes: </i>Opplysninger om hvilke tiltak som er foreslått/gjennomført for å unngå en alvorlig forverring eller fremme rehabilitering og trening (tiltakets innhold og ikrafttredelse).</para>
    ///</summary>
    [System.Serializable]
    public class IverksatteTiltakCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// Written in a different layout, but with the same typed-indexer behaviour as the
        /// collections above.
        /// </summary>
        public new IverksatteTiltak this[int index]
        {
            get { return (IverksatteTiltak)base[index]; }
            set { base[index] = value; }
        }
        public IverksatteTiltak Add(IverksatteTiltak obj)
        {
            base.Add(obj);
            return obj;
        }
        public IverksatteTiltak Add()
        {
            return Add(new IverksatteTiltak());
        }
        public new void Insert(int index, IverksatteTiltak obj)
        {
            base.Insert(index, obj);
        }
        public new void Remove(IverksatteTiltak obj)
        {
            // Matches through Equals and removes at most one element per call.
            base.Remove(obj);
        }
    }
    ///<summary>
	///<para>PR17. Pasientens status og behov</para>
	///</summary>
	[System.Serializable][XmlRoot(ElementName="TilleggsopplysningPasient", IsNullable=false)]public class TilleggsopplysningPasient {
		///<summary>
		///<para>PR17.1.02. Sivilstatus</para>
		///</summary>
		[XmlElement(Type=typeof(CS), ElementName="SivilStatus", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __SivilStatus;
		///<summary>
		///<para>PR17.1.05.</para>
		///<para>Hvis pasienten bor alene vil det medføre at den kommunale helsetjenesten kan disponere en egen hjemmesykepleier til å ta i mot raskere utskriving med hjemmesykehus, f.eks. innen 24 timer.</para>
		///</summary>
		[XmlElement(ElementName="BorAlene", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")] public bool __BorAlene;
		/// <summary>
		/// XmlSerializer pairs this flag with __BorAlene by name. When it is false the element is
		/// left out on write, and on read it is set true when the element is present. Because a
		/// bool defaults to false, this flag is what tells an explicit false apart from no value.
		/// </summary>
		[XmlIgnore()] public bool __BorAleneSpecified;
		///<summary>
		///<para>PR17.1.08</para>
		///</summary>
		[XmlElement(Type=typeof(CS), ElementName="Sprak", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Sprak;

		/// <summary>
		/// Set BorAlene through this property, not the field. BorAlene = false still writes the
		/// element with false, because the setter raises the flag. Assigning __BorAlene directly
		/// leaves the flag unchanged, so the value can be dropped on write.
		/// </summary>
		[XmlIgnore()] public bool BorAlene { 
			get { 
				return this.__BorAlene; 
			} 
			set { 
				this.__BorAlene = value; 
				this.__BorAleneSpecified = true; 
			} 
		}

		/// <summary>
		/// Leaves every field at its default, so a new instance serializes with no SivilStatus,
		/// Sprak or BorAlene until they are set.
		/// </summary>
		public TilleggsopplysningPasient() {
		}
	}
	///<summary>
	///<para>PR29. Opplysninger om informasjon gitt til pasient/pårørende</para>
	///</summary>
	[System.Serializable][XmlRoot(ElementName="SendtDokument", IsNullable=false)]public class SendtDokument {
		///<summary>
		///<para>PR29.1.01</para>
		///</summary>
		[XmlElement(Type=typeof(CV), ElementName="Opplysning", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Opplysning;
		///<summary>
		///<para>PR29.1.02</para>
		///</summary>
		[XmlElement(ElementName="JaNei", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")] public bool __JaNei;
		/// <summary>
		/// Follows the same write and read rule as __BorAleneSpecified. JaNei = false is written
		/// only after the flag has been raised.
		/// </summary>
		[XmlIgnore()] public bool __JaNeiSpecified;
		///<summary>
		///<para>PR29.1.03</para>
		///</summary>
		[XmlElement(ElementName="DatoSendt", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="date")] public DateTime __DatoSendt;
		/// <summary>
		/// __DatoSendt always holds a value because the constructor sets it. This flag alone
		/// decides whether DatoSendt is written.
		/// </summary>
		[XmlIgnore()] public bool __DatoSendtSpecified;
		///<summary>
		///<para>PR29.1.04</para>
		///</summary>
		[XmlElement(Type=typeof(CV), ElementName="TypeMottaker", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeMottaker;
		///<summary>
		///<para>PR29.1.05</para>
		///</summary>
		[XmlElement(ElementName="NavnMottaker", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")] public string __NavnMottaker;
		///<summary>
		///<para>PR29.1.06</para>
		///</summary>
		[XmlElement(ElementName="Merknad", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")] public string __Merknad;

		/// <summary>
		/// Raises the flag even when the new value equals the old one. There is no way here to
		/// lower the flag again except by writing the field itself.
		/// </summary>
		[XmlIgnore()] public bool JaNei { 
			get { 
				return this.__JaNei; 
			} 
			set { 
				this.__JaNei = value; 
				this.__JaNeiSpecified = true; 
			} 
		}
		/// <summary>
		/// The element is mapped as an xs:date, so only the date part of the stored value reaches
		/// the XML. A time of day set here is lost on a round trip.
		/// </summary>
		[XmlIgnore()] public DateTime DatoSendt { 
			get { 
				return this.__DatoSendt; 
			} 
			set { 
				this.__DatoSendt = value; 
				this.__DatoSendtSpecified = true; 
			} 
		}
		/// <summary>
		/// Converts on every access instead of storing UTC. The getter treats a value of
		/// unspecified kind as local, and the setter treats one as UTC. Example at UTC+1: setting
		/// 23:30 UTC stores 00:30 local on the next day, so the written date moves forward one day.
		/// </summary>
		[XmlIgnore()] public DateTime DatoSendtUtc { 
			get { 
				return this.__DatoSendt.ToUniversalTime(); 
			} 
			set { 
				this.__DatoSendt = value.ToLocalTime(); 
				this.__DatoSendtSpecified = true; 
			} 
		}
		/// <summary>
		/// There is no Specified flag for strings. A null value leaves the element out, while an
		/// empty string writes an empty element.
		/// </summary>
		[XmlIgnore()] public string NavnMottaker { 
			get { 
				return this.__NavnMottaker; 
			} 
			set { 
				this.__NavnMottaker = value; 
			} 
		}
		[XmlIgnore()] public string Merknad { 
			get { 
				return this.__Merknad; 
			} 
			set { 
				this.__Merknad = value; 
			} 
		}

		/// <summary>
		/// Seeds __DatoSendt with the current local time but leaves __DatoSendtSpecified false, so
		/// the date is not written unless DatoSendt or DatoSendtUtc is set. On a fresh object,
		/// reading DatoSendt returns the creation time, not a value from any message.
		/// </summary>
		public SendtDokument() {
			this.__DatoSendt = System.DateTime.Now;
		}
	}
	///<summary>
	///<para>PR09. Informasjon om forsendelsen</para>
	///</summary>
	[System.Serializable][XmlRoot(ElementName="InformasjonOmForsendelsen", IsNullable=false)]public class InformasjonOmForsendelsen {
		///<summary>
		///<para>PR09.1.01</para>
		///</summary>
		[XmlElement(Type=typeof(CS), ElementName="Forsendelsesstatus", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Forsendelsesstatus;
		///<summary>
		///<para>PR09.1.02</para>
		///</summary>
		[XmlElement(ElementName="ForbeholdOmVideresending", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")] public bool __ForbeholdOmVideresending;
		/// <summary>
		/// If ForbeholdOmVideresending is never set, this stays false and the element is left out
		/// entirely, rather than being sent as false.
		/// </summary>
		[XmlIgnore()] public bool __ForbeholdOmVideresendingSpecified;
		///<summary>
		///<para>PR09.1.03</para>
		///</summary>
		[XmlElement(ElementName="SvarPaaForesporsel", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="boolean")] public bool __SvarPaaForesporsel;
		/// <summary>
		/// Flags SvarPaaForesporsel separately from the nested Foresporsel object. Each one is
		/// written or left out on its own.
		/// </summary>
		[XmlIgnore()] public bool __SvarPaaForesporselSpecified;
		///<summary>
		///<para>PR09.1.04</para>
		///</summary>
		[XmlElement(Type=typeof(Foresporsel), ElementName="Foresporsel", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Foresporsel __Foresporsel;

		/// <summary>
		/// Assigning here is the usual way to both set the value and mark it for output.
		/// </summary>
		[XmlIgnore()] public bool ForbeholdOmVideresending { 
			get { 
				return this.__ForbeholdOmVideresending; 
			} 
			set { 
				this.__ForbeholdOmVideresending = value; 
				this.__ForbeholdOmVideresendingSpecified = true; 
			} 
		}
		/// <summary>
		/// Setting SvarPaaForesporsel does not create __Foresporsel. That nested element stays
		/// absent until a Foresporsel object is assigned, because a null reference is left out of
		/// the output.
		/// </summary>
		[XmlIgnore()] public bool SvarPaaForesporsel { 
			get { 
				return this.__SvarPaaForesporsel; 
			} 
			set { 
				this.__SvarPaaForesporsel = value; 
				this.__SvarPaaForesporselSpecified = true; 
			} 
		}
	}
	///<summary>
	///<para>PR10. Foresporsel</para>
	///</summary>
	[System.Serializable][XmlRoot(ElementName="Foresporsel", IsNullable=false)]public class Foresporsel {
		///<summary>
		///<para>PR10.1.01. Type forespørsel</para>
		///</summary>
		[XmlElement(Type=typeof(CV), ElementName="TypeForesp", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeForesp;
		///<summary>
		///<para>PR10.1.02. Formål med innhenting av journalinformasjon</para>
		///</summary>
		[XmlElement(Type=typeof(CV), ElementName="Formål", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Formål;
		///<summary>
		///<para>PR10.1.03. Hastegrad</para>
		///</summary>
		[XmlElement(Type=typeof(CS), ElementName="Hastegrad", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Hastegrad;
		///<summary>
		///<para>PR10.1.04. Type journalinformasjon</para>
		///</summary>
		[XmlElement(Type=typeof(CV), ElementName="TypeJournalinfo", IsNullable=false, Form=XmlSchemaForm.Qualified)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeJournalinfo;
		///<summary>
		///<para>PR10.1.05. Konkret spørsmål</para>
		///</summary>
		[XmlElement(ElementName="Sporsmal", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")] public string __Sporsmal;
		///<summary>
		///<para>PR10.1.06. Begrunnelse</para>
		///</summary>
		[XmlElement(ElementName="Begrunnelse", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")] public string __Begrunnelse;
		///<summary>
		///<para>PR10.1.08. Spørsmålet gjelder opplysninger fra og med dato</para>
		///</summary>
		[XmlElement(ElementName="FraDato", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="date")] public DateTime __FraDato;
		/// <summary>
		/// Governs only FraDato; TilDato has its own flag, so either end of the date range can be
		/// sent alone.
		/// </summary>
		[XmlIgnore()] public bool __FraDatoSpecified;
		///<summary>
		///<para>PR10.1.09. Til dato</para>
		///</summary>
		[XmlElement(ElementName="TilDato", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="date")] public DateTime __TilDato;
		/// <summary>
		/// On read, this flag becomes true only when a TilDato element is present. Otherwise
		/// __TilDato keeps the constructor's current-time value.
		/// </summary>
		[XmlIgnore()] public bool __TilDatoSpecified;
		///<summary>
		///<para>PR10.1.10. ForesporselID</para>
		///</summary>
		[XmlElement(ElementName="RefDokIdForesp", IsNullable=false, Form=XmlSchemaForm.Qualified, DataType="string")] public string __RefDokIdForesp;

		/// <summary>
		/// A plain pass-through to __Sporsmal with no flag. Null means the element is omitted.
		/// </summary>
		[XmlIgnore()] public string Sporsmal { 
			get { 
				return this.__Sporsmal; 
			} 
			set { 
				this.__Sporsmal = value; 
			} 
		}
		[XmlIgnore()] public string Begrunnelse { 
			get { 
				return this.__Begrunnelse; 
			} 
			set { 
				this.__Begrunnelse = value; 
			} 
		}
		/// <summary>
		/// Only the date part is serialized, as with the other date-mapped fields.
		/// </summary>
		[XmlIgnore()] public DateTime FraDato { 
			get { 
				return this.__FraDato; 
			} 
			set { 
				this.__FraDato = value; 
				this.__FraDatoSpecified = true; 
			} 
		}
		/// <summary>
		/// Converts the same way as DatoSendtUtc, so a UTC time near midnight can store a
		/// neighbouring local date.
		/// </summary>
		[XmlIgnore()] public DateTime FraDatoUtc { 
			get { 
				return this.__FraDato.ToUniversalTime(); 
			} 
			set { 
				this.__FraDato = value.ToLocalTime(); 
				this.__FraDatoSpecified = true; 
			} 
		}
		/// <summary>
		/// No ordering between FraDato and TilDato is enforced here; each setter stores its value
		/// as given.
		/// </summary>
		[XmlIgnore()] public DateTime TilDato { 
			get { 
				return this.__TilDato; 
			} 
			set { 
				this.__TilDato = value; 
				this.__TilDatoSpecified = true; 
			} 
		}
		/// <summary>
		/// Marks TilDato for output just as the TilDato setter does, after converting from UTC to
		/// local time.
		/// </summary>
		[XmlIgnore()] public DateTime TilDatoUtc { 
			get { 
				return this.__TilDato.ToUniversalTime(); 
			} 
			set { 
				this.__TilDato = value.ToLocalTime(); 
				this.__TilDatoSpecified = true; 
			} 
		}
		/// <summary>
		/// Null leaves RefDokIdForesp out of the XML; any string, including empty, is written as
		/// given.
		/// </summary>
		[XmlIgnore()] public string RefDokIdForesp { 
			get { 
				return this.__RefDokIdForesp; 
			} 
			set { 
				this.__RefDokIdForesp = value; 
			} 
		}

		/// <summary>
		/// Both dates start at the current local time with their flags false, so neither is written
		/// until set. Setting only FraDato writes FraDato alone.
		/// </summary>
		public Foresporsel() {
			this.__FraDato = System.DateTime.Now;
			this.__TilDato = System.DateTime.Now;
		}
	}
}
