using System.Collections.Generic;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses {
  /// <summary>
  /// An address book entry of one owner. ContactId 0 means not stored yet; ContactGuid is the
  /// key callers hand around. The lists start empty, so callers can add to them at once.
  /// </summary>
  public class Contact {
    public int ContactId { get; set; }
    public string ContactGuid { get; set; }
    public string OwnerGuid { get; set; }
    public List<int> ContactTypes { get; set; }
    public List<Ident> Idents { get; set; }
    public List<Field> Fields { get; set; }

    public Contact() {
      ContactTypes = new List<int>();
      Idents = new List<Ident>();
      Fields = new List<Field>();
    }
  }
}
