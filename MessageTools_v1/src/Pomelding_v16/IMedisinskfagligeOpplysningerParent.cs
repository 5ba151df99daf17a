using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class MedisinskfagligeOpplysningerParent</summary>
    public interface IMedisinskfagligeOpplysningerParent
    {

        /// <summary>Get or set child of type MedisinskfagligeOpplysninger </summary>
        /// <value>MedisinskfagligeOpplysninger object</value>
        MedisinskfagligeOpplysninger MedisinskfagligeOpplysninger { get; set; }
    }
}
