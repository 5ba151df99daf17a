/*
 * Exposes the address book operations of IAddressBook by passing each call, with its arguments
 * unchanged, to the AddressBookDataLayer instance that the base class supplies as DL, and
 * returning its result as is. No state is held here beyond what the base class keeps from the
 * connection string, so calls need no set order. Contacts are named by numeric id in some calls
 * and by guid string in others.
 */
using System.Collections.Generic;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses;
using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL {
  /// <summary>
  /// The address book business layer: each call is handed to the data layer, which runs it in its
  /// own ReadCommitted scope (joining the caller's transaction when there is one).
  /// </summary>
  public class AddressBook : BusinessLayerBase<AddressBookDataLayer>, IAddressBook {
    /// <summary>
    /// The connection string goes to BusinessLayerBase; this class keeps nothing of its own.
    /// </summary>
    public AddressBook(string connectionString) : base(connectionString) { }

    #region Group member functions

    public List<Group> GetGroups(string ownerGuid, int? groupType) {
      return DL.GetGroups(ownerGuid, groupType);
    }

    public Group GetGroup(int groupId) {
      return DL.GetGroup(groupId);
    }

    public string GetGroupOwner(int groupId) {
      return DL.GetGroupOwner(groupId);
    }

    public List<Group> GetGroupsContainingContact(int contactId) {
      return DL.GetGroupsContainingContact(contactId);
    }

    #endregion

    #region Contact member functions

    public List<Contact> GetContacts(string ownerGuid, int? contactType) {
      return DL.GetContacts(ownerGuid, contactType);
    }

    public Contact GetContact(int contactId) {
      return DL.GetContact(contactId);
    }

    /// <summary>
    /// Uses the guid overload of the data layer's GetContact, so a contact can be found by the key
    /// callers hand around instead of its numeric id.
    /// </summary>
    public Contact GetContactFromContactGuid(string contactGuid) {
      return DL.GetContact(contactGuid);
    }

    public string GetContactOwner(string contactGuid) {
      return DL.GetContactOwner(contactGuid);
    }

    public List<Contact> GetContactsInGroup(int groupId, int? contactType) {
      return DL.GetContactsInGroup(groupId, contactType);
    }

    #endregion

    #region Update functions

    /// <summary>
    /// The owner is a separate argument because Group has no owner property of its own.
    /// </summary>
    public int StoreGroup(string ownerGuid, Group contactGroup) {
      return DL.StoreGroup(ownerGuid, contactGroup);
    }

    public void RemoveGroup(int groupId) {
      DL.RemoveGroup(groupId);
    }

    /// <summary>
    /// ownerGuid is passed apart from contactEntry, which also carries an OwnerGuid; both go to the
    /// data layer as given.
    /// </summary>
    public int StoreContact(string ownerGuid, Contact contactEntry) {
      return DL.StoreContact(ownerGuid, contactEntry);
    }

    /// <summary>
    /// Removal is by guid here, while RemoveContactFromGroup takes the numeric contact id.
    /// </summary>
    public void RemoveContact(string contactGuid) {
      DL.RemoveContact(contactGuid);
    }

    public void AddContactToGroup(int groupId, int contactId) {
      DL.AddContactToGroup(groupId, contactId);
    }

    /// <summary>
    /// Same as the int overload above, but the contact is named by its guid.
    /// </summary>
    public void AddContactToGroup(int groupId, string contactGuid) {
      DL.AddContactToGroup(groupId, contactGuid);
    }

    public void RemoveContactFromGroup(int groupId, int contactId) {
      DL.RemoveContactFromGroup(groupId, contactId);
    }

    #endregion
  }
}
