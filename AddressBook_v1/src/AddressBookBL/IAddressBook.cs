using System.Collections.Generic;

using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL {
  /// <summary>
  /// Contract for an address book where each owner keeps contacts and groups. Owners are identified
  /// by the Membership Provider id string, contacts by either an int id or a Guid string, and
  /// groups by an int id only. Create and update share StoreGroup and StoreContact, where an id of
  /// 0 means create. Null returns differ: GetGroupOwner and GetContactOwner return null for an
  /// unknown id, and GetGroupsContainingContact may return null rather than an empty list, so
  /// callers must check both cases. Removal and ownership lookups for contacts take the Guid while
  /// group membership calls take the int contact id, so a caller holding only one key may first
  /// need GetContact or GetContactFromContactGuid to get the other. The nullable type arguments of
  /// GetGroups, GetContacts and GetContactsInGroup are filters.
  /// </summary>
  public interface IAddressBook {
    #region Group member functions

    /// <summary>
    /// Get an array with groups the specified system user has created
    /// </summary>
    /// <param name="ownerGuid">OwnerId as returned from the Membership Provider</param>
    /// <returns>Array with groups</returns>
    List<Group> GetGroups(string ownerGuid, int? groupType);

    /// <summary>
    /// Get a specific address book group
    /// </summary>
    /// <param name="groupId">Id of the group</param>
    /// <returns>Group</returns>
    Group GetGroup(int groupId);

    /// <summary>
    /// Get privileged that is owning group
    /// </summary>
    /// <param name="groupId">Group to search from</param>
    /// <returns>OwnerId of owning privilege, or null of the group is not found.
    /// The OwnerId is from MembershipProvider.
    /// </returns>
    string GetGroupOwner(int groupId);

    /// <summary>
    /// Get groups that contains the specified contact
    /// </summary>
    /// <param name="contactId">Contact id to search for</param>
    /// <returns>Array with groups or null if none are found</returns>
    List<Group> GetGroupsContainingContact(int contactId);

    #endregion group

    #region Contact member functions

    /// <summary>
    /// Get an array with contacts the specified user has created/owns
    /// </summary>
    /// <param name="ownerGuid">OwnerId as returned from the Membership Provider</param>
    /// <returns>Array with contacts</returns>
    List<Contact> GetContacts(string ownerGuid, int? contactType);
    
    /// <summary>
    /// Get a specific address book contact
    /// </summary>
    /// <param name="contactId">Id of the contact</param>
    /// <returns>Contact</returns>
    Contact GetContact(int contactId);
    
    /// <summary>
    /// Get a specific address book contact
    /// </summary>
    /// <param name="contactGuid">Guid that identifies the contact</param>
    /// <returns>Contact</returns>
    Contact GetContactFromContactGuid(string contactGuid);

    /// <summary>
    /// Get owner of contact
    /// </summary>
    /// <param name="contactGuid">The Guid of the contact that you want to get the owner of</param>
    /// <returns>OwnerId, or null if the contact is not founds</returns>
    string GetContactOwner(string contactGuid);

    /// <summary>
    /// Get an array with all contacts in a group
    /// </summary>
    /// <param name="groupId">Id of the group to get contacts from</param>
    /// <param name="contactType">Contact type to return</param>
    /// <returns>Array with contacts</returns>
    List<Contact> GetContactsInGroup(int groupId, int? contactType);

    #endregion

    #region Update functions

    /// <summary>
    /// Create or update a group
    /// </summary>
    /// <param name="ownerGuid">OwnerId of the group</param>
    /// <param name="contactGroup">Group to create/update. If GroupId equals 0 a new group will be
    /// created, otherwise the current group will be updated</param>
    /// <returns>Id of created/updated group</returns>
    int StoreGroup(string ownerGuid, Group contactGroup);

    /// <summary>
    /// Remove a group
    /// </summary>
    /// <param name="groupId">Id of the group to remove</param>
    void RemoveGroup(int groupId);

    /// <summary>
    /// Create or update a contact
    /// </summary>
    /// <param name="ownerGuid">OwnerId of the group</param>
    /// <param name="contactEntry">Contact to create/update. If ContactId equals 0 a new contact will 
    /// be created, otherwise the current contact will be updated</param>
    /// <returns>Id of created/updated contact</returns>
    int StoreContact(string ownerGuid, Contact contactEntry);

    /// <summary>
    /// Remove a contact
    /// </summary>
    /// <param name="contactGuid">Guid of the contact to remove</param>
    void RemoveContact(string contactGuid);

    /// <summary>
    /// Associate a contact to a group. This will result in the contact becoming a member of the
    /// group
    /// </summary>
    /// <param name="groupId">Group to associate contact to</param>
    /// <param name="contactId">Contact to associate to group</param>
    void AddContactToGroup(int groupId, int contactId);

    /// <summary>
    /// Remove group associated from a group. This will result in the contact is no longer a member
    /// of the specified group
    /// </summary>
    /// <param name="groupId">Group to remove contact from</param>
    /// <param name="contactId">Contact to remove from group</param>
    void RemoveContactFromGroup(int groupId, int contactId);

    #endregion    
  }
}
