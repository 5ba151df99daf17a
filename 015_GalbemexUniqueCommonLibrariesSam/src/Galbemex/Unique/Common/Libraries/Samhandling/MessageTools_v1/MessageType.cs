namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1
{
    /// <summary>
    /// Values follow declaration order, so inserting a member renumbers those after it. Names must
    /// match their exact mixed case when parsed from text.
    /// </summary>
    public enum MessageType
    {
        UNKNOWN,
        ANY,
        HENVISNING,
        EPIKRISE,
        DIALOGMELDING,
        HODEMELDING,
        APPREC,
        INNLEGGELSESRAPPORT,
        KONSULTASJON,
        LEGEMIDDELHANDTERING,
        FRAVARSMELDING,
        ORIENTERING_TJENESTETILBUD,
        MEDISINSKE_OPPLYSNINGER,
        PASIENTLOGISTIKK,
        TVERRFAGLIG_EPIKRISE,
        LABSVAR,
        SMSLINK,
        FENREREL,
        FENREREL_SMS,
        EPJEKSTRAKT,
        EPJCAVE,
        EPJJOURNALNOTAT,
        EPJLEGEMIDDEL,
        EPJTILLEGGSINFO,
        EPJMSGHEAD,
        BEHANDLERKRAV,
        SYSVAKHENDELSEREQUEST,
        SYSVAKHENDELSERESPONSE,
        SYSVAKKODEVERKREQUEST,
        SYSVAKKODEVERKRESPONSE,
        SYSVAKSOKREQUEST,
        SYSVAKSOKRESPONSE,
        HelseopplysningerTilLege,
        HelseopplysningerVedSoknad,
        HELSEOPPLYSNINGER,
        VEDERLAGSTREKK,
        SOMO_MAMMA,
        NPRUTVEKSLING,
        REKVISISJON,
        SYKMELD,
        Unknown = UNKNOWN,
        Undefined = UNKNOWN
    }
}
