namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses {
  /// <summary>
  /// An identifier of a contact, such as a user id or a national id number, by type.
  /// </summary>
  public class Ident {
    public string Type { get; set; }
    public string Value { get; set; }
  }
}
