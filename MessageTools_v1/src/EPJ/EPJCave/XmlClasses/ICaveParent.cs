/*
 * Gives an element a single readable and replaceable Cave child.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses
{
    public interface ICaveParent
    {
        Cave Cave {get;set;}
    }
}
