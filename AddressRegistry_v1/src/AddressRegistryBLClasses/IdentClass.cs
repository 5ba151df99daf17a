/*
 * Pairs an Ident string with its TypeId; both are plain settable strings, and the parameterless
 * constructor leaves them null.
 */
namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public class IdentClass
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IdentClass()
        {
        }

        public IdentClass(string typeId, string ident)
        {
            TypeId = typeId;
            Ident = ident;
        }

        public string TypeId { get; set; }
        public string Ident { get; set; }
    }
}
