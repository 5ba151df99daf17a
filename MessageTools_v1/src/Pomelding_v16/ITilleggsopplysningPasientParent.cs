using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class TilleggsopplysningPasientParent</summary>
    public interface ITilleggsopplysningPasientParent
    {

        /// <summary>Get or set child of type TilleggsopplysningPasient </summary>
        /// <value>TilleggsopplysningPasient object</value>
        TilleggsopplysningPasient TilleggsopplysningPasient { get; set; }
    }
}
