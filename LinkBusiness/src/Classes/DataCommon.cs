namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// Values the UL classes share with the database: their data contract namespace and the column
    /// lengths their validation checks against.
    /// </summary>
    public static class DataCommon
    {
        public const string ULClassesDataContractNamespace = "http://www.galbemex.net/samhandling/link/";

        public const int DefaultColumnLengthNvarchar255Unicode = 255;

        public const int DefaultColumnLengthNvarchar1024Unicode = 1024;
    }
}
