using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
    /// <summary>Child interface making it possible to inherit the class TypeInnholdIMeldingParent</summary>
    public interface ITypeInnholdIMeldingParent
    {

        /// <summary>Get or set child of type TypeInnholdIMelding </summary>
        /// <value>TypeInnholdIMelding object</value>
        TypeInnholdIMelding TypeInnholdIMelding { get; set; }
    }
}
