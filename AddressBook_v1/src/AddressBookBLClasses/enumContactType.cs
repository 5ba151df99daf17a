namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses {
  /// <summary>
  /// Contact type codes, stored per contact in xAB_contact_type. The numbers are the contract.
  /// </summary>
  public enum enumContactType {
    Unknown = 0,
    User = 1
  }

  /// <summary>
  /// The contact types the SMS module reads. A contact it stores as a User is one of its
  /// editable SMS contacts, so SMS has User's number; ReadOnlySMS marks contacts it may not edit.
  /// </summary>
  public enum enumContactPersonType {
    SMS = 1,
    ReadOnlySMS = 2
  }
}
