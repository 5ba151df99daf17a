using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class OpplysningerAndreFaggrupperParent</summary>
    public interface IOpplysningerAndreFaggrupperParent
    {

        /// <summary>Get or set child of type OpplysningerAndreFaggrupper </summary>
        /// <value>OpplysningerAndreFaggrupper object</value>
        OpplysningerAndreFaggrupper OpplysningerAndreFaggrupper { get; set; }
    }
}
