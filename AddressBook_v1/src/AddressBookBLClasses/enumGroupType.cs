/*
 * Numeric group kinds; Unknown is zero, the default of an unset enumGroupType.
 */
namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses {
  public enum enumGroupType {
    Unknown = 0,
    SMS = 1
  }
}
