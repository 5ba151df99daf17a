namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12
{
    /// <summary>
    /// Type codes of official person ids (code list 8116), by their code value.
    /// </summary>
    public enum HelseIdTypes
    {
        FNR
    }
}
