/*
 * Reads and writes the Sysvak message parts that several message types share: residence area,
 * street address, processing result with its validation messages, and two event kinds, Vaksinasjon
 * and ManglendeVaksinering. Every Add and Get method works on the node returned by the inherited
 * GetTarget, so callers must first make the right parent node current. TargetBehandlingsresultat
 * and AddBehandlingsresultatTarget push the result node that the later Behandlingsresultat methods
 * read. Add methods turn plain strings, dates and flags into the XML classes, parsing enum names
 * and wrapping code pairs in CS or CV objects. Get methods reverse this through private Serialize
 * helpers, or null everything through Reset helpers when there is nothing to read. Event readers
 * accept either a parent holding one event or a parent holding a collection, and in the collection
 * case they step through items with the inherited GetNext.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.XmlClasses;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes
{
	//Public base class-------------------------------------------------

	/// <summary>
	/// Base class for messages
	/// </summary>
	public abstract class SysvakHandlerBase : MessageHandler, ISysvakHandlerBase
	{

		#region ICommonMessage
		/// <summary>
		/// Each concrete handler supplies the message type and version; nothing in this class reads
		/// them.
		/// </summary>
		public abstract MessageType MessageType				{ get; }
		public abstract MessageVersion MessageVersion		{ get; }
		#endregion ICommonMessage

		#region Communication

		//Validate - try serializing the message
		public void Validate()
		{
			// Validation here is only a serialization attempt. The method returns nothing and
			// discards whatever SerializeMessage returns, so a caller learns of a problem only
			// through an exception thrown from that call.
			this.SerializeMessage( true );
		}

		#endregion Communication

		#region Bostedsomrade

		public void AddBostedsomrade( 
			string fylkeKode,
			string fylkeNavn,
			string kommuneKode,
			string kommuneNavn,
			string bydelKode,
			string bydelNavn,
			string poststedKode,
			string poststedNavn )
		{
			// The current target must implement IBostedsomradeParent. Any Bostedsomrade already
			// there is replaced, not merged, so calling this twice keeps only the second set of
			// values.
			IBostedsomradeParent target = this.GetTarget<IBostedsomradeParent>();

			target.Bostedsomrade = new Bostedsomrade();

			// Each of the four parts is stored as a CS code/name pair built from its kode and navn
			// arguments. The CS object is created even when both arguments are null.
			target.Bostedsomrade.__Fylke = new Kith.XmlClasses.CS( fylkeKode, fylkeNavn );
			target.Bostedsomrade.__Kommune = new Kith.XmlClasses.CS( kommuneKode, kommuneNavn );
			target.Bostedsomrade.__Bydel = new Kith.XmlClasses.CS( bydelKode, bydelNavn );
			target.Bostedsomrade.__Poststed = new Kith.XmlClasses.CS( poststedKode, poststedNavn );
		}

		public void GetBostedsomrade( 
			out string fylkeKode,
			out string fylkeNavn,
			out string kommuneKode,
			out string kommuneNavn,
			out string bydelKode,
			out string bydelNavn,
			out string poststedKode,
			out string poststedNavn )
		{
			IBostedsomradeParent target = this.GetTarget<IBostedsomradeParent>();

			// An absent Bostedsomrade is not an error: every out value becomes null and the method
			// returns normally.
			if( target.Bostedsomrade == null )
			{
				fylkeKode = null;
				fylkeNavn = null;
				kommuneKode = null;
				kommuneNavn = null;
				bydelKode = null;
				bydelNavn = null;
				poststedKode = null;
				poststedNavn = null;

				return;
			}

			Bostedsomrade contents = target.Bostedsomrade;

			// Each part is split back into its code through GetCSValue and its display name
			// through GetCSDn, matching the kode/navn pairs that AddBostedsomrade stores.
			fylkeKode = GetCSValue( contents.__Fylke );
			fylkeNavn = GetCSDn( contents.__Fylke );
			kommuneKode = GetCSValue( contents.__Kommune );
			kommuneNavn = GetCSDn( contents.__Kommune );
			bydelKode = GetCSValue( contents.__Bydel );
			bydelNavn = GetCSDn( contents.__Bydel );
			poststedKode = GetCSValue( contents.__Poststed );
			poststedNavn = GetCSDn( contents.__Poststed );
		}

		#endregion Bostedsomrade

		#region Gateadresse

		public void AddGateadresse( 
			string gatenavn,
			int? husnummer,
			string bokstav )
		{
			// Replaces any Gateadresse on the current IGateadresseParent target.
			IGateadresseParent target = this.GetTarget<IGateadresseParent>();

			target.Gateadresse = new Gateadresse();

			target.Gateadresse.__Gatenavn = gatenavn;
			// The optional house number is kept as a value plus a Specified flag. For husnummer 12
			// the two fields become 12 and true. For null they become 0 and false, where the 0
			// only fills the int field and the flag marks the number as absent.
			target.Gateadresse.__Husnummer = ( husnummer != null ? ((int)husnummer) : 0 );
			target.Gateadresse.__HusnummerSpecified = ( husnummer != null );
			target.Gateadresse.__Bokstav = bokstav;
		}

		public void GetGateadresse( 
			out string gatenavn,
			out int? husnummer,
			out string bokstav )
		{
			IGateadresseParent target = this.GetTarget<IGateadresseParent>();

			// With no Gateadresse on the target, all three out values are null.
			if( target.Gateadresse == null )
			{
				gatenavn = null;
				husnummer = null;
				bokstav = null;

				return;
			}

			Gateadresse contents = target.Gateadresse;

			gatenavn = contents.__Gatenavn;
			// The flag, not the stored number, decides the result. A stored 0 with the flag false
			// comes back as null, so an address added with husnummer null reads back as null
			// rather than 0.
			husnummer = ( contents.__HusnummerSpecified ? (int?)contents.__Husnummer : null );
			bokstav = contents.__Bokstav;
		}


		#endregion Gateadresse

		#region Behandlingsresultat

		public void TargetBehandlingsresultat()
		{
			// Makes the existing Behandlingsresultat of the current IBehandlingsresultatParent the
			// new target. GetBehandlingsresultat, AddValideringsmelding and
			// GetNextValideringsmelding need this because they fetch
			// GetTarget<Behandlingsresultat>(). No new result is created here.
			IBehandlingsresultatParent behandlingsresultatParent = this.GetTarget<IBehandlingsresultatParent>();

			this.PushTarget( behandlingsresultatParent.Behandlingsresultat );
		}

		public void AddBehandlingsresultatTarget( 
			bool harValideringsFeil,
			bool harValideringsAdvarsel,
			bool harValideringsInformasjon )
		{
			// Unlike TargetBehandlingsresultat, this replaces any existing result with a fresh
			// object, so validation messages held by the old one are no longer reachable from the
			// parent. The fresh result is then pushed as the target so that messages can be added
			// to it.
			IBehandlingsresultatParent behandlingsresultatParent = this.GetTarget<IBehandlingsresultatParent>();

			behandlingsresultatParent.Behandlingsresultat = new Behandlingsresultat();

			behandlingsresultatParent.Behandlingsresultat.HarValideringsFeil = harValideringsFeil;
			behandlingsresultatParent.Behandlingsresultat.HarValideringsAdvarsel = harValideringsAdvarsel;
			behandlingsresultatParent.Behandlingsresultat.HarValideringsInformasjon = harValideringsInformasjon;

			this.PushTarget( behandlingsresultatParent.Behandlingsresultat );
		}

		public void GetBehandlingsresultat( 
			out bool harValideringsFeil,
			out bool harValideringsAdvarsel,
			out bool harValideringsInformasjon )
		{
			// Requires a Behandlingsresultat to be the current target, as pushed by one of the two
			// methods above. The three flags are returned as stored.
			Behandlingsresultat behandlingsresultat = this.GetTarget<Behandlingsresultat>();

			harValideringsFeil = behandlingsresultat.__HarValideringsFeil;
			harValideringsAdvarsel = behandlingsresultat.__HarValideringsAdvarsel;
			harValideringsInformasjon = behandlingsresultat.__HarValideringsInformasjon;
		}

		/// <summary>
		/// Add validation message
		/// </summary>
		public void AddValideringsmelding( 
			string arsakKode,
			string arsakDN,
			string valideringsmeldingType,
			string felt )
		{
			// Validation messages go into the result on the current target. The collection is
			// created on first use, so a result that never got a message keeps a null collection,
			// and GetNextValideringsmelding then returns false.
			Behandlingsresultat behandlingsresultat = this.GetTarget<Behandlingsresultat>();

			if( behandlingsresultat.__ValideringsmeldingCollection == null )
			{
				behandlingsresultat.__ValideringsmeldingCollection = new ValideringsmeldingCollection();
			}

			Valideringsmelding valideringsmelding = new Valideringsmelding();

			valideringsmelding.__Arsak = new CS( arsakKode, arsakDN );
			// Enum.Parse accepts a ValideringsmeldingType member name in exact case, or a numeric
			// string. An unknown name raises ArgumentException and null raises
			// ArgumentNullException, both before the message is added to the collection.
			valideringsmelding.ValideringsmeldingType = (ValideringsmeldingType)Enum.Parse( typeof( ValideringsmeldingType ), valideringsmeldingType );
			valideringsmelding.__Felt = felt;

			behandlingsresultat.__ValideringsmeldingCollection.Add( valideringsmelding );
		}


		/// <summary>
		/// Get next validation message
		/// </summary>
		public bool GetNextValideringsmelding( 
			out string arsakKode,
			out string arsakDN,
			out string valideringsmeldingType,
			out string felt )
		{
			// Returns false with all out values null in two cases: when no message was ever added,
			// and when GetNext yields no further message. Otherwise it fills the values from the
			// next message and returns true.
			Behandlingsresultat behandlingsresultat = this.GetTarget<Behandlingsresultat>();

			if( behandlingsresultat.__ValideringsmeldingCollection == null )
			{
				arsakKode = null;
				arsakDN = null;
				valideringsmeldingType = null;
				felt = null;

				return false;
			}

			IEnumerator behandlingsresultatValideringsmeldingCollectionEnum = behandlingsresultat.ValideringsmeldingCollectionEnum;

			// The parent's enumerator property is handed by ref to the inherited GetNext together
			// with the collection. A null result is taken as the end of the messages.
			Valideringsmelding valideringsmelding = GetNext<Valideringsmelding>( 
				behandlingsresultat.__ValideringsmeldingCollection,
				ref behandlingsresultatValideringsmeldingCollectionEnum );

			if( valideringsmelding == null )
			{
				arsakKode = null;
				arsakDN = null;
				valideringsmeldingType = null;
				felt = null;

				return false;
			}

			arsakDN = GetCSDn( valideringsmelding.__Arsak );
			arsakKode = GetCSValue( valideringsmelding.__Arsak );

			// The type comes back as its enum name, the same form that AddValideringsmelding
			// parses, so a value read here can be passed straight back in.
			valideringsmeldingType = valideringsmelding.__ValideringsmeldingType.ToString();
			felt = valideringsmelding.__Felt;

			return true;
		}

		#endregion Behandlingsresultat

		#region HendelseBase - Vaksinasjon

		public void AddVaksinasjon( 
			string hendelseAksjon,
			DateTime konsultasjonsdato,
			DateTime registreringsdato,
			string vaksine,
			string vaksineKodeverk,
			string registrerendeHelseenhetId,
			string registrerendeHelseenhetTypeid,
			string registrerendeHelseenhetTypeidKodeverk,
			bool erVaksinasjonSattPaStedet,
			string preparat,
			string preparatKodeverk,
			string batchnummer,
			string dokumentasjon,
			string dokumentasjonKodeverk )
		{
			// This overload takes no display name. It builds a CV through GetCV from the code
			// system and the vaccine code, then passes that CV's __DN to the full overload, so the
			// stored vaccine carries whatever name GetCV supplied.
			CV vaksineCV = this.GetCV( vaksineKodeverk, vaksine );

			this.AddVaksinasjon( 
				hendelseAksjon,
				konsultasjonsdato,
				registreringsdato,
				vaksine,
				vaksineCV.__DN,
				vaksineKodeverk,
				registrerendeHelseenhetId,
				registrerendeHelseenhetTypeid,
				registrerendeHelseenhetTypeidKodeverk,
				erVaksinasjonSattPaStedet,
				preparat,
				preparatKodeverk,
				batchnummer,
				dokumentasjon,
				dokumentasjonKodeverk );
		}

		public void AddVaksinasjon( 
			string hendelseAksjon,
			DateTime konsultasjonsdato,
			DateTime registreringsdato,
			string vaksine,
			string vaksineDN,
			string vaksineKodeverk,
			string registrerendeHelseenhetId,
			string registrerendeHelseenhetTypeid,
			string registrerendeHelseenhetTypeidKodeverk,
			bool erVaksinasjonSattPaStedet,
			string preparat,
			string preparatKodeverk,
			string batchnummer,
			string dokumentasjon,
			string dokumentasjonKodeverk )
		{
			Vaksinasjon vaksinasjon = new Vaksinasjon();

			// The action name is parsed first, so an unknown or null name throws before any other
			// part of the event is built or attached. Enum.Parse is case-sensitive here.
			vaksinasjon.HendelseAksjon = (HendelseAksjon)Enum.Parse( typeof( HendelseAksjon ), hendelseAksjon );
			vaksinasjon.Konsultasjonsdato = konsultasjonsdato;
			vaksinasjon.Registreringsdato = registreringsdato;

			// Building the vaccine CV by hand lets the caller's display name be stored as given.
			// The code system goes through MessageCode.GetFullOID, and the code is upper-cased
			// with the current culture, so "bcg" becomes "BCG". A null vaksine throws
			// NullReferenceException at ToUpper.
			CV vaksineCV = new CV();

			vaksineCV.__S = MessageCode.GetFullOID( vaksineKodeverk );
			vaksineCV.__V = vaksine.ToUpper();
			vaksineCV.__DN = vaksineDN;

			vaksinasjon.__Vaksine = vaksineCV;

			// The registering unit always gets an Ident object, even when its id and type
			// arguments are null.
			vaksinasjon.__RegistrerendeHelseenhet = new Ident();
			vaksinasjon.__RegistrerendeHelseenhet.Id = registrerendeHelseenhetId;
			vaksinasjon.__RegistrerendeHelseenhet.TypeId = this.GetCV( registrerendeHelseenhetTypeidKodeverk, registrerendeHelseenhetTypeid );

			vaksinasjon.__ErVaksinasjonSattPaStedet = erVaksinasjonSattPaStedet;

			vaksinasjon.__Preparat = this.GetCV( preparatKodeverk, preparat );

			vaksinasjon.__Batchnummer = batchnummer;

			vaksinasjon.__Dokumentasjon = this.GetCV( dokumentasjonKodeverk, dokumentasjon );

			// Where the event goes depends on the current target. The single-parent interface is
			// checked first, so a target implementing both interfaces has its one Vaksinasjon
			// replaced. A collection parent gets the event appended, and its collection is created
			// on first use. The event is already complete at this point, so a null or unsupported
			// target discards it by throwing.
			object target = this.GetTarget();

			if( target == null )
			{
				throw( new Exception( "Target is NULL" ) );
			}
			else if( target is IVaksinasjonSingleParent )
			{
				IVaksinasjonSingleParent targetVaksinasjonSingle = (IVaksinasjonSingleParent)target;

				targetVaksinasjonSingle.Vaksinasjon = vaksinasjon;
			}
			else if( target is IVaksinasjonCollectionParent )
			{
				IVaksinasjonCollectionParent targetVaksinasjonCollection = (IVaksinasjonCollectionParent)target;

				if( targetVaksinasjonCollection.VaksinasjonCollection == null )
				{
					targetVaksinasjonCollection.VaksinasjonCollection = new VaksinasjonCollection();
				}

				targetVaksinasjonCollection.VaksinasjonCollection.Add( vaksinasjon );
			}
			else
			{
				// Any other target type is rejected with an exception naming its actual type and
				// the two accepted interfaces.
				throw( new InvalidTargetException( target.GetType(), typeof( IVaksinasjonSingleParent ), typeof( IVaksinasjonCollectionParent ) ) );
			}
		}

		/// <summary>
		/// Gives every HendelseBase out value its empty form. Strings become null, and both dates
		/// become new DateTime(), which equals DateTime.MinValue, so a caller that ignores a false
		/// return sees that value rather than a real date.
		/// </summary>
		private static void ResetHendelsesBase( 
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk )
		{
			hendelseAksjon = null;
			konsultasjonsdato = new DateTime();
			registreringsdato = new DateTime();
			vaksine = null;
			vaksineKodeverk = null;
			registrerendeHelseenhetId = null;
			registrerendeHelseenhetTypeid = null;
			registrerendeHelseenhetTypeidKodeverk = null;
		}

		/// <summary>
		/// Reads the fields that all HendelseBase events share back into strings and dates, the
		/// inverse of what the Add methods store. The action enum becomes its name, and each CV is
		/// split into code and code system.
		/// </summary>
		private static void SerializeHendelsesBase( 
			HendelseBase obj,
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk )
		{
			hendelseAksjon = obj.__HendelseAksjon.ToString();
			konsultasjonsdato = obj.Konsultasjonsdato;
			registreringsdato = obj.Registreringsdato;

			// The static GetCV overload takes the CV and yields the code before the code system.
			// That is the reverse of the argument order of the instance GetCV used in the Add
			// methods, which takes the code system first.
			GetCV(	obj.__Vaksine,
					out vaksine,
					out vaksineKodeverk );

			// When the event has no registering unit, its three values come back as null instead
			// of being read.
			if( obj.__RegistrerendeHelseenhet != null )
			{
				registrerendeHelseenhetId = obj.__RegistrerendeHelseenhet.Id;

				GetCV(	obj.__RegistrerendeHelseenhet.TypeId,
						out registrerendeHelseenhetTypeid,
						out registrerendeHelseenhetTypeidKodeverk );
			}
			else
			{
				registrerendeHelseenhetId = null;
				registrerendeHelseenhetTypeid = null;
				registrerendeHelseenhetTypeidKodeverk = null;
			}
		}

		/// <summary>
		/// Empties every Vaksinasjon out value: first the shared HendelseBase fields, then the
		/// Vaksinasjon-specific ones, with the on-site flag set to false.
		/// </summary>
		private static void ResetVaksinasjon( 
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk,
			out bool erVaksinasjonSattPaStedet,
			out string preparat,
			out string preparatKodeverk,
			out string batchnummer,
			out string dokumentasjon,
			out string dokumentasjonKodeverk )
		{
			ResetHendelsesBase( 
				out hendelseAksjon,
				out konsultasjonsdato,
				out registreringsdato,
				out vaksine,
				out vaksineKodeverk,
				out registrerendeHelseenhetId,
				out registrerendeHelseenhetTypeid,
				out registrerendeHelseenhetTypeidKodeverk );

			erVaksinasjonSattPaStedet = false;
			preparat = null;
			preparatKodeverk = null;
			batchnummer = null;
			dokumentasjon = null;
			dokumentasjonKodeverk = null;
		}

		/// <summary>
		/// Fills the Vaksinasjon out values from one event. Shared fields come through
		/// SerializeHendelsesBase, followed by the on-site flag, preparation, batch number and
		/// documentation. Preparation and documentation are each split into code and code system.
		/// </summary>
		private static void SerializeVaksinasjon( 
			Vaksinasjon obj,
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk,
			out bool erVaksinasjonSattPaStedet,
			out string preparat,
			out string preparatKodeverk,
			out string batchnummer,
			out string dokumentasjon,
			out string dokumentasjonKodeverk )
		{
			SerializeHendelsesBase( 
				obj,
				out hendelseAksjon,
				out konsultasjonsdato,
				out registreringsdato,
				out vaksine,
				out vaksineKodeverk,
				out registrerendeHelseenhetId,
				out registrerendeHelseenhetTypeid,
				out registrerendeHelseenhetTypeidKodeverk );

			erVaksinasjonSattPaStedet = obj.__ErVaksinasjonSattPaStedet;

			GetCV(	obj.__Preparat,
					out preparat,
					out preparatKodeverk );

			batchnummer = obj.__Batchnummer;

			GetCV(	obj.__Dokumentasjon,
					out dokumentasjon,
					out dokumentasjonKodeverk );
		}

		/// <summary>
		/// Get next Vaksinasjon
		/// </summary>
		public bool GetNextVaksinasjon( 
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk,
			out bool erVaksinasjonSattPaStedet,
			out string preparat,
			out string preparatKodeverk,
			out string batchnummer,
			out string dokumentasjon,
			out string dokumentasjonKodeverk )
		{
			// The concrete target is tested before it is fetched through the typed GetTarget. The
			// single case is tried first, so a target implementing both interfaces is read as a
			// single parent.
			object currentTarget = this.GetTarget();

			if( currentTarget == null )
			{
				throw( new Exception( "Current target is NULL" ) );
			}

			if( currentTarget is IVaksinasjonSingleParent )
			{
				// A single parent holds at most one Vaksinasjon, which is read directly with no
				// enumerator. When it is unset, every out value is reset and false is returned.
				IVaksinasjonSingleParent obj = GetTarget<IVaksinasjonSingleParent>();

				if( obj.Vaksinasjon == null )
				{
					ResetVaksinasjon( 
						out hendelseAksjon,
						out konsultasjonsdato,
						out registreringsdato,
						out vaksine,
						out vaksineKodeverk,
						out registrerendeHelseenhetId,
						out registrerendeHelseenhetTypeid,
						out registrerendeHelseenhetTypeidKodeverk,
						out erVaksinasjonSattPaStedet,
						out preparat,
						out preparatKodeverk,
						out batchnummer,
						out dokumentasjon,
						out dokumentasjonKodeverk );

					return false;
				}

				Vaksinasjon vaksinasjon = obj.Vaksinasjon;

				if( vaksinasjon == null )
				{
					ResetVaksinasjon( 
						out hendelseAksjon,
						out konsultasjonsdato,
						out registreringsdato,
						out vaksine,
						out vaksineKodeverk,
						out registrerendeHelseenhetId,
						out registrerendeHelseenhetTypeid,
						out registrerendeHelseenhetTypeidKodeverk,
						out erVaksinasjonSattPaStedet,
						out preparat,
						out preparatKodeverk,
						out batchnummer,
						out dokumentasjon,
						out dokumentasjonKodeverk );

					return false;
				}

				SerializeVaksinasjon( 
					vaksinasjon,
					out hendelseAksjon,
					out konsultasjonsdato,
					out registreringsdato,
					out vaksine,
					out vaksineKodeverk,
					out registrerendeHelseenhetId,
					out registrerendeHelseenhetTypeid,
					out registrerendeHelseenhetTypeidKodeverk,
					out erVaksinasjonSattPaStedet,
					out preparat,
					out preparatKodeverk,
					out batchnummer,
					out dokumentasjon,
					out dokumentasjonKodeverk );
			}
			else if( currentTarget is IVaksinasjonCollectionParent )
			{
				IVaksinasjonCollectionParent obj = GetTarget<IVaksinasjonCollectionParent>();

				// For a collection parent, false with reset values means one of two things: no
				// collection exists, or GetNext, given the parent's VaksinasjonCollectionEnum,
				// found no further item.
				if( obj.VaksinasjonCollection == null )
				{
					ResetVaksinasjon( 
						out hendelseAksjon,
						out konsultasjonsdato,
						out registreringsdato,
						out vaksine,
						out vaksineKodeverk,
						out registrerendeHelseenhetId,
						out registrerendeHelseenhetTypeid,
						out registrerendeHelseenhetTypeidKodeverk,
						out erVaksinasjonSattPaStedet,
						out preparat,
						out preparatKodeverk,
						out batchnummer,
						out dokumentasjon,
						out dokumentasjonKodeverk );

					return false;
				}

				IEnumerator enumerator = obj.VaksinasjonCollectionEnum;

				Vaksinasjon vaksinasjon = GetNext<Vaksinasjon>( 
					obj.VaksinasjonCollection,
					ref enumerator
					);

				if( vaksinasjon == null )
				{
					ResetVaksinasjon( 
						out hendelseAksjon,
						out konsultasjonsdato,
						out registreringsdato,
						out vaksine,
						out vaksineKodeverk,
						out registrerendeHelseenhetId,
						out registrerendeHelseenhetTypeid,
						out registrerendeHelseenhetTypeidKodeverk,
						out erVaksinasjonSattPaStedet,
						out preparat,
						out preparatKodeverk,
						out batchnummer,
						out dokumentasjon,
						out dokumentasjonKodeverk );

					return false;
				}

				SerializeVaksinasjon( 
					vaksinasjon,
					out hendelseAksjon,
					out konsultasjonsdato,
					out registreringsdato,
					out vaksine,
					out vaksineKodeverk,
					out registrerendeHelseenhetId,
					out registrerendeHelseenhetTypeid,
					out registrerendeHelseenhetTypeidKodeverk,
					out erVaksinasjonSattPaStedet,
					out preparat,
					out preparatKodeverk,
					out batchnummer,
					out dokumentasjon,
					out dokumentasjonKodeverk );
			}
			else
			{
				// Unsupported targets throw instead of returning false, so a false result means a
				// supported target had no event to give.
				throw( new InvalidTargetException( currentTarget.GetType(), typeof( IVaksinasjonSingleParent ), typeof( IVaksinasjonCollectionParent ) ) );
			}

			return true;
		}

		public bool GetVaksinasjon( 
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk,
			out bool erVaksinasjonSattPaStedet,
			out string preparat,
			out string preparatKodeverk,
			out string batchnummer,
			out string dokumentasjon,
			out string dokumentasjonKodeverk )
		{
			// Forwards unchanged to GetNextVaksinasjon, so it follows the same target rules and,
			// for a collection parent, steps through events the same way.
			return this.GetNextVaksinasjon( 
				out hendelseAksjon,
				out konsultasjonsdato,
				out registreringsdato,
				out vaksine,
				out vaksineKodeverk,
				out registrerendeHelseenhetId,
				out registrerendeHelseenhetTypeid,
				out registrerendeHelseenhetTypeidKodeverk,
				out erVaksinasjonSattPaStedet,
				out preparat,
				out preparatKodeverk,
				out batchnummer,
				out dokumentasjon,
				out dokumentasjonKodeverk );
		}

		#endregion HendelseBase - Vaksinasjon

		#region HendelseBase - ManglendeVaksinering

		public void AddManglendeVaksinering( 
			string hendelseAksjon,
			DateTime konsultasjonsdato,
			DateTime registreringsdato,
			string vaksine,
			string vaksineKodeverk,
			string registrerendeHelseenhetId,
			string registrerendeHelseenhetTypeid,
			string registrerendeHelseenhetTypeidKodeverk,
			string arsakTilManglendeVaksinering,
			string arsakTilManglendeVaksineringKodeverk,
			string varighet,
			string varighetKodeverk )
		{
			// Built like a Vaksinasjon, but the vaccine CV comes straight from GetCV, with no
			// display name argument and no upper-casing of the code. The reason and the duration
			// are also stored as CVs built from their code system and code.
			ManglendeVaksinering manglendeVaksinering = new ManglendeVaksinering();

			// As in AddVaksinasjon, the action name is parsed before anything else, so a bad name
			// throws before the event is attached anywhere.
			manglendeVaksinering.HendelseAksjon = (HendelseAksjon)Enum.Parse( typeof( HendelseAksjon ), hendelseAksjon );
			manglendeVaksinering.Konsultasjonsdato = konsultasjonsdato;
			manglendeVaksinering.Registreringsdato = registreringsdato;

			manglendeVaksinering.__Vaksine = this.GetCV( vaksineKodeverk, vaksine );

			manglendeVaksinering.__RegistrerendeHelseenhet = new Ident();
			manglendeVaksinering.__RegistrerendeHelseenhet.Id = registrerendeHelseenhetId;
			manglendeVaksinering.__RegistrerendeHelseenhet.TypeId = this.GetCV( registrerendeHelseenhetTypeidKodeverk, registrerendeHelseenhetTypeid );

			manglendeVaksinering.__ArsakTilManglendeVaksinering = this.GetCV( arsakTilManglendeVaksineringKodeverk, arsakTilManglendeVaksinering );
			manglendeVaksinering.__Varighet = this.GetCV( varighetKodeverk, varighet );

			// Placement follows the same rule as AddVaksinasjon: the single parent is checked
			// first and its value replaced, while a collection parent is appended to, with the
			// collection created on first use. On the collection interface, the collection itself
			// is the property named ManglendeVaksinering.
			object target = this.GetTarget();

			if( target == null )
			{
				throw( new Exception( "Target is NULL" ) );
			}
			else if( target is IManglendeVaksineringSingleParent )
			{
				IManglendeVaksineringSingleParent targetManglendeVaksineringSingle = this.GetTarget<IManglendeVaksineringSingleParent>();

				targetManglendeVaksineringSingle.ManglendeVaksinering = manglendeVaksinering;
			}
			else if( target is IManglendeVaksineringCollectionParent )
			{
				IManglendeVaksineringCollectionParent targetManglendeVaksineringCollection = this.GetTarget<IManglendeVaksineringCollectionParent>();

				if( targetManglendeVaksineringCollection.ManglendeVaksinering == null )
				{
					targetManglendeVaksineringCollection.ManglendeVaksinering = new ManglendeVaksineringCollection();
				}

				targetManglendeVaksineringCollection.ManglendeVaksinering.Add( manglendeVaksinering );
			}
			else
			{
				throw( new InvalidTargetException( target.GetType(), typeof( IManglendeVaksineringSingleParent ), typeof( IManglendeVaksineringCollectionParent ) ) );
			}
		}

		/// <summary>
		/// Empties all twelve ManglendeVaksinering out values: the shared fields through
		/// ResetHendelsesBase, then reason and duration with their code systems set to null.
		/// </summary>
		private static void ResetManglendeVaksinering( 
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk,
			out string arsakTilManglendeVaksinering,
			out string arsakTilManglendeVaksineringKodeverk,
			out string varighet,
			out string varighetKodeverk )
		{
			ResetHendelsesBase( 
				out hendelseAksjon,
				out konsultasjonsdato,
				out registreringsdato,
				out vaksine,
				out vaksineKodeverk,
				out registrerendeHelseenhetId,
				out registrerendeHelseenhetTypeid,
				out registrerendeHelseenhetTypeidKodeverk );

			arsakTilManglendeVaksinering = null;
			arsakTilManglendeVaksineringKodeverk = null;
			varighet = null;
			varighetKodeverk = null;
		}

		/// <summary>
		/// Fills the ManglendeVaksinering out values from one event. Shared fields come through
		/// SerializeHendelsesBase, then the reason and duration CVs, each split into code and code
		/// system.
		/// </summary>
		private static void SerializeManglendeVaksinering( 
			ManglendeVaksinering obj,
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk,
			out string arsakTilManglendeVaksinering,
			out string arsakTilManglendeVaksineringKodeverk,
			out string varighet,
			out string varighetKodeverk )
		{
			SerializeHendelsesBase( 
				obj,
				out hendelseAksjon,
				out konsultasjonsdato,
				out registreringsdato,
				out vaksine,
				out vaksineKodeverk,
				out registrerendeHelseenhetId,
				out registrerendeHelseenhetTypeid,
				out registrerendeHelseenhetTypeidKodeverk );

			GetCV(	obj.__ArsakTilManglendeVaksinering,
					out arsakTilManglendeVaksinering,
					out arsakTilManglendeVaksineringKodeverk );

			GetCV(	obj.__Varighet,
					out varighet,
					out varighetKodeverk );
		}

		/// <summary>
		/// Get next ManglendeVaksinering
		/// </summary>
		public bool GetNextManglendeVaksinering( 
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk,
			out string arsakTilManglendeVaksinering,
			out string arsakTilManglendeVaksineringKodeverk,
			out string varighet,
			out string varighetKodeverk )
		{
			// Same flow as GetNextVaksinasjon: a null target throws, the single parent is checked
			// before the collection parent, and each no-data case resets every out value and
			// returns false.
			object currentTarget = this.GetTarget();

			if( currentTarget == null )
			{
				throw( new Exception( "Current target is NULL" ) );
			}

			if( currentTarget is IManglendeVaksineringSingleParent )
			{
				IManglendeVaksineringSingleParent target = GetTarget<IManglendeVaksineringSingleParent>();

				ManglendeVaksinering manglendeVaksinering = target.ManglendeVaksinering;

				if( manglendeVaksinering == null )
				{
					ResetManglendeVaksinering( 
						out hendelseAksjon,
						out konsultasjonsdato,
						out registreringsdato,
						out vaksine,
						out vaksineKodeverk,
						out registrerendeHelseenhetId,
						out registrerendeHelseenhetTypeid,
						out registrerendeHelseenhetTypeidKodeverk,
						out arsakTilManglendeVaksinering,
						out arsakTilManglendeVaksineringKodeverk,
						out varighet,
						out varighetKodeverk );

					return false;
				}

				SerializeManglendeVaksinering( 
					manglendeVaksinering,
					out hendelseAksjon,
					out konsultasjonsdato,
					out registreringsdato,
					out vaksine,
					out vaksineKodeverk,
					out registrerendeHelseenhetId,
					out registrerendeHelseenhetTypeid,
					out registrerendeHelseenhetTypeidKodeverk,
					out arsakTilManglendeVaksinering,
					out arsakTilManglendeVaksineringKodeverk,
					out varighet,
					out varighetKodeverk );
			}
			else if( currentTarget is IManglendeVaksineringCollectionParent )
			{
				IManglendeVaksineringCollectionParent target = GetTarget<IManglendeVaksineringCollectionParent>();

				if( target.ManglendeVaksinering == null )
				{
					ResetManglendeVaksinering( 
						out hendelseAksjon,
						out konsultasjonsdato,
						out registreringsdato,
						out vaksine,
						out vaksineKodeverk,
						out registrerendeHelseenhetId,
						out registrerendeHelseenhetTypeid,
						out registrerendeHelseenhetTypeidKodeverk,
						out arsakTilManglendeVaksinering,
						out arsakTilManglendeVaksineringKodeverk,
						out varighet,
						out varighetKodeverk );

					return false;
				}

				// The collection is stepped with the parent's
				// ManglendeVaksineringFieldCollectionEnum, and a null from GetNext ends the
				// sequence.
				IEnumerator enumerator = target.ManglendeVaksineringFieldCollectionEnum;

				ManglendeVaksinering manglendeVaksinering = GetNext<ManglendeVaksinering>( 
					target.ManglendeVaksinering,
					ref enumerator
					);

				if( manglendeVaksinering == null )
				{
					ResetManglendeVaksinering( 
						out hendelseAksjon,
						out konsultasjonsdato,
						out registreringsdato,
						out vaksine,
						out vaksineKodeverk,
						out registrerendeHelseenhetId,
						out registrerendeHelseenhetTypeid,
						out registrerendeHelseenhetTypeidKodeverk,
						out arsakTilManglendeVaksinering,
						out arsakTilManglendeVaksineringKodeverk,
						out varighet,
						out varighetKodeverk );

					return false;
				}

				SerializeManglendeVaksinering( 
					manglendeVaksinering,
					out hendelseAksjon,
					out konsultasjonsdato,
					out registreringsdato,
					out vaksine,
					out vaksineKodeverk,
					out registrerendeHelseenhetId,
					out registrerendeHelseenhetTypeid,
					out registrerendeHelseenhetTypeidKodeverk,
					out arsakTilManglendeVaksinering,
					out arsakTilManglendeVaksineringKodeverk,
					out varighet,
					out varighetKodeverk );
			}
			else
			{
				// Any other target type throws, naming the two accepted interfaces, so false is
				// returned only by a supported target that has nothing to give.
				throw( new InvalidTargetException( currentTarget.GetType(), typeof( IManglendeVaksineringSingleParent ), typeof( IManglendeVaksineringCollectionParent ) ) );
			}

			return true;
		}

		public bool GetManglendeVaksinering( 
			out string hendelseAksjon,
			out DateTime konsultasjonsdato,
			out DateTime registreringsdato,
			out string vaksine,
			out string vaksineKodeverk,
			out string registrerendeHelseenhetId,
			out string registrerendeHelseenhetTypeid,
			out string registrerendeHelseenhetTypeidKodeverk,
			out string arsakTilManglendeVaksinering,
			out string arsakTilManglendeVaksineringKodeverk,
			out string varighet,
			out string varighetKodeverk )
		{
			// Forwards unchanged to GetNextManglendeVaksinering, with the same target rules and
			// return values.
			return this.GetNextManglendeVaksinering( 
				out hendelseAksjon,
				out konsultasjonsdato,
				out registreringsdato,
				out vaksine,
				out vaksineKodeverk,
				out registrerendeHelseenhetId,
				out registrerendeHelseenhetTypeid,
				out registrerendeHelseenhetTypeidKodeverk,
				out arsakTilManglendeVaksinering,
				out arsakTilManglendeVaksineringKodeverk,
				out varighet,
				out varighetKodeverk );
		}

		#endregion HendelseBase - ManglendeVaksinering
	}
}
