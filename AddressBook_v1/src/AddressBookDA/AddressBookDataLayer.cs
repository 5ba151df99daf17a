/*
 * Reads and writes address book groups, contacts, contact identifiers and group memberships
 * through the data context the base class exposes as DC. Every public method follows one pattern:
 * call ReloadDataContext, open a TransactionScope with ReadCommitted isolation, run a private Impl
 * method that does the query or the change, then Complete the scope so the work commits. Impl
 * methods turn database rows into business objects with the static ToBL helpers and copy business
 * objects back into rows with ToDAL. Store methods insert when the incoming id is zero and
 * otherwise update, refusing any change of owner. Membership changes first confirm that both the
 * contact and the group exist by calling the public getters, whose own Required scopes join the
 * transaction already open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Transactions;

using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA {
    /// <summary>
    /// Typed on AddressBookDataContext, so the inherited DC gives access to the xAB_ prefixed
    /// tables used throughout; the overrides in the first region supply the module identity the
    /// base class asks for.
    /// </summary>
    public class AddressBookDataLayer : DataLayerBase<AddressBookDataContext> {
        #region Required implementations
        /// <summary>
        /// Fixed value handed to the base class; it is a plain string and is not compared or parsed
        /// anywhere in this class.
        /// </summary>
        public override string RequiredModuleVersion {
            get { return "0.0.5"; }
        }

        public override string ModuleName {
            get { return "AddressBook"; }
        }

        /// <summary>
        /// The prefix matches the names of every table entity this class touches, such as
        /// xAB_contacts and xAB_contact_groups.
        /// </summary>
        public override string ModulePrefix {
            get { return "xAB_"; }
        }

        public override System.Reflection.Assembly DbScriptAssembly {
            get {
                // This project does not have a database installation file, and it
                // therefore returns null.
                return null;
            }
        }

        /// <summary>
        /// The connection string is passed straight to the base class; this class keeps no state of
        /// its own beyond what the base holds.
        /// </summary>
        public AddressBookDataLayer(string connectionString) : base(connectionString) { }

        #endregion

        #region Exposed Methods
        #region Identify Classes
        /// <summary>
        /// A null or empty ownerGuid returns groups of every owner, and a null groupType returns
        /// groups of every type. If GetGroupsImpl throws, Complete is skipped and disposing the
        /// scope rolls the transaction back.
        /// </summary>
        public List<Group> GetGroups(string ownerGuid, int? groupType) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    List<Group> groups = GetGroupsImpl(ownerGuid, groupType);
                    scope.Complete();
                    return groups;
            }
        }

        /// <summary>
        /// The query is built up step by step and only runs when the foreach enumerates it, so each
        /// optional filter becomes an extra SQL condition rather than an in-memory filter. For
        /// example, ownerGuid "" with groupType 2 yields every group of type 2 regardless of owner.
        /// </summary>
        private List<Group> GetGroupsImpl(string ownerGuid, int? groupType) {
            List<Group> groups = new List<Group>();
            IQueryable<xAB_contact_group> group = from a in DC.xAB_contact_groups select a;

            // Since a lot of code in other modules rely on being able to fetch all groups, as well
            // as only the ones for a specific owner, the parameter here is optional.
            if (!String.IsNullOrEmpty(ownerGuid)) {
                group = from a in @group where a.owner_guid == ownerGuid select a;
            }

            if (groupType.HasValue) {
                // Comparing against the nullable groupType directly is fine here because this line
                // is reached only when it has a value.
                group = group.Where(a => a.group_type == groupType);
            }

            Group tmpGroup;
            // Enumerating runs the query once, inside the open transaction, and each row is copied
            // into a fresh Group so callers never hold database entities.
            foreach (xAB_contact_group dal in group) {
                // instantiate BL item and call for ToBL to set property values
                tmpGroup = new Group();
                xAB_contact_group.ToBL(dal, tmpGroup);

                // add to list of elements
                groups.Add(tmpGroup);
            }

            return groups;
        }

        /// <summary>
        /// Returns null rather than throwing when no group has this id; the membership methods
        /// further down rely on that null to detect a missing group.
        /// </summary>
        public Group GetGroup(int groupId) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                Group retGroup = GetGroupImpl(groupId);
                scope.Complete();
                return retGroup;
            }
        }

        private Group GetGroupImpl(int groupId) {
            // FirstOrDefault yields null for an unknown id, which is passed back to the caller
            // unchanged.
            xAB_contact_group group = (from a in DC.xAB_contact_groups where a.contact_group_id == groupId select a).FirstOrDefault();
            if(group == null) {
                return null;
            }

            Group retGroup = new Group();
            xAB_contact_group.ToBL(group, retGroup);
            return retGroup;
        }

        /// <summary>
        /// Returns only the owner guid of the group, or null when the group id does not exist.
        /// </summary>
        public string GetGroupOwner(int groupId) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    string ownerGuid = GetGroupOwnerImpl(groupId);
                    scope.Complete();
                    return ownerGuid;
            }
        }

        private string GetGroupOwnerImpl(int groupId) {
            xAB_contact_group group = (from a in DC.xAB_contact_groups where a.contact_group_id == groupId select a).FirstOrDefault();
            if(group == null) {
                return null;
            }
            return group.owner_guid;
        }

        /// <summary>
        /// Finds groups through the membership table, so a contact that belongs to no group yields
        /// an empty list, not null.
        /// </summary>
        public List<Group> GetGroupsContainingContact(int contactId) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    List<Group> groups = GetGroupsContainingContactImpl(contactId);
                    scope.Complete();
                    return groups;
            }
        }

        private List<Group> GetGroupsContainingContactImpl(int contactId) {
            List<Group> groups = new List<Group>();
            // Each membership row for the contact is followed to its group, producing one group
            // per membership row.
            var resultGroups = from a in DC.xAB_contact_group_has_contacts
                               where a.contact_id == contactId
                               select a.xAB_contact_group;

            Group tmpGroup;
            foreach(xAB_contact_group dal in resultGroups) {
                tmpGroup = new Group();
                xAB_contact_group.ToBL(dal, tmpGroup);
                groups.Add(tmpGroup);
            }
            return groups;
        }

        /// <summary>
        /// Same optional filters as GetGroups: an empty ownerGuid means all owners and a null
        /// contactType means all types.
        /// </summary>
        public List<Contact> GetContacts(string ownerGuid, int? contactType) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    List<Contact> contacts = GetContactsImpl(ownerGuid, contactType);
                    scope.Complete();
                    return contacts;
            }
        }

        private List<Contact> GetContactsImpl(string ownerGuid, int? contactType) {
            List<Contact> contacts = new List<Contact>();
            IQueryable<xAB_contact> contact = from a in DC.xAB_contacts select a;

            if (!String.IsNullOrEmpty(ownerGuid)) {
                contact = from a in contact where a.owner_guid == ownerGuid select a;
            }

            // Contact types live in a separate table, so the filter is a join on contact_id rather
            // than a column test; each matching type row yields one result row for its contact.
            if (contactType != null) {
                var types = from a in DC.xAB_contact_types where a.contact_type == contactType.Value select a;
                contact = from contact_a in contact join contact_b in types on contact_a.contact_id equals contact_b.contact_id select contact_a;
            }

            foreach(xAB_contact dal in contact) {
                // instantiate BL item and call for ToBL to set property values
                Contact tmpContact = new Contact();
                xAB_contact.ToBL(dal, tmpContact);

                // add to list of elements
                contacts.Add(tmpContact);
            }

            return contacts;
        }

        /// <summary>
        /// Lookup by numeric id; returns null when the id is unknown. AddContactToGroupImpl and
        /// RemoveContactFromGroupImpl call this to check existence.
        /// </summary>
        public Contact GetContact(int contactId) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    Contact contact = GetContactImpl(contactId);
                    scope.Complete();
                    return contact;
            }
        }

        private Contact GetContactImpl(int contactId) {
            xAB_contact contact = (from a in DC.xAB_contacts where a.contact_id == contactId select a).FirstOrDefault();
            if(contact == null) {
                return null;
            }

            Contact tmpContact = new Contact();
            xAB_contact.ToBL(contact, tmpContact);
            return tmpContact;
        }


        /// <summary>
        /// Overload that looks the contact up by its guid instead of its numeric id; an unknown
        /// guid gives null.
        /// </summary>
        public Contact GetContact(string contactGuid) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    Contact contact = GetContactImpl(contactGuid);
                    scope.Complete();
                    return contact;
            }
        }

        private Contact GetContactImpl(string contactGuid) {
            xAB_contact dbContact = DC.xAB_contacts.Where(a => a.contact_guid == contactGuid).FirstOrDefault();
            if(dbContact == null) {
                return null;
            }

            Contact tmpContact = new Contact();
            xAB_contact.ToBL(dbContact, tmpContact);
            return tmpContact;
        }

        /// <summary>
        /// Returns just the owner guid of the contact with this guid, or null when no such contact
        /// exists.
        /// </summary>
        public string GetContactOwner(string contactGuid) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    string ownerGuid = GetContactOwnerImpl(contactGuid);
                    scope.Complete();
                    return ownerGuid;
            }
        }

        private string GetContactOwnerImpl(string contactGuid) {
            xAB_contact contact = DC.xAB_contacts.Where(a => a.contact_guid == contactGuid).FirstOrDefault();
            if(contact == null) {
                return null;
            }
            return contact.owner_guid;
        }

        /// <summary>
        /// Unlike GetContacts, ownerGuid is always applied as a filter here; use the two argument
        /// overload to search across every owner.
        /// </summary>
        public List<Contact> GetContactsWithIdent(string ownerGuid, string type, string id) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    List<Contact> contacts = GetContactsWithIdentImpl(ownerGuid, type, id);
                    scope.Complete();
                    return contacts;
            }
        }

        private List<Contact> GetContactsWithIdentImpl(string ownerGuid, string type, string id) {
            // Starts from the identifier table and navigates to the owning contact, so a contact
            // is returned once per identifier row that matches the type, the value and the owner.
            IQueryable<xAB_contact> contacts =
                from a in this.DC.xAB_contact_idents
                where
                    a.ident_type == type
                    && a.ident == id
                    && a.xAB_contact.owner_guid == ownerGuid
                select a.xAB_contact;

            List<Contact> ret = new List<Contact>();
            foreach (xAB_contact dal in contacts) {
                // instantiate BL item and call for ToBL to set property values
                Contact tmpContact = new Contact();
                xAB_contact.ToBL(dal, tmpContact);

                // add to list of elements
                ret.Add(tmpContact);
            }

            return ret;
        }

        /// <summary>
        /// Overload that matches identifier type and value for contacts of any owner.
        /// </summary>
        public List<Contact> GetContactsWithIdent(string type, string id) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    List<Contact> contacts = GetContactsWithIdentImpl(type, id);
                    scope.Complete();
                    return contacts;
            }
        }

        /// <summary>
        /// Both ident_type and ident must match for a row to be selected; there is no partial or
        /// type-only match.
        /// </summary>
        private List<Contact> GetContactsWithIdentImpl(string type, string id) {
            IQueryable<xAB_contact> contacts =
                from a in this.DC.xAB_contact_idents
                where
                    a.ident_type == type
                    && a.ident == id
                select a.xAB_contact;

            List<Contact> ret = new List<Contact>();
            foreach (xAB_contact dal in contacts) {
                // instantiate BL item and call for ToBL to set property values
                Contact tmpContact = new Contact();
                xAB_contact.ToBL(dal, tmpContact);

                // add to list of elements
                ret.Add(tmpContact);
            }

            return ret;
        }

        /// <summary>
        /// Lists the contacts that are members of one group, optionally narrowed to a single
        /// contact type; an empty group gives an empty list.
        /// </summary>
        public List<Contact> GetContactsInGroup(int groupId, int? contactType) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    List<Contact> contacts = GetContactsInGroupImpl(groupId, contactType);
                    scope.Complete();
                    return contacts;
            }
        }

        private List<Contact> GetContactsInGroupImpl(int groupId, int? contactType) {
            List<Contact> retContacts = new List<Contact>();
            // Members are reached through the membership table's navigation to the contact, so the
            // group itself is not loaded or checked for existence.
            IQueryable<xAB_contact> contacts = from a in DC.xAB_contact_group_has_contacts where a.contact_group_id == groupId select a.xAB_contact;

            // When a type is given, the same join on the type table as in GetContactsImpl narrows
            // the members to that type.
            if(contactType.HasValue) {
                var types = from a in DC.xAB_contact_types where a.contact_type == contactType.Value select a;
                contacts = from contact_a in contacts join contact_b in types on contact_a.contact_id equals contact_b.contact_id select contact_a;
            }

            Contact tmpContact;
            foreach(xAB_contact dalContact in contacts) {
                tmpContact = new Contact();
                xAB_contact.ToBL(dalContact, tmpContact);
                retContacts.Add(tmpContact);
            }

            return retContacts;
        }

        #endregion

        #region Store methods
        /// <summary>
        /// Returns the id of the stored group, which for a new group is the id assigned by the
        /// insert.
        /// </summary>
        public int StoreGroup(string ownerGuid, Group contactGroup) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    int groupId = StoreGroupImpl(ownerGuid, contactGroup);
                    scope.Complete();
                    return groupId;
            }
        }

        private int StoreGroupImpl(string ownerGuid, Group contactGroup) {
            xAB_contact_group group;
            // GroupId 0 marks a new group. For example, a Group with GroupId 0 for owner "A" is
            // inserted with owner "A", while GroupId 7 loads row 7 and updates it in place.
            if(contactGroup.GroupId == 0) {
                // insert new
                group = new xAB_contact_group();
                xAB_contact_group.ToDAL(contactGroup, group, ownerGuid);
                DC.xAB_contact_groups.InsertOnSubmit(group);
            } else {
                // update existing
                group = (from a in DC.xAB_contact_groups where a.contact_group_id == contactGroup.GroupId select a).FirstOrDefault();
                if(group == null) {
                    // An update for an id that has no row fails instead of silently inserting a
                    // new group.
                    throw new MissingPrimaryKeyException(String.Format("Missing contact_group_id key ({0}).", contactGroup.GroupId));
                }
                // An existing group may only be updated with its current owner; a call for group 7
                // owned by "B" with ownerGuid "A" throws before anything is submitted.
                if(group.owner_guid != ownerGuid) {
                    throw new Exception(String.Format("Wrong owner specified when updating an existring group. Current owner guid ({0}). Owner guid specified in method call ({1}). It is not possible to change group owners.", group.owner_guid, ownerGuid));
                }

                // To update a group owner is not supported, and group.owner_guid is therefore input into the ToDAL call to keep it from being overwitten
                // by content in contactGroup.OwnerGuid.
                xAB_contact_group.ToDAL(contactGroup, group, group.owner_guid);
            }
            // Inserts and updates are both written by this single submit inside the caller's
            // transaction.
            DC.SubmitChanges();

            // Read only after SubmitChanges, because for a new row the id is only known once the
            // insert has been submitted.
            return group.contact_group_id;
        }

        /// <summary>
        /// Removing a group id that does not exist completes without error, so repeating the call
        /// is harmless.
        /// </summary>
        public void RemoveGroup(int groupId) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    RemoveGroupImpl(groupId);
                    scope.Complete();
            }
        }

        private void RemoveGroupImpl(int groupId) {
            xAB_contact_group group = (from a in DC.xAB_contact_groups where a.contact_group_id == groupId select a).FirstOrDefault();
            if(group == null) {
                // group already deleted, return
                return;
            }

            DC.xAB_contact_groups.DeleteOnSubmit(group);
            DC.SubmitChanges();
        }

        /// <summary>
        /// Returns the id of the stored contact, which for a new contact is the id produced by the
        /// insert.
        /// </summary>
        public int StoreContact(string ownerGuid, Contact contactEntry) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    int contactId = StoreContactImpl(ownerGuid, contactEntry);
                    scope.Complete();

                    return contactId;
            }
        }

        private int StoreContactImpl(string ownerGuid, Contact contactEntry) {
            xAB_contact contact;
            // ContactId 0 means insert; any other value must name an existing contact owned by
            // ownerGuid, checked the same way as in StoreGroupImpl.
            if(contactEntry.ContactId == 0) {
                // insert new
                contact = new xAB_contact();
                xAB_contact.ToDAL(contactEntry, contact, ownerGuid);
                DC.xAB_contacts.InsertOnSubmit(contact);
            } else {
                // update existing
                contact = (from a in DC.xAB_contacts where a.contact_id == contactEntry.ContactId select a).FirstOrDefault();
                if(contact == null) {
                    throw new MissingPrimaryKeyException(String.Format("Missing contact_id key ({0}).", contactEntry.ContactId));
                }
                if(contact.owner_guid != ownerGuid) {
                    throw new Exception(String.Format("Wrong owner specified when updating an existring contact. Current owner guid ({0}). Owner guid specified in method call ({1}). It is not possible to change contact owners.", contact.owner_guid, ownerGuid));
                }

                // To update a contact owner is not supported, and contact.owner_guid is therefore input into the ToDAL call to keep it from being overwitten
                // by content in contactEntry.OwnerGuid.
                xAB_contact.ToDAL(contactEntry, contact, contact.owner_guid);
            }

            // Any submit failure is rethrown as a general Exception that carries the contact guid,
            // with the original error kept as the inner exception.
            try {
                DC.SubmitChanges();
            } catch(Exception ex) {
                throw new Exception(string.Format("Exception while submitting contact to the database. Contact guid ({0}).",
                    contactEntry.ContactGuid), ex);
            }

            // Read after the submit so that a newly inserted contact reports its assigned id.
            return contact.contact_id;
        }

        /// <summary>
        /// Removes by guid; a guid that matches no contact is ignored rather than treated as an
        /// error.
        /// </summary>
        public void RemoveContact(string contactGuid) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    RemoveContactImpl(contactGuid);
                    scope.Complete();
            }
        }

        private void RemoveContactImpl(string contactGuid) {
            xAB_contact contact = DC.xAB_contacts.Where(a => a.contact_guid == contactGuid).FirstOrDefault();
            if(contact == null) {
                return;
            }

            DC.xAB_contacts.DeleteOnSubmit(contact);
            DC.SubmitChanges();
        }

        /// <summary>
        /// Deletes every contact that has a type row with this contact type; when none match, the
        /// submit has nothing to write.
        /// </summary>
        public void RemoveContactsOfType(int contactType) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    RemoveContactsOfTypeImpl(contactType);
                    scope.Complete();
            }
        }

        private void RemoveContactsOfTypeImpl(int contactType) {
            // Contacts are selected through the type table, and the resulting query is passed
            // straight to DeleteAllOnSubmit, which marks each returned contact for deletion.
            IQueryable<xAB_contact> contacts = from a in this.DC.xAB_contact_types where a.contact_type == contactType select a.xAB_contact;
            DC.xAB_contacts.DeleteAllOnSubmit(contacts);
            DC.SubmitChanges();
        }

        public void AddContactToGroup(int groupId, int contactId) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    AddContactToGroupImpl(groupId, contactId);
                    scope.Complete();
            }
        }

        /// <summary>
        /// GetContact and GetGroup are the public versions, so each opens its own Required scope
        /// with the same ReadCommitted level, which joins the transaction opened by
        /// AddContactToGroup. A missing contact or group throws before any membership row is
        /// written.
        /// </summary>
        private void AddContactToGroupImpl(int groupId, int contactId) {
            Contact contact = GetContact(contactId);
            if(contact == null) {
                throw new Exception(String.Format("Unable to add contact id ({0}) to group id ({1}). Contact does not exist", contactId, groupId));
            }
            Group group = GetGroup(groupId);
            if(group == null) {
                throw new Exception(String.Format("Unable to add contact id ({0}) to group id ({1}). Group does not exist", contactId, groupId));
            }

            // The membership is inserted only when the pair is not already present, so adding
            // contact 5 to group 3 twice leaves one row and the second call does nothing.
            xAB_contact_group_has_contact item = (from a in DC.xAB_contact_group_has_contacts where a.contact_id == contactId && a.contact_group_id == groupId select a).FirstOrDefault();
            if(item == null) {
                xAB_contact_group_has_contact insItem = new xAB_contact_group_has_contact();
                insItem.contact_id = contactId;
                insItem.contact_group_id = groupId;
                DC.xAB_contact_group_has_contacts.InsertOnSubmit(insItem);
                DC.SubmitChanges();
            }
        }

        public void AddContactToGroup(int groupId, string contactGuid) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    AddContactToGroupImpl(groupId, contactGuid);
                    scope.Complete();
            }
        }

        /// <summary>
        /// The guid is first resolved to a loaded Contact, whose ContactId is then used for the
        /// membership row; an unknown guid throws instead of returning.
        /// </summary>
        private void AddContactToGroupImpl(int groupId, string contactGuid) {
            Contact contact = GetContact(contactGuid);
            if(contact == null) {
                throw new Exception(String.Format("Unable to add contact guid ({0}) to group id ({1}). Contact does not exist", contactGuid, groupId));
            }
            Group group = GetGroup(groupId);
            if(group == null) {
                throw new Exception(String.Format("Unable to add contact guid ({0}) to group id ({1}). Group does not exist", contactGuid, groupId));
            }

            xAB_contact_group_has_contact item = (from a in DC.xAB_contact_group_has_contacts where a.contact_id == contact.ContactId && a.contact_group_id == groupId select a).FirstOrDefault();
            if(item == null) {
                xAB_contact_group_has_contact insItem = new xAB_contact_group_has_contact();
                insItem.contact_id = contact.ContactId;
                insItem.contact_group_id = groupId;
                DC.xAB_contact_group_has_contacts.InsertOnSubmit(insItem);
                DC.SubmitChanges();
            }
        }

        public void RemoveContactFromGroup(int groupId, int contactId) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    RemoveContactFromGroupImpl(groupId, contactId);
                    scope.Complete();
            }
        }

        /// <summary>
        /// Both the contact and the group must exist or this throws, but a contact that is not in
        /// the group is not an error: the method just returns without deleting anything.
        /// </summary>
        private void RemoveContactFromGroupImpl(int groupId, int contactId) {
            Contact contact = GetContact(contactId);
            if(contact == null) {
                throw new Exception(String.Format("Unable to remove contact id ({0}) from group id ({1}). Contact does not exist", contactId, groupId));
            }
            Group group = GetGroup(groupId);
            if(group == null) {
                throw new Exception(String.Format("Unable to remove contact id ({0}) from group id ({1}). Group does not exist", contactId, groupId));
            }

            // At most one membership row is deleted, the first match for this contact and group
            // pair.
            xAB_contact_group_has_contact item = (from a in DC.xAB_contact_group_has_contacts where a.contact_id == contactId && a.contact_group_id == groupId select a).FirstOrDefault();
            if(item != null) {
                DC.xAB_contact_group_has_contacts.DeleteOnSubmit(item);
                DC.SubmitChanges();
            }
        }

        public void RemoveContactFromGroup(int groupId, string contactGuid) {
            ReloadDataContext();
            using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted })) {
                    RemoveContactFromGroupImpl(groupId, contactGuid);
                    scope.Complete();
            }
        }

        /// <summary>
        /// Same as the id-based removal, with the guid first resolved to the contact's numeric
        /// ContactId before the membership row is looked up.
        /// </summary>
        private void RemoveContactFromGroupImpl(int groupId, string contactGuid) {
            Contact contact = GetContact(contactGuid);
            if(contact == null) {
                throw new Exception(String.Format("Unable to remove contact guid ({0}) from group id ({1}). Contact does not exist", contactGuid, groupId));
            }
            Group group = GetGroup(groupId);
            if(group == null) {
                throw new Exception(String.Format("Unable to remove contact guid ({0}) from group id ({1}). Group does not exist", contactGuid, groupId));
            }

            xAB_contact_group_has_contact item = (from a in DC.xAB_contact_group_has_contacts where a.contact_id == contact.ContactId && a.contact_group_id == groupId select a).FirstOrDefault();
            if(item != null) {
                DC.xAB_contact_group_has_contacts.DeleteOnSubmit(item);
                DC.SubmitChanges();
            }
        }

        #endregion

        #endregion
    }
}
