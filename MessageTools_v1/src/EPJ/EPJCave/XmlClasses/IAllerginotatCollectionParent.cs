/*
 * Lets an element expose its Allerginotat children as an untyped ArrayList and as a non-generic
 * IEnumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses
{
    public interface IAllerginotatCollectionParent
    {
        System.Collections.IEnumerator AllerginotatEnum{get;}
        System.Collections.ArrayList AllerginotatCollection {get;set;}
    }
}
