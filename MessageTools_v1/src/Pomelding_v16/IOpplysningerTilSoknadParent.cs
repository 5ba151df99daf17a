using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class OpplysningerTilSoknadParent</summary>
    public interface IOpplysningerTilSoknadParent
    {

        /// <summary>Get or set child of type OpplysningerTilSoknad </summary>
        /// <value>OpplysningerTilSoknad object</value>
        OpplysningerTilSoknad OpplysningerTilSoknad { get; set; }
    }
}
