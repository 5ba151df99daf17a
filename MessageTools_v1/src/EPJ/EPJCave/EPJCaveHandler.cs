/*
 * Builds and reads an EPJ "Cave" allergy message by moving a target stack inherited from
 * EPJMessageHandler. A handler either starts a new Cave, with its metadata and a fresh GUID
 * component ID, or deserializes one from a stream. Callers first call a Target* or Add*Target
 * method to push a node. The Get/Add field methods then act on whichever Allerginotat or
 * SakshodeCave that leaves current, so calling them before such a push fails in GetTarget.
 * Serialization uses the overridden RootNode, SchemaSet, namespace and prefix members, and
 * MessageId reads the root Cave's komponentID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Namespaces = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Namespaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave
{
	public class EPJCaveHandler : EPJMessageHandler, IEPJCaveHandler
	#region Constructors
	{
		/// <summary>
		/// Root of the message tree. AddCaveTarget replaces it when the target stack is empty, and
		/// the metadata getters and MessageId then read the replacement.
		/// </summary>
		private Cave _cave;

		/// <summary>
		/// A new message gets its metadata and a GUID ID before any targeting, so MessageId is set
		/// from the start.
		/// </summary>
		public EPJCaveHandler()
		{
			_cave = new Cave();
			_cave.setMetaData();
			_cave.__komponentID = Guid.NewGuid().ToString();
		}
		/// <summary>
		/// Metadata and komponentID come from the stream as they are and are not regenerated;
		/// verifySchema is handed to the base deserializer.
		/// </summary>
		public EPJCaveHandler(System.IO.Stream xmlStream, bool verifySchema)
		{
			_cave = DeserializeMessage<Cave>(xmlStream, verifySchema);
		}
		#region MessageHandler implementation
		protected override object RootNode
		{
			get { return _cave; }
		}

		protected override XmlSchemaSet SchemaSet
		{
			get
			{
				// A new schema set is built on each read. The resolver is assigned before Add so
				// that references inside the schema are resolved through the resource resolver.
				XmlSchemaSet rv = new XmlSchemaSet();
				rv.XmlResolver = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.XmlResourceResolver();
                rv.Add(Namespaces.EPJCave_2008_02_20.schema);
				return rv;
			}
		}

		protected override string SerializeToNamespace
		{
			// Default namespace of the serialized root, the same URI that ExtraNamespaces binds to
			// the epj1 prefix.
			get { return "http://www.kith.no/xmlstds/epj/epj1/2008-02-20"; }
		}

		protected override string SchemaLocation
		{
            get { return "EPJ-cave-mv.xsd"; }
		}

		/// <summary>
		/// Prefix bindings for the output. m1 matches the namespace of the Allerginotat metadata
		/// attributes, and epj2 the namespace of its Journaltekst elements.
		/// </summary>
		protected override List<KeyValuePair<string, string>> ExtraNamespaces()
		{
			List<KeyValuePair<string, string>> rv = new List<KeyValuePair<string, string>>();
			rv.Add(new KeyValuePair<string, string>("kith", "http://www.kith.no/xmlstds"));
			rv.Add(new KeyValuePair<string, string>("m1", "http://www.kith.no/xmlstds/epj/meta/2008-02-20"));
			rv.Add(new KeyValuePair<string, string>("epj1", "http://www.kith.no/xmlstds/epj/epj1/2008-02-20"));
			rv.Add(new KeyValuePair<string, string>("epj2", "http://www.kith.no/xmlstds/epj/epj2/2008-02-20"));
			return rv;
		}

		protected override string XsltResourceName()
		{
			return null;
		}
		#endregion
		#endregion
		#region Meta information PULL

		/// <summary>
		/// These getters read the root _cave, never the current target.
		/// </summary>
		public basiskomponenttype Basiskomponenttype
		{
			get { return this._cave.basiskomponenttype; }
		}

		public string Komponenttype
		{
			get { return this._cave.__komponenttype; }
		}

		public informasjonskategori Informasjonskategori
		{
			get { return this._cave.informasjonskategori; }
		}

		public string KomponentId
		{
			get { return this._cave.__komponentID; }
		}

		#endregion
		#region Targeting
		#region Cave
		/// <summary>
		/// With an empty stack this targets the root. Otherwise the current target must be an
		/// ICaveParent, and its Cave is pushed.
		/// </summary>
		public void TargetCave()
		{
			if (TargetStack.Count == 0)
			{
				this.PushTarget(_cave);
				return;
			}
			ICaveParent cp = GetTarget<ICaveParent>();
			this.PushTarget(cp.Cave);
		}

		/// <summary>
		/// Needs a Cave as the current target and pushes its SakshodeCave.
		/// </summary>
		public void TargetSakshodeCave()
		{
			Cave cave = GetTarget<Cave>();
			this.PushTarget(cave.__SakshodeCave);
		}

        /// <summary>
        /// Steps out of a current Allerginotat first, so that repeated calls move from one sibling
        /// note to the next. The enumerator comes from the parent's AllerginotatEnum and is passed
        /// by ref to TargetNext, whose result is returned.
        /// </summary>
        public bool TargetNextAllerginotat()
        {
            StepOutIfCurrentTargetTypeOf<Allerginotat>();
            IAllerginotatCollectionParent collParent = GetTarget<IAllerginotatCollectionParent>();
            IEnumerator enumerator = collParent.AllerginotatEnum;
            return TargetNext(collParent.AllerginotatCollection, ref enumerator);

        }

		#endregion
		#region Adding targets
		/// <summary>
		/// With an empty stack the new Cave replaces the root, and the earlier _cave is dropped.
		/// Otherwise it overwrites the Cave of the current ICaveParent. It is pushed either way,
		/// and its new ID is returned.
		/// </summary>
		public string AddCaveTarget()
		{
			Cave cave = new Cave();
			cave.setMetaData();
			cave.__komponentID = Guid.NewGuid().ToString();
			if (TargetStack.Count == 0)
			{
				_cave = cave;
			}
			else
			{
				ICaveParent cp = GetTarget<ICaveParent>();
				cp.Cave = cave;
			}
			PushTarget(cave);
			return cave.__komponentID;
		}

		/// <summary>
		/// Needs a current Cave. Any existing SakshodeCave is replaced rather than added to.
		/// </summary>
		public string AddSakshodeCaveTarget()
		{
			Cave currCave = GetTarget<Cave>();
			SakshodeCave sc = new SakshodeCave();
			sc.setMetaData();
			sc.__komponentID = Guid.NewGuid().ToString();
			currCave.__SakshodeCave = sc;
			PushTarget(currCave.__SakshodeCave);
			return sc.__komponentID;
		}

		/// <summary>
		/// The collection is created lazily. Each call appends one more note and pushes it, so the
		/// field methods below then fill that note.
		/// </summary>
		public string AddAllerginotatTarget()
		{
            IAllerginotatCollectionParent collParent = GetTarget<IAllerginotatCollectionParent>();
			Allerginotat allNote = new Allerginotat();
			allNote.setMetaData();
			allNote.__komponentID = Guid.NewGuid().ToString();
			if (collParent.AllerginotatCollection == null)
			{
				collParent.AllerginotatCollection = new AllerginotatCollection();
			}
            collParent.AllerginotatCollection.Add(allNote);
			PushTarget(allNote);
			return allNote.__komponentID;
		}
		#endregion
		#endregion
		#region EPJ 1
		/// <summary>
		/// Reads from the current Allerginotat, and a note without Allergi throws
		/// MandatoryTagMissingException. Each coded field is returned as a pair of value and code
		/// system.
		/// </summary>
		public void GetAllergi(out bool hensynVedForskrivning, out bool hensynMatDrikke,
			out bool kontaktallergi, out bool pollenInnsektstikk, out string allergiskMot,
			out string virkestoffLegemiddel, out string virkestoffLegemiddelKodeverk, out string kodeAnnetStoff, out string kodeAnnetStoffKodeverk,
			out string anafylaktiskeReaksjoner)
		{
			Allerginotat allNote = GetTarget<Allerginotat>();
			Allergi allergi = allNote.__Allergi;
			if (allergi == null)
			{
				throw new MandatoryTagMissingException("Allergi");
			}
			hensynVedForskrivning = allergi.HensynVedForskrivning;
			hensynMatDrikke = allergi.HensynMatDrikke;
			kontaktallergi = allergi.Kontaktallergi;
			pollenInnsektstikk = allergi.PollenInnsektstikk;
			allergiskMot = allergi.__AllergiskMot;

			virkestoffLegemiddel = GetCVValue(allergi.__VirkestoffLegemiddel);
			virkestoffLegemiddelKodeverk = GetCVKodeverk(allergi.__VirkestoffLegemiddel);

			kodeAnnetStoff = GetCVValue(allergi.__KodeAnnetStoff);
			kodeAnnetStoffKodeverk = GetCVKodeverk(allergi.__KodeAnnetStoff);

			anafylaktiskeReaksjoner = GetCSValue(allergi.__AnafylaktiskeReaksjoner);
		}
        /// <summary>
        /// Replaces the current note's whole Allergi. The VirkestoffLegemiddel CV is built only
        /// when its code is non-null, and only that CV carries a display name. KodeAnnetStoff goes
        /// through GetCV, and AnafylaktiskeReaksjoner is encoded as a CS against code list 1103.
        /// </summary>
        public void AddAllergi(bool hensynVedForskrivning, bool hensynMatDrikke, bool kontaktallergi, bool pollenInnsektstikk,
            string allergiskMot, string virkestoffLegemiddelKode, string virkestoffLegemiddelKodeverk, string virkestoffLegemiddelDN, string kodeAnnetStoff,
            string kodeAnnetStoffKodeverk, string anafylaktiskeReaksjoner)
		{
			Allerginotat allNote = GetTarget<Allerginotat>();
            Allergi allergi = new Allergi();
            allergi.HensynVedForskrivning = hensynVedForskrivning;
            allergi.HensynMatDrikke = hensynMatDrikke;
            allergi.Kontaktallergi = kontaktallergi;
            allergi.PollenInnsektstikk = pollenInnsektstikk;
            allergi.__AllergiskMot = allergiskMot;

            // The CV is built by hand so that __DN can be set. A null code leaves the element
            // absent.
            if (virkestoffLegemiddelKode != null)
            {
                allergi.__VirkestoffLegemiddel = new CV();
                allergi.__VirkestoffLegemiddel.__V = virkestoffLegemiddelKode;
                allergi.__VirkestoffLegemiddel.__S = virkestoffLegemiddelKodeverk;
                allergi.__VirkestoffLegemiddel.__DN = virkestoffLegemiddelDN;
            }
            allergi.__KodeAnnetStoff = GetCV(kodeAnnetStoffKodeverk, kodeAnnetStoff);

            allergi.__AnafylaktiskeReaksjoner = GetCS(MessageCode.KithCode.code_1103_JaNeiUkjent, anafylaktiskeReaksjoner);

            allNote.__Allergi = allergi;
		}

		/// <summary>
		/// The outputs are cleared first, so they stay null when the items run out. The enumerator
		/// comes from the note's JournaltekstEnumerator, which keeps its position in the note, so
		/// successive calls walk that note's texts and return false at the end.
		/// </summary>
		public bool GetNextJournaltekst(out string overskriftskode, out string overskriftskodeKodeverk,
										out string notat, out string merknad)
		{
			overskriftskode = null;
			overskriftskodeKodeverk = null;
			notat = null;
			merknad = null;

            Allerginotat dn = GetTarget<Allerginotat>();
			IEnumerator enumerator = dn.JournaltekstEnumerator;
			Journaltekst jtxt = GetNext<Journaltekst>(dn.__JournaltekstCollection, ref enumerator);
			if (jtxt != null)
			{
				overskriftskode = GetCVValue(jtxt.__Overskriftskode);
				overskriftskodeKodeverk = GetCVKodeverk(jtxt.__Overskriftskode);
				notat = jtxt.__Notat;
				merknad = jtxt.__Merknad;
			}
			return (jtxt != null);
		}

		/// <summary>
		/// Appends to the current note, creating the collection on first use. It pushes no target.
		/// </summary>
		public void AddJournaltekst(string overskriftskode, string overskriftskodeKodeverk, string notat, string merknad)
		{
			Allerginotat dn = GetTarget<Allerginotat>();
			Journaltekst jtxt = new Journaltekst();
			jtxt.__Overskriftskode = GetCV(overskriftskodeKodeverk, overskriftskode);
			jtxt.__Notat = notat;
			jtxt.__Merknad = merknad;
			if (dn.__JournaltekstCollection == null)
			{
				dn.__JournaltekstCollection = new XmlClasses.JournaltekstCollection();
			}
			dn.__JournaltekstCollection.Add(jtxt);
		}

		/// <summary>
		/// Same iteration pattern as GetNextJournaltekst, but over the keywords of the current
		/// SakshodeCave.
		/// </summary>
		public bool GetNextStikkordCave(out string caveStikkord)
		{
			caveStikkord = null;
			SakshodeCave dn = GetTarget<SakshodeCave>();
			IEnumerator enumerator = dn.StikkordCaveEnumerator;
			StikkordCave sk = GetNext<StikkordCave>(dn.__StikkordCaveCollection, ref enumerator);
			if (sk != null)
			{
				caveStikkord = sk.__CaveStikkord;
			}
			return (sk != null);
		}

		public void AddStikkordCave(string caveStikkord)
		{
			SakshodeCave dn = GetTarget<SakshodeCave>();
			StikkordCave sk = new StikkordCave();
			sk.__CaveStikkord = caveStikkord;
			if (dn.__StikkordCaveCollection == null)
			{
				dn.__StikkordCaveCollection = new StikkordCaveCollection();
			}
			dn.__StikkordCaveCollection.Add(sk);
		}

		#endregion

		#region IMessage Members
		public MessageType MessageType { get { return MessageType.EPJCAVE; } }
		public MessageVersion MessageVersion { get { return MessageVersion.v10; } }
		public string MessageId
		{
			get { return this._cave.__komponentID; }
		}
		/// <summary>
		/// Validates by calling SerializeMessage with true. Nothing is returned, so any problem can
		/// only surface from that call.
		/// </summary>
		public void Validate()
		{
			this.SerializeMessage(true);
		}
		#endregion
	}
}
