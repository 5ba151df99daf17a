/*
 * Maps country and territory names to two-letter codes that match the ISO 3166-1 alpha-2 list, in
 * two parallel forms: a string constant holding the code, and a static CountryCode field built
 * from that constant. The constants are compile-time values, so they can appear in switch labels,
 * attribute arguments and optional parameter defaults, where a CountryCode object cannot. Each
 * field's initializer reads the constant with the same name plus the Str suffix, so the two lists
 * stay paired by name. Both lists are ordered by code, from "AD" to "ZW", not by name.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects {
    /// <summary>
    /// Being static, the class has no instances; the runtime runs all the CountryCode initializers
    /// below together, in textual order, no later than the first read of any of these fields.
    /// Reading only a Str constant does not start that work, because the compiler copies the
    /// constant's value into the calling code. If the CountryCode constructor threw for any one
    /// code, the whole type initializer would fail and every later access to any field here would
    /// raise TypeInitializationException.
    /// </summary>
    public static class CountryCodes {
        /// <summary>
        /// AndorraStr is declared far below, yet using it here is valid: a const has no runtime
        /// initialization step, so its value "AD" is substituted at compile time and the
        /// textual-order rule for static field initializers does not apply. Were these constants
        /// turned into static readonly strings, each would still be null when the fields above them
        /// run, and every CountryCode here would be built from null.
        /// </summary>
        public static CountryCode Andorra = new CountryCode(AndorraStr);
        public static CountryCode UnitedArabEmirates = new CountryCode(UnitedArabEmiratesStr);
        /// <summary>
        /// Codes do not always start with the name's first letter, and position follows the code:
        /// UnitedArabEmirates ("AE") sits between Andorra ("AD") and Afghanistan ("AF") because the
        /// list is sorted by code rather than by name.
        /// </summary>
        public static CountryCode Afghanistan = new CountryCode(AfghanistanStr);
        public static CountryCode AntiguaAndBarbuda = new CountryCode(AntiguaAndBarbudaStr);
        public static CountryCode Anguilla = new CountryCode(AnguillaStr);
        public static CountryCode Albania = new CountryCode(AlbaniaStr);
        public static CountryCode Armenia = new CountryCode(ArmeniaStr);
        public static CountryCode Angola = new CountryCode(AngolaStr);
        /// <summary>
        /// Entries are not limited to sovereign states: Antarctica ("AQ"), AmericanSamoa ("AS") and
        /// Aruba ("AW") are built the same way as any country, so callers that need only states
        /// must filter for themselves.
        /// </summary>
        public static CountryCode Antarctica = new CountryCode(AntarcticaStr);
        public static CountryCode Argentina = new CountryCode(ArgentinaStr);
        /// <summary>
        /// AmericanSamoa is "AS" while Samoa, near the end, is "WS"; matching fields by a name
        /// fragment such as "Samoa" would hit both, so compare code strings instead.
        /// </summary>
        public static CountryCode AmericanSamoa = new CountryCode(AmericanSamoaStr);
        public static CountryCode Austria = new CountryCode(AustriaStr);
        public static CountryCode Australia = new CountryCode(AustraliaStr);
        public static CountryCode Aruba = new CountryCode(ArubaStr);
        /// <summary>
        /// AalandIslands ("AX") sorts after Aruba ("AW") for the same reason: a field's place here
        /// reflects its code, so scanning by name to find an entry will not work.
        /// </summary>
        public static CountryCode AalandIslands = new CountryCode(AalandIslandsStr);
        public static CountryCode Azerbaijan = new CountryCode(AzerbaijanStr);
        /// <summary>
        /// The "B" block starts here with BosniaAndHerzegovina ("BA") and runs to Belize ("BZ");
        /// codes within a block skip letters, for example "BJ" is followed by "BL".
        /// </summary>
        public static CountryCode BosniaAndHerzegovina = new CountryCode(BosniaAndHerzegovinaStr);
        public static CountryCode Barbados = new CountryCode(BarbadosStr);
        public static CountryCode Bangladesh = new CountryCode(BangladeshStr);
        public static CountryCode Belgium = new CountryCode(BelgiumStr);
        public static CountryCode BurkinaFaso = new CountryCode(BurkinaFasoStr);
        public static CountryCode Bulgaria = new CountryCode(BulgariaStr);
        public static CountryCode Bahrain = new CountryCode(BahrainStr);
        public static CountryCode Burundi = new CountryCode(BurundiStr);
        public static CountryCode Benin = new CountryCode(BeninStr);
        /// <summary>
        /// Entries whose names begin with Saint are spread across the list by their codes:
        /// SaintBarthelemy "BL", SaintKittsAndNevis "KN", SaintLucia "LC", SaintMartinFrenchPart
        /// "MF", SaintPierreAndMiquelon "PM", SaintHelenaAscensionAndTristanDaCunha "SH",
        /// SaintVincentAndTheGrenadines "VC".
        /// </summary>
        public static CountryCode SaintBarthelemy = new CountryCode(SaintBarthelemyStr);
        public static CountryCode Bermuda = new CountryCode(BermudaStr);
        public static CountryCode BruneiDarussalam = new CountryCode(BruneiDarussalamStr);
        /// <summary>
        /// The wrapped initializer is layout only; it follows the same pattern as the one-line
        /// fields and yields "BO".
        /// </summary>
        public static CountryCode BoliviaPlurinationalStateOf = new CountryCode(
            BoliviaPlurinationalStateOfStr);

        /// <summary>
        /// BonaireSintEustatiusAndSaba is "BQ", directly after Bolivia's "BO"; the codes are not
        /// consecutive letter pairs, so no code can be computed by stepping from a neighbour.
        /// </summary>
        public static CountryCode BonaireSintEustatiusAndSaba = new CountryCode(
            BonaireSintEustatiusAndSabaStr);

        public static CountryCode Brazil = new CountryCode(BrazilStr);
        public static CountryCode Bahamas = new CountryCode(BahamasStr);
        public static CountryCode Bhutan = new CountryCode(BhutanStr);
        public static CountryCode BouvetIsland = new CountryCode(BouvetIslandStr);
        public static CountryCode Botswana = new CountryCode(BotswanaStr);
        public static CountryCode Belarus = new CountryCode(BelarusStr);
        public static CountryCode Belize = new CountryCode(BelizeStr);
        /// <summary>
        /// The "C" block begins with Canada ("CA"), but several C-named entries lie elsewhere, such
        /// as Croatia "HR", Cambodia "KH", Comoros "KM" and CaymanIslands "KY", while Switzerland
        /// lies inside this block as "CH".
        /// </summary>
        public static CountryCode Canada = new CountryCode(CanadaStr);
        public static CountryCode CocosKeelingIslands = new CountryCode(CocosKeelingIslandsStr);
        /// <summary>
        /// Two similarly named entries differ by code: CongoTheDemocraticRepublic is "CD" and
        /// Congo, a few lines below, is "CG"; choosing between them by name text alone is
        /// error-prone.
        /// </summary>
        public static CountryCode CongoTheDemocraticRepublic = new CountryCode(
            CongoTheDemocraticRepublicStr);

        public static CountryCode CentralAfricanRepublic = new CountryCode(
            CentralAfricanRepublicStr);

        public static CountryCode Congo = new CountryCode(CongoStr);
        public static CountryCode Switzerland = new CountryCode(SwitzerlandStr);
        /// <summary>
        /// CoteDIvoire resolves to "CI" and CookIslands to "CK"; the apostrophe-free field name is
        /// the only name form defined here.
        /// </summary>
        public static CountryCode CoteDIvoire = new CountryCode(CoteDIvoireStr);
        public static CountryCode CookIslands = new CountryCode(CookIslandsStr);
        public static CountryCode Chile = new CountryCode(ChileStr);
        public static CountryCode Cameroon = new CountryCode(CameroonStr);
        public static CountryCode China = new CountryCode(ChinaStr);
        public static CountryCode Colombia = new CountryCode(ColombiaStr);
        public static CountryCode CostaRica = new CountryCode(CostaRicaStr);
        public static CountryCode Cuba = new CountryCode(CubaStr);
        /// <summary>
        /// CapeVerde ("CV") and Curacao ("CW") are adjacent codes for unrelated places; the pairing
        /// of field and code is by the matching Str constant only.
        /// </summary>
        public static CountryCode CapeVerde = new CountryCode(CapeVerdeStr);
        public static CountryCode Curacao = new CountryCode(CuracaoStr);
        public static CountryCode ChristmasIsland = new CountryCode(ChristmasIslandStr);
        public static CountryCode Cyprus = new CountryCode(CyprusStr);
        public static CountryCode CzechRepublic = new CountryCode(CzechRepublicStr);
        /// <summary>
        /// Germany is "DE", not anything starting with "G"; a caller building a code from a country
        /// name's first letters would get this wrong, which is why the constants exist.
        /// </summary>
        public static CountryCode Germany = new CountryCode(GermanyStr);
        public static CountryCode Djibouti = new CountryCode(DjiboutiStr);
        public static CountryCode Denmark = new CountryCode(DenmarkStr);
        /// <summary>
        /// Dominica is "DM" and DominicanRepublic is "DO"; the names share a prefix but the codes
        /// do not.
        /// </summary>
        public static CountryCode Dominica = new CountryCode(DominicaStr);
        public static CountryCode DominicanRepublic = new CountryCode(DominicanRepublicStr);
        /// <summary>
        /// Algeria is "DZ" and so sits at the end of the "D" block, after DominicanRepublic, not
        /// among the "A" entries.
        /// </summary>
        public static CountryCode Algeria = new CountryCode(AlgeriaStr);
        public static CountryCode Ecuador = new CountryCode(EcuadorStr);
        public static CountryCode Estonia = new CountryCode(EstoniaStr);
        public static CountryCode Egypt = new CountryCode(EgyptStr);
        public static CountryCode WesternSahara = new CountryCode(WesternSaharaStr);
        public static CountryCode Eritrea = new CountryCode(EritreaStr);
        /// <summary>
        /// Spain resolves to "ES", while Estonia above is "EE"; both sit in the "E" block by code
        /// even though only one name starts with E.
        /// </summary>
        public static CountryCode Spain = new CountryCode(SpainStr);
        public static CountryCode Ethiopia = new CountryCode(EthiopiaStr);
        public static CountryCode Finland = new CountryCode(FinlandStr);
        public static CountryCode Fiji = new CountryCode(FijiStr);
        public static CountryCode FalklandIslands = new CountryCode(FalklandIslandsStr);
        /// <summary>
        /// MicronesiaFederatedStates is "FM", placing it among the F entries between
        /// FalklandIslands ("FK") and FaroeIslands ("FO").
        /// </summary>
        public static CountryCode MicronesiaFederatedStates = new CountryCode(
            MicronesiaFederatedStatesStr);

        public static CountryCode FaroeIslands = new CountryCode(FaroeIslandsStr);
        public static CountryCode France = new CountryCode(FranceStr);
        public static CountryCode Gabon = new CountryCode(GabonStr);
        /// <summary>
        /// UnitedKingdom is "GB"; no entry here uses "UK", so any input carrying "UK" will match
        /// none of the constants.
        /// </summary>
        public static CountryCode UnitedKingdom = new CountryCode(UnitedKingdomStr);
        public static CountryCode Grenada = new CountryCode(GrenadaStr);
        public static CountryCode Georgia = new CountryCode(GeorgiaStr);
        /// <summary>
        /// FrenchGuiana ("GF"), FrenchPolynesia ("PF") and FrenchSouthernTerritories ("TF") are
        /// separate entries with separate codes, not one group.
        /// </summary>
        public static CountryCode FrenchGuiana = new CountryCode(FrenchGuianaStr);
        public static CountryCode Guernsey = new CountryCode(GuernseyStr);
        public static CountryCode Ghana = new CountryCode(GhanaStr);
        public static CountryCode Gibraltar = new CountryCode(GibraltarStr);
        public static CountryCode Greenland = new CountryCode(GreenlandStr);
        public static CountryCode Gambia = new CountryCode(GambiaStr);
        /// <summary>
        /// Guinea ("GN"), EquatorialGuinea ("GQ"), GuineaBissau ("GW") and PapuaNewGuinea ("PG")
        /// are four distinct codes; none is derived from another.
        /// </summary>
        public static CountryCode Guinea = new CountryCode(GuineaStr);
        public static CountryCode Guadeloupe = new CountryCode(GuadeloupeStr);
        public static CountryCode EquatorialGuinea = new CountryCode(EquatorialGuineaStr);
        public static CountryCode Greece = new CountryCode(GreeceStr);
        /// <summary>
        /// The long name is wrapped only for width; it yields "GS".
        /// </summary>
        public static CountryCode SouthGeorgiaAndTheSouthSandwichIslands = 
            new CountryCode(SouthGeorgiaAndTheSouthSandwichIslandsStr);

        public static CountryCode Guatemala = new CountryCode(GuatemalaStr);
        public static CountryCode Guam = new CountryCode(GuamStr);
        public static CountryCode GuineaBissau = new CountryCode(GuineaBissauStr);
        public static CountryCode Guyana = new CountryCode(GuyanaStr);
        /// <summary>
        /// HongKong ("HK"), Macao ("MO") and TaiwanProvinceOfChina ("TW") each have their own code
        /// and field, separate from China ("CN").
        /// </summary>
        public static CountryCode HongKong = new CountryCode(HongKongStr);

        public static CountryCode HeardIslandAndMcDonaldIslands = new CountryCode(
            HeardIslandAndMcDonaldIslandsStr);

        public static CountryCode Honduras = new CountryCode(HondurasStr);
        /// <summary>
        /// Croatia is "HR" and therefore sits in the "H" block between Honduras ("HN") and Haiti
        /// ("HT").
        /// </summary>
        public static CountryCode Croatia = new CountryCode(CroatiaStr);
        public static CountryCode Haiti = new CountryCode(HaitiStr);
        public static CountryCode Hungary = new CountryCode(HungaryStr);
        public static CountryCode Indonesia = new CountryCode(IndonesiaStr);
        public static CountryCode Ireland = new CountryCode(IrelandStr);
        public static CountryCode Israel = new CountryCode(IsraelStr);
        /// <summary>
        /// IsleofMan ("IM"), Jersey ("JE") and Guernsey ("GG") are independent entries, and none of
        /// them is grouped under UnitedKingdom ("GB").
        /// </summary>
        public static CountryCode IsleofMan = new CountryCode(IsleofManStr);
        public static CountryCode India = new CountryCode(IndiaStr);
        public static CountryCode BritishIndianOceanTerritory = new CountryCode(
            BritishIndianOceanTerritoryStr);

        public static CountryCode Iraq = new CountryCode(IraqStr);
        public static CountryCode IranIslamicRepublicOf = new CountryCode(IranIslamicRepublicOfStr);
        public static CountryCode Iceland = new CountryCode(IcelandStr);
        public static CountryCode Italy = new CountryCode(ItalyStr);
        public static CountryCode Jersey = new CountryCode(JerseyStr);
        public static CountryCode Jamaica = new CountryCode(JamaicaStr);
        public static CountryCode Jordan = new CountryCode(JordanStr);
        public static CountryCode Japan = new CountryCode(JapanStr);
        public static CountryCode Kenya = new CountryCode(KenyaStr);
        public static CountryCode Kyrgyzstan = new CountryCode(KyrgyzstanStr);
        /// <summary>
        /// Cambodia ("KH"), Comoros ("KM") and CaymanIslands ("KY") fall in the "K" block by code
        /// although their names start with C.
        /// </summary>
        public static CountryCode Cambodia = new CountryCode(CambodiaStr);
        public static CountryCode Kiribati = new CountryCode(KiribatiStr);
        public static CountryCode Comoros = new CountryCode(ComorosStr);
        public static CountryCode SaintKittsAndNevis = new CountryCode(SaintKittsAndNevisStr);

        /// <summary>
        /// KoreaDemocraticPeoplesRepublicOf is "KP" and KoreaRepublicOf, just below, is "KR"; the
        /// names differ only by a few words, so pick by code.
        /// </summary>
        public static CountryCode KoreaDemocraticPeoplesRepublicOf = new CountryCode(
            KoreaDemocraticPeoplesRepublicOfStr);

        public static CountryCode KoreaRepublicOf = new CountryCode(KoreaRepublicOfStr);
        public static CountryCode Kuwait = new CountryCode(KuwaitStr);
        public static CountryCode CaymanIslands = new CountryCode(CaymanIslandsStr);
        public static CountryCode Kazakhstan = new CountryCode(KazakhstanStr);

        /// <summary>
        /// LaoPeoplesDemocraticRepublic is "LA", the first of the "L" block.
        /// </summary>
        public static CountryCode LaoPeoplesDemocraticRepublic =
            new CountryCode(LaoPeoplesDemocraticRepublicStr);

        public static CountryCode Lebanon = new CountryCode(LebanonStr);
        public static CountryCode SaintLucia = new CountryCode(SaintLuciaStr);
        public static CountryCode Liechtenstein = new CountryCode(LiechtensteinStr);
        public static CountryCode SriLanka = new CountryCode(SriLankaStr);
        public static CountryCode Liberia = new CountryCode(LiberiaStr);
        public static CountryCode Lesotho = new CountryCode(LesothoStr);
        public static CountryCode Lithuania = new CountryCode(LithuaniaStr);
        public static CountryCode Luxembourg = new CountryCode(LuxembourgStr);
        public static CountryCode Latvia = new CountryCode(LatviaStr);
        public static CountryCode Libya = new CountryCode(LibyaStr);
        public static CountryCode Morocco = new CountryCode(MoroccoStr);
        public static CountryCode Monaco = new CountryCode(MonacoStr);
        /// <summary>
        /// MoldovaRepublicOf ("MD") and Montenegro ("ME") are neighbouring codes for unrelated
        /// places.
        /// </summary>
        public static CountryCode MoldovaRepublicOf = new CountryCode(MoldovaRepublicOfStr);
        public static CountryCode Montenegro = new CountryCode(MontenegroStr);
        /// <summary>
        /// SaintMartinFrenchPart is "MF" while SintMaartenDutchPart, further down, is "SX"; the two
        /// names describe parts of one island but carry unrelated codes.
        /// </summary>
        public static CountryCode SaintMartinFrenchPart = new CountryCode(
            SaintMartinFrenchPartStr);

        public static CountryCode Madagascar = new CountryCode(MadagascarStr);
        public static CountryCode MarshallIslands = new CountryCode(MarshallIslandsStr);

        /// <summary>
        /// The field name is used exactly as declared; its code is "MK".
        /// </summary>
        public static CountryCode MacedoniaTtheFormerYugoslavRepublicOf = new CountryCode(
            MacedoniaTtheFormerYugoslavRepublicOfStr);

        public static CountryCode Mali = new CountryCode(MaliStr);
        public static CountryCode Myanmar = new CountryCode(MyanmarStr);
        public static CountryCode Mongolia = new CountryCode(MongoliaStr);
        public static CountryCode Macao = new CountryCode(MacaoStr);
        public static CountryCode NorthernMarianaIslands = new CountryCode(
            NorthernMarianaIslandsStr);

        public static CountryCode Martinique = new CountryCode(MartiniqueStr);
        public static CountryCode Mauritania = new CountryCode(MauritaniaStr);
        public static CountryCode Montserrat = new CountryCode(MontserratStr);
        public static CountryCode Malta = new CountryCode(MaltaStr);
        public static CountryCode Mauritius = new CountryCode(MauritiusStr);
        public static CountryCode Maldives = new CountryCode(MaldivesStr);
        public static CountryCode Malawi = new CountryCode(MalawiStr);
        public static CountryCode Mexico = new CountryCode(MexicoStr);
        public static CountryCode Malaysia = new CountryCode(MalaysiaStr);
        public static CountryCode Mozambique = new CountryCode(MozambiqueStr);
        public static CountryCode Namibia = new CountryCode(NamibiaStr);
        public static CountryCode NewCaledonia = new CountryCode(NewCaledoniaStr);
        /// <summary>
        /// Niger is "NE" and Nigeria, two lines below, is "NG"; a prefix match on "Niger" would hit
        /// both names.
        /// </summary>
        public static CountryCode Niger = new CountryCode(NigerStr);
        public static CountryCode NorfolkIsland = new CountryCode(NorfolkIslandStr);
        public static CountryCode Nigeria = new CountryCode(NigeriaStr);
        public static CountryCode Nicaragua = new CountryCode(NicaraguaStr);
        /// <summary>
        /// Netherlands is "NL"; BonaireSintEustatiusAndSaba ("BQ"), Curacao ("CW") and
        /// SintMaartenDutchPart ("SX") each have their own entry.
        /// </summary>
        public static CountryCode Netherlands = new CountryCode(NetherlandsStr);
        public static CountryCode Norway = new CountryCode(NorwayStr);
        public static CountryCode Nepal = new CountryCode(NepalStr);
        public static CountryCode Nauru = new CountryCode(NauruStr);
        public static CountryCode Niue = new CountryCode(NiueStr);
        public static CountryCode NewZealand = new CountryCode(NewZealandStr);
        public static CountryCode Oman = new CountryCode(OmanStr);
        public static CountryCode Panama = new CountryCode(PanamaStr);
        public static CountryCode Peru = new CountryCode(PeruStr);
        public static CountryCode FrenchPolynesia = new CountryCode(FrenchPolynesiaStr);
        public static CountryCode PapuaNewGuinea = new CountryCode(PapuaNewGuineaStr);
        public static CountryCode Philippines = new CountryCode(PhilippinesStr);
        public static CountryCode Pakistan = new CountryCode(PakistanStr);
        public static CountryCode Poland = new CountryCode(PolandStr);
        public static CountryCode SaintPierreAndMiquelon = new CountryCode(
            SaintPierreAndMiquelonStr);

        public static CountryCode Pitcairn = new CountryCode(PitcairnStr);
        public static CountryCode PuertoRico = new CountryCode(PuertoRicoStr);
        /// <summary>
        /// PalestineStateOf resolves to "PS", between PuertoRico ("PR") and Portugal ("PT").
        /// </summary>
        public static CountryCode PalestineStateOf = new CountryCode(PalestineStateOfStr);
        public static CountryCode Portugal = new CountryCode(PortugalStr);
        public static CountryCode Palau = new CountryCode(PalauStr);
        public static CountryCode Paraguay = new CountryCode(ParaguayStr);
        public static CountryCode Qatar = new CountryCode(QatarStr);
        public static CountryCode Reunion = new CountryCode(ReunionStr);
        public static CountryCode Romania = new CountryCode(RomaniaStr);
        /// <summary>
        /// Serbia ("RS") comes before RussianFederation ("RU") because ordering follows the code
        /// letters.
        /// </summary>
        public static CountryCode Serbia = new CountryCode(SerbiaStr);
        public static CountryCode RussianFederation = new CountryCode(RussianFederationStr);
        public static CountryCode Rwanda = new CountryCode(RwandaStr);
        public static CountryCode SaudiArabia = new CountryCode(SaudiArabiaStr);
        public static CountryCode SolomonIslands = new CountryCode(SolomonIslandsStr);
        public static CountryCode Seychelles = new CountryCode(SeychellesStr);
        /// <summary>
        /// Sudan is "SD" and SouthSudan is "SS"; the longer name does not extend the shorter name's
        /// code.
        /// </summary>
        public static CountryCode Sudan = new CountryCode(SudanStr);
        public static CountryCode Sweden = new CountryCode(SwedenStr);
        public static CountryCode Singapore = new CountryCode(SingaporeStr);

        public static CountryCode SaintHelenaAscensionAndTristanDaCunha = new CountryCode(
            SaintHelenaAscensionAndTristanDaCunhaStr);

        public static CountryCode Slovenia = new CountryCode(SloveniaStr);
        public static CountryCode SvalbardAndJanMayen = new CountryCode(SvalbardAndJanMayenStr);
        public static CountryCode Slovakia = new CountryCode(SlovakiaStr);
        public static CountryCode SierraLeone = new CountryCode(SierraLeoneStr);
        public static CountryCode SanMarino = new CountryCode(SanMarinoStr);
        public static CountryCode Senegal = new CountryCode(SenegalStr);
        public static CountryCode Somalia = new CountryCode(SomaliaStr);
        public static CountryCode Suriname = new CountryCode(SurinameStr);
        public static CountryCode SouthSudan = new CountryCode(SouthSudanStr);
        public static CountryCode SaoTomeAndPrincipe = new CountryCode(SaoTomeAndPrincipeStr);
        public static CountryCode ElSalvador = new CountryCode(ElSalvadorStr);
        public static CountryCode SintMaartenDutchPart = new CountryCode(SintMaartenDutchPartStr);
        public static CountryCode SyrianArabRepublic = new CountryCode(SyrianArabRepublicStr);
        /// <summary>
        /// Swaziland resolves to "SZ"; the field name shown here is the only name this class offers
        /// for that code.
        /// </summary>
        public static CountryCode Swaziland = new CountryCode(SwazilandStr);
        public static CountryCode TurksandCaicosIslands = new CountryCode(TurksandCaicosIslandsStr);
        public static CountryCode Chad = new CountryCode(ChadStr);
        public static CountryCode FrenchSouthernTerritories = new CountryCode(
            FrenchSouthernTerritoriesStr);

        public static CountryCode Togo = new CountryCode(TogoStr);
        public static CountryCode Thailand = new CountryCode(ThailandStr);
        public static CountryCode Tajikistan = new CountryCode(TajikistanStr);
        public static CountryCode Tokelau = new CountryCode(TokelauStr);
        /// <summary>
        /// TimorLeste is "TL", sitting between Tokelau ("TK") and Turkmenistan ("TM").
        /// </summary>
        public static CountryCode TimorLeste = new CountryCode(TimorLesteStr);
        public static CountryCode Turkmenistan = new CountryCode(TurkmenistanStr);
        public static CountryCode Tunisia = new CountryCode(TunisiaStr);
        public static CountryCode Tonga = new CountryCode(TongaStr);
        public static CountryCode Turkey = new CountryCode(TurkeyStr);
        public static CountryCode TrinidadAndTobago = new CountryCode(TrinidadAndTobagoStr);
        public static CountryCode Tuvalu = new CountryCode(TuvaluStr);
        public static CountryCode TaiwanProvinceOfChina = new CountryCode(TaiwanProvinceOfChinaStr);
        public static CountryCode TanzaniaUnitedRepublicOf = new CountryCode(
            TanzaniaUnitedRepublicOfStr);

        public static CountryCode Ukraine = new CountryCode(UkraineStr);
        public static CountryCode Uganda = new CountryCode(UgandaStr);
        public static CountryCode UnitedStatesMinorOutlyingIslands = new CountryCode(
            UnitedStatesMinorOutlyingIslandsStr);

        /// <summary>
        /// UnitedStates is "US", and UnitedStatesMinorOutlyingIslands just above is the separate
        /// code "UM".
        /// </summary>
        public static CountryCode UnitedStates = new CountryCode(UnitedStatesStr);
        public static CountryCode Uruguay = new CountryCode(UruguayStr);
        public static CountryCode Uzbekistan = new CountryCode(UzbekistanStr);
        /// <summary>
        /// HolySeeVaticanCityState is "VA", the first entry of the "V" block.
        /// </summary>
        public static CountryCode HolySeeVaticanCityState = new CountryCode(
            HolySeeVaticanCityStateStr);

        public static CountryCode SaintVincentAndTheGrenadines = new CountryCode(
            SaintVincentAndTheGrenadinesStr);

        public static CountryCode VenezuelaBolivarianRepublicOf = new CountryCode(
            VenezuelaBolivarianRepublicOfStr);

        /// <summary>
        /// VirginIslandsBritish is "VG" and VirginIslandsUs is "VI"; the two fields differ only in
        /// their last word, so a mix-up yields the other territory's code.
        /// </summary>
        public static CountryCode VirginIslandsBritish = new CountryCode(VirginIslandsBritishStr);
        public static CountryCode VirginIslandsUs = new CountryCode(VirginIslandsUsStr);
        public static CountryCode VietNam = new CountryCode(VietNamStr);
        public static CountryCode Vanuatu = new CountryCode(VanuatuStr);
        public static CountryCode WallisAndFutuna = new CountryCode(WallisAndFutunaStr);
        public static CountryCode Samoa = new CountryCode(SamoaStr);
        public static CountryCode Yemen = new CountryCode(YemenStr);
        /// <summary>
        /// Mayotte is "YT", placed after Yemen ("YE") by code order.
        /// </summary>
        public static CountryCode Mayotte = new CountryCode(MayotteStr);
        public static CountryCode SouthAfrica = new CountryCode(SouthAfricaStr);
        public static CountryCode Zambia = new CountryCode(ZambiaStr);
        /// <summary>
        /// Zimbabwe ("ZW") is the last field created by the type initializer; a new entry needs
        /// both a Str constant and a field whose initializer reads it, kept at the matching place
        /// in code order so the two lists stay paired.
        /// </summary>
        public static CountryCode Zimbabwe = new CountryCode(ZimbabweStr);

        /// <summary>
        /// From here on only compile-time constants follow; each is exactly two upper-case ASCII
        /// letters. Because C# inlines const values into every assembly that reads them when that
        /// assembly is compiled, changing a value here does not reach already built callers until
        /// they are rebuilt.
        /// </summary>
        public const string AndorraStr = "AD";
        public const string UnitedArabEmiratesStr = "AE";
        public const string AfghanistanStr = "AF";
        public const string AntiguaAndBarbudaStr = "AG";
        public const string AnguillaStr = "AI";
        public const string AlbaniaStr = "AL";
        public const string ArmeniaStr = "AM";
        public const string AngolaStr = "AO";
        /// <summary>
        /// "AQ" belongs to Antarctica, so a check that a string equals one of these constants
        /// accepts codes for places that are not states.
        /// </summary>
        public const string AntarcticaStr = "AQ";
        public const string ArgentinaStr = "AR";
        public const string AmericanSamoaStr = "AS";
        public const string AustriaStr = "AT";
        public const string AustraliaStr = "AU";
        public const string ArubaStr = "AW";
        public const string AalandIslandsStr = "AX";
        public const string AzerbaijanStr = "AZ";
        public const string BosniaAndHerzegovinaStr = "BA";
        public const string BarbadosStr = "BB";
        public const string BangladeshStr = "BD";
        public const string BelgiumStr = "BE";
        public const string BurkinaFasoStr = "BF";
        public const string BulgariaStr = "BG";
        public const string BahrainStr = "BH";
        public const string BurundiStr = "BI";
        public const string BeninStr = "BJ";
        public const string SaintBarthelemyStr = "BL";
        public const string BermudaStr = "BM";
        public const string BruneiDarussalamStr = "BN";
        /// <summary>
        /// String equality on these constants is ordinal and case-sensitive: "bo" or " BO" compared
        /// with == against BoliviaPlurinationalStateOfStr is false, so input must be trimmed and
        /// upper-cased before comparing.
        /// </summary>
        public const string BoliviaPlurinationalStateOfStr = "BO";
        public const string BonaireSintEustatiusAndSabaStr = "BQ";
        public const string BrazilStr = "BR";
        public const string BahamasStr = "BS";
        public const string BhutanStr = "BT";
        public const string BouvetIslandStr = "BV";
        public const string BotswanaStr = "BW";
        public const string BelarusStr = "BY";
        public const string BelizeStr = "BZ";
        public const string CanadaStr = "CA";
        public const string CocosKeelingIslandsStr = "CC";
        /// <summary>
        /// "CD" and "CG" are the two Congo codes; a switch on these constants must list both labels
        /// if both are meant.
        /// </summary>
        public const string CongoTheDemocraticRepublicStr = "CD";
        public const string CentralAfricanRepublicStr = "CF";
        public const string CongoStr = "CG";
        public const string SwitzerlandStr = "CH";
        public const string CoteDIvoireStr = "CI";
        public const string CookIslandsStr = "CK";
        public const string ChileStr = "CL";
        public const string CameroonStr = "CM";
        public const string ChinaStr = "CN";
        public const string ColombiaStr = "CO";
        public const string CostaRicaStr = "CR";
        public const string CubaStr = "CU";
        public const string CapeVerdeStr = "CV";
        public const string CuracaoStr = "CW";
        public const string ChristmasIslandStr = "CX";
        public const string CyprusStr = "CY";
        public const string CzechRepublicStr = "CZ";
        /// <summary>
        /// Because GermanyStr is a const, "case CountryCodes.GermanyStr:" compiles as a switch
        /// label; the Germany CountryCode field above could not be used there.
        /// </summary>
        public const string GermanyStr = "DE";
        public const string DjiboutiStr = "DJ";
        public const string DenmarkStr = "DK";
        public const string DominicaStr = "DM";
        public const string DominicanRepublicStr = "DO";
        /// <summary>
        /// "DZ" for Algeria is one of the codes whose letters do not come from the English name, so
        /// never reconstruct a code from the field name.
        /// </summary>
        public const string AlgeriaStr = "DZ";
        public const string EcuadorStr = "EC";
        public const string EstoniaStr = "EE";
        public const string EgyptStr = "EG";
        public const string WesternSaharaStr = "EH";
        public const string EritreaStr = "ER";
        public const string SpainStr = "ES";
        public const string EthiopiaStr = "ET";
        public const string FinlandStr = "FI";
        public const string FijiStr = "FJ";
        public const string FalklandIslandsStr = "FK";
        public const string MicronesiaFederatedStatesStr = "FM";
        public const string FaroeIslandsStr = "FO";
        public const string FranceStr = "FR";
        public const string GabonStr = "GA";
        /// <summary>
        /// "GB" is the only code here for UnitedKingdom; input of "UK" equals none of these
        /// constants.
        /// </summary>
        public const string UnitedKingdomStr = "GB";
        public const string GrenadaStr = "GD";
        public const string GeorgiaStr = "GE";
        public const string FrenchGuianaStr = "GF";
        public const string GuernseyStr = "GG";
        public const string GhanaStr = "GH";
        public const string GibraltarStr = "GI";
        public const string GreenlandStr = "GL";
        public const string GambiaStr = "GM";
        public const string GuineaStr = "GN";
        public const string GuadeloupeStr = "GP";
        public const string EquatorialGuineaStr = "GQ";
        public const string GreeceStr = "GR";
        public const string SouthGeorgiaAndTheSouthSandwichIslandsStr = "GS";
        public const string GuatemalaStr = "GT";
        public const string GuamStr = "GU";
        public const string GuineaBissauStr = "GW";
        public const string GuyanaStr = "GY";
        /// <summary>
        /// HongKongStr, like MacaoStr and TaiwanProvinceOfChinaStr, is separate from ChinaStr, so a
        /// check against "CN" alone does not cover them.
        /// </summary>
        public const string HongKongStr = "HK";
        public const string HeardIslandAndMcDonaldIslandsStr = "HM";
        public const string HondurasStr = "HN";
        /// <summary>
        /// "HR" is Croatia's code; a lookup that scans constants by name letter will miss it.
        /// </summary>
        public const string CroatiaStr = "HR";
        public const string HaitiStr = "HT";
        public const string HungaryStr = "HU";
        public const string IndonesiaStr = "ID";
        public const string IrelandStr = "IE";
        public const string IsraelStr = "IL";
        public const string IsleofManStr = "IM";
        public const string IndiaStr = "IN";
        public const string BritishIndianOceanTerritoryStr = "IO";
        public const string IraqStr = "IQ";
        public const string IranIslamicRepublicOfStr = "IR";
        public const string IcelandStr = "IS";
        public const string ItalyStr = "IT";
        public const string JerseyStr = "JE";
        public const string JamaicaStr = "JM";
        public const string JordanStr = "JO";
        public const string JapanStr = "JP";
        public const string KenyaStr = "KE";
        public const string KyrgyzstanStr = "KG";
        public const string CambodiaStr = "KH";
        public const string KiribatiStr = "KI";
        public const string ComorosStr = "KM";
        public const string SaintKittsAndNevisStr = "KN";
        /// <summary>
        /// "KP" and "KR" differ by one letter; a typo between them yields a valid but different
        /// code, so no compile error will flag it.
        /// </summary>
        public const string KoreaDemocraticPeoplesRepublicOfStr = "KP";
        public const string KoreaRepublicOfStr = "KR";
        public const string KuwaitStr = "KW";
        public const string CaymanIslandsStr = "KY";
        public const string KazakhstanStr = "KZ";
        public const string LaoPeoplesDemocraticRepublicStr = "LA";
        public const string LebanonStr = "LB";
        public const string SaintLuciaStr = "LC";
        public const string LiechtensteinStr = "LI";
        public const string SriLankaStr = "LK";
        public const string LiberiaStr = "LR";
        public const string LesothoStr = "LS";
        public const string LithuaniaStr = "LT";
        public const string LuxembourgStr = "LU";
        public const string LatviaStr = "LV";
        public const string LibyaStr = "LY";
        public const string MoroccoStr = "MA";
        public const string MonacoStr = "MC";
        public const string MoldovaRepublicOfStr = "MD";
        public const string MontenegroStr = "ME";
        public const string SaintMartinFrenchPartStr = "MF";
        public const string MadagascarStr = "MG";
        public const string MarshallIslandsStr = "MH";
        /// <summary>
        /// MacedoniaTtheFormerYugoslavRepublicOfStr holds "MK"; the constant name is referenced
        /// verbatim by the field that reads it, so renaming it means renaming both.
        /// </summary>
        public const string MacedoniaTtheFormerYugoslavRepublicOfStr = "MK";
        public const string MaliStr = "ML";
        public const string MyanmarStr = "MM";
        public const string MongoliaStr = "MN";
        public const string MacaoStr = "MO";
        public const string NorthernMarianaIslandsStr = "MP";
        public const string MartiniqueStr = "MQ";
        public const string MauritaniaStr = "MR";
        public const string MontserratStr = "MS";
        public const string MaltaStr = "MT";
        public const string MauritiusStr = "MU";
        public const string MaldivesStr = "MV";
        public const string MalawiStr = "MW";
        public const string MexicoStr = "MX";
        public const string MalaysiaStr = "MY";
        public const string MozambiqueStr = "MZ";
        public const string NamibiaStr = "NA";
        public const string NewCaledoniaStr = "NC";
        /// <summary>
        /// "NE" belongs to Niger and "NG" to Nigeria; matching on code avoids the shared name
        /// prefix.
        /// </summary>
        public const string NigerStr = "NE";
        public const string NorfolkIslandStr = "NF";
        public const string NigeriaStr = "NG";
        public const string NicaraguaStr = "NI";
        public const string NetherlandsStr = "NL";
        public const string NorwayStr = "NO";
        public const string NepalStr = "NP";
        public const string NauruStr = "NR";
        public const string NiueStr = "NU";
        public const string NewZealandStr = "NZ";
        public const string OmanStr = "OM";
        public const string PanamaStr = "PA";
        public const string PeruStr = "PE";
        public const string FrenchPolynesiaStr = "PF";
        public const string PapuaNewGuineaStr = "PG";
        public const string PhilippinesStr = "PH";
        public const string PakistanStr = "PK";
        public const string PolandStr = "PL";
        public const string SaintPierreAndMiquelonStr = "PM";
        public const string PitcairnStr = "PN";
        public const string PuertoRicoStr = "PR";
        public const string PalestineStateOfStr = "PS";
        public const string PortugalStr = "PT";
        public const string PalauStr = "PW";
        public const string ParaguayStr = "PY";
        public const string QatarStr = "QA";
        public const string ReunionStr = "RE";
        public const string RomaniaStr = "RO";
        /// <summary>
        /// "RS" for Serbia precedes "RU" for RussianFederation, keeping the constants in strict
        /// code order.
        /// </summary>
        public const string SerbiaStr = "RS";
        public const string RussianFederationStr = "RU";
        public const string RwandaStr = "RW";
        public const string SaudiArabiaStr = "SA";
        public const string SolomonIslandsStr = "SB";
        public const string SeychellesStr = "SC";
        public const string SudanStr = "SD";
        public const string SwedenStr = "SE";
        public const string SingaporeStr = "SG";
        public const string SaintHelenaAscensionAndTristanDaCunhaStr = "SH";
        public const string SloveniaStr = "SI";
        public const string SvalbardAndJanMayenStr = "SJ";
        public const string SlovakiaStr = "SK";
        public const string SierraLeoneStr = "SL";
        public const string SanMarinoStr = "SM";
        public const string SenegalStr = "SN";
        public const string SomaliaStr = "SO";
        public const string SurinameStr = "SR";
        /// <summary>
        /// "SS" for SouthSudan is distinct from "SD" for Sudan; both lie in the "S" block with
        /// SaintHelena "SH" and SintMaarten "SX" between them.
        /// </summary>
        public const string SouthSudanStr = "SS";
        public const string SaoTomeAndPrincipeStr = "ST";
        public const string ElSalvadorStr = "SV";
        public const string SintMaartenDutchPartStr = "SX";
        public const string SyrianArabRepublicStr = "SY";
        /// <summary>
        /// SwazilandStr holds "SZ", which is the value compared in any switch or equality test
        /// regardless of the constant's name.
        /// </summary>
        public const string SwazilandStr = "SZ";
        public const string TurksandCaicosIslandsStr = "TC";
        public const string ChadStr = "TD";
        public const string FrenchSouthernTerritoriesStr = "TF";
        public const string TogoStr = "TG";
        public const string ThailandStr = "TH";
        public const string TajikistanStr = "TJ";
        public const string TokelauStr = "TK";
        public const string TimorLesteStr = "TL";
        public const string TurkmenistanStr = "TM";
        public const string TunisiaStr = "TN";
        public const string TongaStr = "TO";
        public const string TurkeyStr = "TR";
        public const string TrinidadAndTobagoStr = "TT";
        public const string TuvaluStr = "TV";
        public const string TaiwanProvinceOfChinaStr = "TW";
        public const string TanzaniaUnitedRepublicOfStr = "TZ";
        public const string UkraineStr = "UA";
        public const string UgandaStr = "UG";
        public const string UnitedStatesMinorOutlyingIslandsStr = "UM";
        /// <summary>
        /// UnitedStatesStr is "US"; "UM" for the minor outlying islands and "VI" for
        /// VirginIslandsUs are separate codes and are not matched by a test for "US".
        /// </summary>
        public const string UnitedStatesStr = "US";
        public const string UruguayStr = "UY";
        public const string UzbekistanStr = "UZ";
        public const string HolySeeVaticanCityStateStr = "VA";
        public const string SaintVincentAndTheGrenadinesStr = "VC";
        public const string VenezuelaBolivarianRepublicOfStr = "VE";
        public const string VirginIslandsBritishStr = "VG";
        /// <summary>
        /// "VI" belongs to VirginIslandsUs and "VG" to VirginIslandsBritish; these two constants
        /// are the only way this class separates them.
        /// </summary>
        public const string VirginIslandsUsStr = "VI";
        public const string VietNamStr = "VN";
        public const string VanuatuStr = "VU";
        public const string WallisAndFutunaStr = "WF";
        public const string SamoaStr = "WS";
        public const string YemenStr = "YE";
        public const string MayotteStr = "YT";
        public const string SouthAfricaStr = "ZA";
        public const string ZambiaStr = "ZM";
        /// <summary>
        /// "ZW" closes the list; since the values rise strictly from "AD" to here, no two constants
        /// share a code, and a new constant should keep that order so duplicates show up next to
        /// each other.
        /// </summary>
        public const string ZimbabweStr = "ZW";
    }
}
