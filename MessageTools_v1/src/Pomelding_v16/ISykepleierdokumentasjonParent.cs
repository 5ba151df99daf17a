using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class SykepleierdokumentasjonParent</summary>
    public interface ISykepleierdokumentasjonParent
    {

        /// <summary>Get or set child of type Sykepleierdokumentasjon </summary>
        /// <value>Sykepleierdokumentasjon object</value>
        Sykepleierdokumentasjon Sykepleierdokumentasjon { get; set; }
    }
}
