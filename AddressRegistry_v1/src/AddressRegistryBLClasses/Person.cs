/*
 * Contact subclass for a person, adding names and two number strings. Unlike Organization it has
 * no constructor that fills them from a web service result, so all start null.
 */
namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public class Person : Contact
    {
        #region Constructors
        public Person()
        {
        }
        #endregion

        #region Properties
        public string GivenName { get; set; }
        public string SurName { get; set; }
        public string HprNumber { get; set; }
        public string BirthNumber { get; set; }
        #endregion
    }
}
