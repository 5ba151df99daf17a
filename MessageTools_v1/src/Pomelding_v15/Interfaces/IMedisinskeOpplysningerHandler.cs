/*
 * Adds one parameterless TargetOverforingMedisinskeOpplysninger method to the members inherited
 * from IPomeldingHandlerBase.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Interfaces
{
    public interface IMedisinskeOpplysningerHandler : IPomeldingHandlerBase
    {
        void TargetOverforingMedisinskeOpplysninger();
    }
}
