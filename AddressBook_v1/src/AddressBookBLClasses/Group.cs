namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses {
  /// <summary>
  /// A named group of contacts. GroupId 0 means not stored yet; GroupType holds an
  /// enumGroupType number.
  /// </summary>
  public class Group {
    public int GroupId { get; set; }
    public int GroupType { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
  }
}
