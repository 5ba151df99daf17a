/*
 * Builds one shared lookup of code lists read from XML files embedded in the assembly. On first
 * access to Instance, the constructor picks each manifest resource whose name starts with the
 * code-list prefix, and LoadMessageCode deserializes it into an annotation and files its codes
 * under the file's full OID. GetCV and GetCS then turn a KithCode or an OID plus a code value into
 * a CV holding value, display text and OID, or into a CS holding value and display text only.
 * GetFullOID lets short numbers and full OIDs be used as the same keys. All lookups only read the
 * tables filled during construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes
{
  /// <summary>
  /// Sealed with a private constructor, so Instance is the only way to reach the code tables.
  /// </summary>
  public sealed class MessageCode
  {
    #region CodeDefinition
    /// <summary>
    /// Each member's numeric value becomes the last arc of an OID under the fixed prefix, e.g.
    /// code_1101_JaNei gives 2.16.578.1.12.4.1.1.1101. Lookups on a member fail unless an embedded
    /// file declared that OID.
    /// </summary>
    public enum KithCode
    {
      code_1101_JaNei = 1101,
      code_1103_JaNeiUkjent = 1103,
      code_1203_ForholdsOperatorer = 1203,
      code_1204_Komprimeringsalgoritme= 1204,
      code_3101_Kjonn = 3101,
      code_3105_Bosituasjon_barn_og_ungdom = 3105,
      code_3109_Samtykke = 3109,
      code_3303_Spraak = 3303,
      code_3401_Adressetype = 3401,
      code_3402_Kommunenummer = 3402,
      code_4702_Dokumenttilknytning = 4702,
      code_7110_Icd10 = 7110,
      code_7160_Icpc = 7160,
      code_7170_Icpc2 = 7170,
      code_7210_NCSP = 7210,
      code_7300_UtskrevetTil = 7300,
      code_7301_Rolle_til_helsetjenesteenhet = 7301,
      code_7302_InternHastegrad = 7302,
      code_7303_Svarrapporteringsprioritet = 7303,
      code_7304_Meldingsbekreftelse = 7304,
      code_7306_StatusForRapportS1 = 7306,
      code_7307_StatusForMedisinering = 7307,
      code_7309_tjenestetype = 7309,
      code_7315_MeldingstypeS1 = 7315,
      code_7317_Pasientrelasjon = 7317,
      code_7318_Rolle_til_tjensteyter = 7318,
      code_7319_Pasientrelasjon = 7319,
      code_7320_RolleTilTjenesteyter = 7320,
      code_7321_TemaForNotat = 7321,
      /// <summary>
      /// Lookups use the value 7322, not the number in the member name, so this member reads the
      /// list stored under 2.16.578.1.12.4.1.1.7322.
      /// </summary>
      code_7426_HelsepersonellregisteretsKlassifikasjonAvSpesialiteter = 7322,
      code_8112_RolleTilMottaker = 8112,
      code_8113_Prosesstatus = 8113,
      code_8114_TypeDokumentreferanse = 8114,
      code_8115_OnsketSvarprioritet = 8115,
      code_8116_IdTypeForPersoner = 8116,
      code_8117_AvvikVedMottakAvElektroniskMelding = 8117,
      code_8121_Aksjonskode = 8121,
      code_8122_KodeTrekkAlternativ = 8122,
      code_8123_KodeTrekktype = 8123,
      code_8151_Hjelpemidler = 8151,
      code_8202_TypeLaboratoriemelding = 8202,
      code_8221_FeilmeldingerForApplikasjonskvittering = 8221,
      code_8230_StatusTilAktivitetEllerTjeneste = 8230,
      code_8231_typeTekstsvar = 8231,
      code_8233_KliniskOpplysning = 8233,
      code_8235_Kommunikasjonsmetode = 8235,
      code_8237_Location = 8237,
      code_8240_Kontakttype = 8240,
      code_8241_TypeIdentifikasjonAvPersonIHelsevesenet = 8241,
      code_8242_SubLocation = 8242,
      code_8244_AvviksmarkorISvarrapporteringAvMedisinskeTtjenester = 8244,
      code_8246_Refusjonsgrunnlag = 8246,
      code_8247_BehovForledsagelse = 8247,
      code_8248_FormaalMedTjenesten = 8248,
      code_8249_Transportansvarlig = 8249,
      code_8250_MottagerAvYttTjeneste = 8250,
      code_8251_RolleTilLokalitet = 8251,
      code_8252_RaadGittTil = 8252,
      code_8254_TypeRelasjon = 8254,
      code_8258_StatusForMottakAvMelding = 8258,
      code_8263_MeldingstyperHenvisning = 8263,
      code_8264_TjenestekoderForTimereservasjon = 8264,
      code_8267_Meldingstype = 8267,
      code_8268_TypeIdentifikasjon = 8268,
      code_8279_MeldingensFunksjon = 8279,
      code_8304_InternHastegrad = 8304,
      code_8311_TypeTekstsvarS1 = 8311,
      code_8323_StatusPaaMelding = 8323,
      code_8325_TidspunktPaaDagen = 8325,
      code_8327_OffisiellPersonidentifikasjon = 8327,
      code_8329_Dokumenttype = 8329,
      code_8330_Adressat = 8330,
      code_8331_TypeUspesifisertForesporsel = 8331,
      code_8403_BarnevernetsRolle = 8403,
      code_8417_Hjemmespraak = 8417,
      code_8422_Omsorgsrolle = 8422,
      code_8423_EtniskTilhorighet = 8423,
      code_8426_Debitor = 8426,
      code_8432_Kontakttype = 8432,
      code_8434_StedForAktivitet = 8434,
      code_8447_HenvisningsgrunnBarne = 8447,
      code_8448_BarnetsMiljo = 8448,
      code_8451_Fagomraade = 8451,
      code_8455_Henvisningstype = 8455,
      code_8626_Fagomraade = 8626,
      /// <summary>
      /// Likewise resolves by its value to 2.16.578.1.12.4.1.1.8627.
      /// </summary>
      code_8655_Helsehjelpsomraade = 8627,
      code_8724_JuridiskSivilstatus = 8724,
      code_9026_Bruksomraade = 9026,
      code_9032_TypePersonidentifikasjon = 9032,
      code_9033_Slektskap = 9033,
      code_9034_HelsepersonsRollerIForholdTilPasient = 9034,
      code_9040_HelsevirksomhetType = 9040,
      code_9043_Landkoder = 9043,
      code_9050_Omsorgsfunksjon = 9050,
      code_9051_IdTyperForOrganisatoriskeEnheter = 9051,
      code_9057_RollerRelatertTilProduksjonAvNotat = 9057,
      code_9060_KategoriHelsepersonell = 9060,
      code_9061_TypeTelekommunikasjon = 9061,
      code_9065_TypeForesporselVedrEPJOverforing = 9065,
      code_9066_KategoriIJournalInformasjon = 9066,
      code_9067_HastegradForASvarePaForesporsel = 9067,
      code_9068_FormalMedForesporselOmInformasjonFraEPJ = 9068,
      code_9069_SvarkategoriOverforingAvEPJInformasjon = 9069,
      code_9075_Administreringsmaate = 9075,
      code_9076_Legemiddeltype = 9076,
      code_9078_Legemiddelform = 9078,
      code_9081_Tidsenhet = 9081,
      code_9082_Ukedag = 9082,
      code_9083_AdministrasjonsstatusForskrevetLegemiddel = 9083,
      code_9085_Maaleenhet = 9085,
      code_9090_Benevning_for_legemidlers_styrke = 9090,
      code_9101_Legemiddel_bruksomraade = 9101,
      code_9103_Multidose = 9103,
      code_9104_Status_til_forskrivning = 9104,
      code_9111_iPLOSFunksjonsvariabel = 9111,
      code_9121_Hendelseskode = 9121,
      code_9131_TypeHendelse = 9131,
      code_9132_OppgaverVedLegemiddeladministrering = 9132,
      code_9135_LegemiddelUtleveringsform = 9135,
      code_9136_SarskilteTiltak = 9136,
      code_9137_TypeInnholdKonsultasjonsmelding = 9137,
      code_9151_iPLOSTjenestetype = 9151,
      code_9152_StandardiserteSporsmalVedrorendePasientsamhandling = 9152,
      code_9154_TypeOpplysningVedPasientsamhandling_FraSykehus = 9154,
      code_9160_Blodtype = 9160,
      code_9161_Rhesusgruppe = 9161,
      code_9501_Vaksinetyper = 9501,
      code_9502_TypeInformasjon = 9502,
      code_9513_Foreldreansvar = 9513,
      code_9551_ArsakTilManglendeVaksinering = 9551,
      code_9552_Varighet = 9552,
      code_9554_Preparat = 9554,
      code_9555_Vaksinasjondokumentasjon = 9555
    }

    #endregion
    
    // components for storing OIDs
    private const string _oidPrefix = "2.16.578.1.12.4.1.1.";


    /// <summary>
    /// Singleton instance
    /// </summary>
    private static MessageCode _instance;
    /// <summary>
    /// The outer key is the full OID. The inner key is a trimmed, upper-cased code value, and the
    /// inner value is its display text, as built by annotation.GetCodes.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, string>> _codes = new Dictionary<string, Dictionary<string, string>>();

    /// <summary>
    /// Use this lock instance when creating the Singleton. Don't use the object created.
    /// </summary>
    private static readonly object _lockObject = new object();

    /// <summary>
    /// Mesage code singleton class contstructor
    /// </summary>
    private MessageCode()
    {
      // Hent liste over embedded files og last de som inneholder kodeverk
      Assembly assembly = Assembly.GetExecutingAssembly();
      // Only resources whose names carry the prefix below are loaded; other embedded resources are
      // skipped.
      string[] streams = assembly.GetManifestResourceNames();
      foreach (string stream in streams)
      {
        if (stream.StartsWith("Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageCodes.KithCodes"))
        {
          // A bad or duplicate file throws out of the constructor, so Instance fails. Since
          // _instance is still null, the next access tries the whole load again.
          LoadMessageCode(stream);
        }
      }
    }

    public static MessageCode Instance
    {
      get
      {
        // The unlocked first check keeps reads free of locking once the instance exists.
        if (_instance == null)
        {
          lock (_lockObject)
          {
            // The second check inside the lock stops a thread that waited on the lock from
            // building a second instance.
            if (_instance == null)
            {
              MessageCode newSingleton = new MessageCode();
              // The barrier makes the filled tables visible to other threads before they can see
              // the non-null reference, which they test without a lock.
              System.Threading.Thread.MemoryBarrier();
              _instance = newSingleton;
            }
          }
        }
        return _instance;
      }
    }


    private void LoadMessageCode(string name)
    {
      Assembly assembly = Assembly.GetExecutingAssembly();
      Stream file = assembly.GetManifestResourceStream(name);
      XmlTextReader textReader = new XmlTextReader(file);
      // The root type annotation maps the file's XML, and its code entries become the dictionary
      // built in GetCodes.
      XmlSerializer xmlSerializer = new XmlSerializer(typeof(annotation));

      annotation result;
      try
      {
        // Malformed XML, or XML that does not fit annotation, fails here and is rethrown with the
        // resource name attached.
        result = (annotation) xmlSerializer.Deserialize(textReader);
      }
      catch (Exception e)
      {
        throw new InvalidKodeverkFileException(name, e);
      }

      // A file with no codingScheme carrying an OID is rejected, since its codes would have no
      // key.
      string OID = result.GetOID();
      if (OID == null)
      {
        throw new InvalidKodeverkFileException(name);
      }

      // GetCodes returns null only when the file has no appinfo element. An appinfo with no usable
      // codes gives an empty dictionary, which is accepted.
      Dictionary<string, string> codes = result.GetCodes();
      if (codes == null)
      {
        throw new InvalidKodeverkFileException(name);
      }

      // A file may declare a short or a full OID and both end in the full form, so a file
      // declaring 1101 and one declaring 2.16.578.1.12.4.1.1.1101 collide.
      string fullOID = GetFullOID(OID);
      // Lists with the same OID are not merged or replaced; the second one throws
      // OIDAlreadyExistException.
      if (_codes.ContainsKey(fullOID))
      {
        throw new OIDAlreadyExistException(fullOID);
      }

      _codes.Add(fullOID, codes);
    }

    /// <summary>
    /// Gets a CS element from the given kithCode and V
    /// </summary>
    /// <param name="code"></param>
    /// <param name="V"></param>
    /// <returns>null if the V is not found</returns>
    public CS GetCS(KithCode code, string V)
    {
      // Uses the throwing lookup, so an unknown OID or code throws and null comes back only for a
      // null V.
      CV cv = GetCV(code, V);
      if (cv == null)
      {
        return null;
      }
      
      // The copy keeps V and DN but not the OID held in S.
      CS cs = new CS();
      cs.__V = cv.__V;
      cs.__DN = cv.__DN;
      return cs;
    }

    /// <summary>
    /// Gets a cs element with mathincg value V in any of the defined CodeValue:s, given in the parameter
    /// </summary>
    /// <param name="V"></param>
    /// <param name="kithCodes"></param>
    /// <returns></returns>
    public CS GetCS(string V, KithCode[] kithCodes)
    {
      // Null comes back only for a null V; if no listed code list holds V, GetCV throws.
      CV cv = GetCV(V, kithCodes);
      if (cv == null)
      {
        return null;
      }

      CS cs = new CS();
      cs.__V = cv.__V;
      cs.__DN = cv.__DN;
      return cs;
    }

    public CV GetCV(KithCode code, string V)
    {
      // A strict lookup in one list: the enum's numeric value becomes a short OID, and any miss
      // throws.
      return GetCV(((int) code).ToString(), V, true);
    }

    public CV GetCV(string V, KithCode[] kithCodes)
    {
      if (V == null)
      {
        return null;
      }

      // Lists are tried in array order and the first one holding V wins, so order matters when a
      // value appears in several lists.
      foreach (KithCode kithCode in kithCodes)
      {
        // Uses the non-throwing lookup, so a miss in one list, including an OID with no loaded
        // file, moves on to the next list.
        CV cv = GetCV(((int)kithCode).ToString(), V, false);
        if (cv != null)
        {
          return cv;
        }
      }

      // Reached only when no list matched. An empty array also ends here, with an empty OID list
      // in the message.
      List<string> fullOids = new List<string>();
      foreach (KithCode kithCode in kithCodes)
      {
        fullOids.Add( GetFullOID(((int)kithCode).ToString()));
      }
      // The message joins every full OID tried with the value as passed, before upper-casing, e.g.
      // "Unknown OID [2.16.578.1.12.4.1.1.1101, 2.16.578.1.12.4.1.1.1103] (code value [x])".
      throw new UnknownOIDException(
        String.Format("Unknown OID [{0}] (code value [{1}])",
        String.Join(", ", fullOids.ToArray()),
        V)
        );

    }


    /// <summary>
    /// Checks if the OID and code has a code. Throws UnknownOIDException if unknown OID or Codes
    /// </summary>
    /// <param name="oid"></param>
    /// <param name="V">V of the code (case insensitive)</param>
    /// <param name="throwIfNotFound"></param>
    /// <returns></returns>
    public CV GetCV(string oid, string V, bool throwIfNotFound)
    {
      // A null value returns null even when throwIfNotFound is true.
      if (V == null)
      {
        return null;
      }

      // Accepts short or full OIDs, so "7110" and "2.16.578.1.12.4.1.1.7110" find the same list.
      oid = GetFullOID(oid);
      // Keys were stored upper-cased, so "j" matches "J". ToUpper uses the current culture, and
      // the value is not trimmed here although stored keys were.
      V = V.ToUpper();

      CV cv = new CV();

      // A missing OID is reported as an unknown OID, while a known OID that lacks the value is
      // reported as an unknown code.
      if (!_codes.ContainsKey(oid))
      {
        if (throwIfNotFound)
        {
          throw new UnknownOIDException(oid, V);
        }
        return null;
      }

      Dictionary<string, string> codes = _codes[oid];

      if (!codes.ContainsKey(V))
      {
        if (throwIfNotFound)
        {
          throw new UnknownCodeException(oid, V);
        }
        return null;
      }

      // The returned V is the upper-cased form, not the caller's spelling.
      cv.__V = V;
      cv.__DN = codes[V];
      cv.__S = oid;

      return cv;
    }


    /// <summary>
    /// Gets all the codes for the given OID
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    public Dictionary<string, string> GetCodes(KithCode code)
    {
      // Uses the same short-to-full conversion as the lookups; the exception gets an empty code
      // value because no value is involved.
      string oid = GetFullOID(((int)code).ToString());
      if (!_codes.ContainsKey(oid))
      {
        throw new UnknownOIDException(oid, "");
      }
      // Returns the stored dictionary itself, so any change a caller makes to it changes what
      // later lookups on this OID see.
      return _codes[oid];
    }

    public static string GetFullOID(string oid)
    {
      // Null is rejected outright instead of being prefixed.
      if (oid == null)
      {
        throw new ArgumentNullException("oid", "oid was null");
      }

      // Any dot marks the input as already full, so "1.2.3" comes back unchanged and is not
      // checked against the prefix.
      if (oid.Contains("."))
      {
        return oid;
      }

      // A short form gets the fixed prefix, e.g. "9043" becomes "2.16.578.1.12.4.1.1.9043".
      return _oidPrefix + oid;
    }
    }
}
