using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// The electronic ids of an organization, partner or integration as the detail views list
    /// them: each with the description of its type, as the backend names the types.
    /// </summary>
    public class DetailViewElectronicId
    {
        public class ULIdentDescription
        {
            public string TypeDescription { get; set; }
            public string Ident { get; set; }
        }

        private readonly IEnumerable<ULident> _idents;

        public DetailViewElectronicId(IEnumerable<ULident> idents)
        {
            _idents = idents ?? Enumerable.Empty<ULident>();
        }

        /// <summary>
        /// A type the backend does not describe keeps its id as description.
        /// </summary>
        public List<ULIdentDescription> GetElectronicIds()
        {
            var types = ULDataSources.WebService == null ? new List<ULidType>() : ULDataSources.WebService.getIdTypes().ToList();
            return _idents.Select(i => new ULIdentDescription
            {
                TypeDescription = types.Where(t => t.TypeId == i.TypeId).Select(t => t.Description).FirstOrDefault() ?? i.TypeId,
                Ident = i.Ident
            }).ToList();
        }
    }
}
