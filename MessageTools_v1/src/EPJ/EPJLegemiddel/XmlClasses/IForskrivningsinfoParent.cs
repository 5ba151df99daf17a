using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses
{
    /// <summary>
    /// Internal, so only this library sets the prescription info of an element.
    /// </summary>
    internal interface IForskrivningsinfoParent
    {	
        /// <summary>
        /// May be null when no prescription info has been added.
        /// </summary>
        Forskrivningsinfo Forskrivningsinfo{get;set;}
    }
}
