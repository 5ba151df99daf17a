namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses {
  /// <summary>
  /// A named value of a contact, such as its first name or cell phone number.
  /// </summary>
  public class Field {
    public string FieldName { get; set; }
    public string Value { get; set; }
  }
}
