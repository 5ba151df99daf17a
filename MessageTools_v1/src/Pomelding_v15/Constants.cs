namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
    /// <summary>
    /// Element names the v1.5 handlers report when a mandatory root element is missing.
    /// </summary>
    internal static class Constants
    {
        public const string sPasientlogistikk = "Pasientlogistikk";
        public const string sTverrfagligEpikrise = "TverrfagligEpikrise";
    }
}
