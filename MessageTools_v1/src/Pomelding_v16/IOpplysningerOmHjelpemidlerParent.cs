using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class OpplysningerOmHjelpemidlerParent</summary>
    public interface IOpplysningerOmHjelpemidlerParent
    {

        /// <summary>Get or set child of type OpplysningerOmHjelpemidler </summary>
        /// <value>OpplysningerOmHjelpemidler object</value>
        OpplysningerOmHjelpemidler OpplysningerOmHjelpemidler { get; set; }
    }
}
