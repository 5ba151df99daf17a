/*
 * As a class fixture, AddressBookDatabase rebuilds the xAB_ schema once for the whole class: drop,
 * register the data layer, update. Every test shares that database, so each test uses random owner
 * GUIDs and checks only its own owners' rows. Most calls go through the business-layer
 * AddressBook. Calls it lacks go through an AddressBookDataLayer made right before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses;
using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA;
using Xunit;
using AddressBookBL = Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook;

namespace Tests.AddressBook
{
    /// <summary>The xAB_ schema made by DatabaseManager on the SQL Server stand-in.</summary>
    public class AddressBookDatabase
    {
        /// <summary>
        /// A fixed database name, so a new fixture drops whatever an earlier run left in it.
        /// </summary>
        public const string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=AddressBook_Test";

        public AddressBookDatabase()
        {
            // The drop comes before the schema is built, so every run starts from an empty
            // database.
            var dm = new DatabaseManager(ConnectionString, DatabaseType.MSSQL);
            dm.DropDatabase();
            dm.Add(typeof(AddressBookDataLayer));
            dm.UpdateAll(true);
        }
    }

    /// <summary>
    /// The address book as the SMS module uses it (AddressBook), and the data layer's own calls.
    /// Each test has owners of its own.
    /// </summary>
    public class AddressBookTests : IClassFixture<AddressBookDatabase>
    {
        private const string Cs = AddressBookDatabase.ConnectionString;

        /// <summary>
        /// ContactId is left unset, so StoreContact inserts a new contact. The random ContactGuid
        /// lets tests look the contact up by GUID.
        /// </summary>
        private static Contact NewContact(int contactType, string firstName)
        {
            var contact = new Contact { ContactGuid = Guid.NewGuid().ToString() };
            contact.ContactTypes.Add(contactType);
            contact.Fields.Add(new Field { FieldName = "FirstName", Value = firstName });
            return contact;
        }

        /// <summary>
        /// A data layer made just before its call: a transaction takes on the connection its
        /// thread was given last (DataLayerBaseHelper2), which must be this layer's own.
        /// </summary>
        private static AddressBookDataLayer NewDataLayer()
        {
            return new AddressBookDataLayer(Cs);
        }

        /// <summary>
        /// A random owner keeps each test's contacts and groups apart from the other tests' in the
        /// shared database.
        /// </summary>
        private static string NewOwner()
        {
            return Guid.NewGuid().ToString();
        }

        [Fact]
        public void StoresGroupsAndContactsOfAnOwnerAndFindsThem()
        {
            var owner = NewOwner();
            using (var ab = new AddressBookBL(Cs))
            {
                var anna = NewContact((int)enumContactType.User, "Anna");
                anna.Fields.Add(new Field { FieldName = "CellPhone", Value = "+4790000000" });
                anna.Idents.Add(new Ident { Type = "HPR", Value = "123" });
                var annaId = ab.StoreContact(owner, anna);
                ab.StoreContact(owner, NewContact((int)enumContactPersonType.ReadOnlySMS, "Bo"));
                // Stored under a different owner, this contact must not show up in the owner
                // queries below.
                ab.StoreContact(NewOwner(), NewContact((int)enumContactType.User, "Other"));
                var groupId = ab.StoreGroup(owner, new Group { GroupType = (int)enumGroupType.SMS, Name = "Ward 1" });
                ab.StoreGroup(owner, new Group { GroupType = (int)enumGroupType.Unknown, Name = "Other type" });
                ab.AddContactToGroup(groupId, annaId);

                // The query for the SMS person type yields Anna, who was stored with the User
                // contact type, and not Bo, who is ReadOnlySMS.
                var sms = ab.GetContacts(owner, (int)enumContactPersonType.SMS).Single();
                Assert.Equal(annaId, sms.ContactId);
                Assert.Equal(owner, sms.OwnerGuid);
                // Field order is not fixed, so the pairs are sorted descending: "FirstName=Anna"
                // sorts after "CellPhone=..." because F comes after C.
                Assert.Equal(new[] { "FirstName=Anna", "CellPhone=+4790000000" }, sms.Fields.Select(f => f.FieldName + "=" + f.Value).OrderByDescending(s => s));
                // A null type means all of the owner's contacts, Anna and Bo, and not the other
                // owner's contact. Groups count the same way.
                Assert.Equal(2, ab.GetContacts(owner, null).Count);
                Assert.Equal("Ward 1", ab.GetGroups(owner, (int)enumGroupType.SMS).Single().Name);
                Assert.Equal(2, ab.GetGroups(owner, null).Count);
                Assert.Equal(owner, ab.GetGroupOwner(groupId));

                Assert.Equal(anna.ContactGuid, ab.GetContact(annaId).ContactGuid);
                Assert.Equal(annaId, ab.GetContactFromContactGuid(anna.ContactGuid).ContactId);
                Assert.Equal(owner, ab.GetContactOwner(anna.ContactGuid));
                using (var dl = NewDataLayer())
                {
                    Assert.Equal("123", dl.GetContactsWithIdent(owner, "HPR", "123").Single().Idents.Single().Value);
                    // The same ident under a new owner finds nothing, so the ident lookup is
                    // limited to the given owner.
                    Assert.Empty(dl.GetContactsWithIdent(NewOwner(), "HPR", "123"));
                }
                Assert.Equal(annaId, ab.GetContactsInGroup(groupId, null).Single().ContactId);
                // Anna is still a User at this point, so filtering the group by ReadOnlySMS leaves
                // it empty.
                Assert.Empty(ab.GetContactsInGroup(groupId, (int)enumContactPersonType.ReadOnlySMS));
                Assert.Equal(groupId, ab.GetGroupsContainingContact(annaId).Single().GroupId);

                // An update replaces the contact's fields, types and idents.
                var renamed = NewContact((int)enumContactPersonType.ReadOnlySMS, "Anne");
                renamed.ContactId = annaId;
                renamed.ContactGuid = anna.ContactGuid;
                // The existing ContactId makes this an update, and the same id is returned.
                Assert.Equal(annaId, ab.StoreContact(owner, renamed));
                var stored = ab.GetContact(annaId);
                Assert.Equal("Anne", stored.Fields.Single().Value);
                Assert.Equal((int)enumContactPersonType.ReadOnlySMS, stored.ContactTypes.Single());
                // The renamed contact carried no idents, so Anna's HPR ident is gone after the
                // update.
                Assert.Empty(stored.Idents);
            }
        }

        [Fact]
        public void AddsAndRemovesGroupMembersByIdAndByGuid()
        {
            var owner = NewOwner();
            using (var ab = new AddressBookBL(Cs))
            {
                var a = NewContact((int)enumContactType.User, "A");
                var b = NewContact((int)enumContactType.User, "B");
                var aId = ab.StoreContact(owner, a);
                var bId = ab.StoreContact(owner, b);
                var groupId = ab.StoreGroup(owner, new Group { GroupType = (int)enumGroupType.SMS, Name = "G" });

                ab.AddContactToGroup(groupId, aId);
                // B is added by GUID, which finds the same contact as its id would.
                ab.AddContactToGroup(groupId, b.ContactGuid);
                // Adding A a second time leaves two members, as the next line shows.
                ab.AddContactToGroup(groupId, aId);
                Assert.Equal(new[] { aId, bId }, ab.GetContactsInGroup(groupId, null).Select(c => c.ContactId).OrderBy(i => i));

                ab.RemoveContactFromGroup(groupId, aId);
                using (var dl = NewDataLayer())
                {
                    // The data layer's removal by GUID empties the group together with the removal
                    // of A by id above.
                    dl.RemoveContactFromGroup(groupId, b.ContactGuid);
                }
                Assert.Empty(ab.GetContactsInGroup(groupId, null));
                Assert.Empty(ab.GetGroupsContainingContact(bId));

                // Throws<Exception> needs exactly Exception, not a subclass, both for an unknown
                // GUID and for a group id no row has.
                Assert.Throws<Exception>(() => ab.AddContactToGroup(groupId, Guid.NewGuid().ToString()));
                Assert.Throws<Exception>(() => ab.AddContactToGroup(groupId + 1000, aId));
                // The failed adds left the group as it was.
                Assert.Empty(ab.GetContactsInGroup(groupId, null));
            }
        }

        [Fact]
        public void RemovesContactsAndGroups()
        {
            var owner = NewOwner();
            // A contact type value no other contact in this class uses, so removing by type
            // touches only the two contacts stored here.
            const int onlyHere = 4711;
            using (var ab = new AddressBookBL(Cs))
            {
                var a = NewContact((int)enumContactType.User, "A");
                var aId = ab.StoreContact(owner, a);
                // T2 belongs to another owner. Removing by type deletes it as well, so that
                // removal is not limited to one owner.
                var typed = new List<int> { ab.StoreContact(owner, NewContact(onlyHere, "T1")), ab.StoreContact(NewOwner(), NewContact(onlyHere, "T2")) };
                var groupId = ab.StoreGroup(owner, new Group { Name = "G" });
                ab.AddContactToGroup(groupId, aId);
                ab.AddContactToGroup(groupId, typed[0]);

                ab.RemoveContact(a.ContactGuid);
                Assert.Null(ab.GetContact(aId));
                // Removing A also takes it out of the group, and only the typed contact stays.
                Assert.Equal(typed[0], ab.GetContactsInGroup(groupId, null).Single().ContactId);

                using (var dl = NewDataLayer())
                {
                    dl.RemoveContactsOfType(onlyHere);
                }
                Assert.All(typed, id => Assert.Null(ab.GetContact(id)));
                Assert.Empty(ab.GetContactsInGroup(groupId, null));

                // The owner's contacts are all gone by now, so GetContacts returns nothing after
                // the group is removed too.
                ab.RemoveGroup(groupId);
                Assert.Null(ab.GetGroup(groupId));
                Assert.Null(ab.GetGroupOwner(groupId));
                Assert.Empty(ab.GetContacts(owner, null));
            }
        }

        [Fact]
        public void AnotherOwnersContactOrGroupIsRefused()
        {
            var owner = NewOwner();
            var intruder = NewOwner();
            using (var ab = new AddressBookBL(Cs))
            {
                var contact = NewContact((int)enumContactType.User, "Mine");
                var contactId = ab.StoreContact(owner, contact);
                var groupId = ab.StoreGroup(owner, new Group { Name = "Mine" });

                var taken = NewContact((int)enumContactType.User, "Taken");
                taken.ContactId = contactId;
                // Storing over another owner's contact id, or another owner's group id, throws a
                // plain Exception.
                Assert.Throws<Exception>(() => ab.StoreContact(intruder, taken));
                Assert.Throws<Exception>(() => ab.StoreGroup(intruder, new Group { GroupId = groupId, Name = "Taken" }));

                // The refused calls changed nothing: the name, the owner and the group are as
                // stored.
                Assert.Equal("Mine", ab.GetContact(contactId).Fields.Single().Value);
                Assert.Equal(owner, ab.GetContactOwner(contact.ContactGuid));
                Assert.Equal("Mine", ab.GetGroup(groupId).Name);
                // The intruder has no contacts, so the refused store did not create one under the
                // intruder either.
                Assert.Empty(ab.GetContacts(intruder, null));
            }
        }
    }
}
