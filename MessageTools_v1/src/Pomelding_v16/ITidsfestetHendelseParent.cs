using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class TidsfestetHendelseParent</summary>
    public interface ITidsfestetHendelseParent
    {

        /// <summary>Get or set child of type TidsfestetHendelse </summary>
        /// <value>TidsfestetHendelse object</value>
        TidsfestetHendelse TidsfestetHendelse { get; set; }
    }
}
