/*
 * Maps an SMS group to and from an address-book group. FromAddressBook rebuilds the member list
 * from a separately supplied list of contacts and turns each one into an editable or read-only SMS
 * contact by its contact types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses
{
    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public class SMSGroup
    {
        public SMSGroup()
        {
            Members = new List<SMSContactBase>();
        }
        
        public SMSGroup(string name, string description)
        {
            Name = name;
            Description = description;
            
            // Members is still null at this point because this constructor does not chain to the
            // default one, so an empty list is always created.
            Members = Members ?? new List<SMSContactBase>();
        }

        [DataMember]
        public int GroupId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public List<SMSContactBase> Members { get; set; }

        public static void ToAddressBook(SMSGroup lh, Group rh)
        {
            rh.Name = lh.Name;
            rh.GroupId = lh.GroupId;
            rh.Description = lh.Description;
            // Writes the fixed group type 1 for every group. Members are not transferred in this
            // direction.
            rh.GroupType = 1;
        }
        public static void FromAddressBook(Group lh, SMSGroup rh, List<Contact> lhMembers)
        {
            rh.GroupId = lh.GroupId;
            rh.Name = lh.Name;
            rh.Description = lh.Description;
            // Clearing before refilling keeps repeated calls from piling up members. This needs
            // Members to be non-null, which both constructors ensure.
            rh.Members.Clear();

            foreach (var c in lhMembers)
            {
                // For example, a contact whose types include User becomes an SMSContact, while one
                // with an empty type list becomes an SMSReadOnlyContact.
                if (c.ContactTypes.Contains((int)enumContactType.User))
                {
                    SMSContact newContact = new SMSContact();
                    SMSContact.FromAddressBook(c, newContact);
                    rh.Members.Add(newContact);
                }
                else
                {
                    SMSReadOnlyContact newContact = new SMSReadOnlyContact();
                    SMSReadOnlyContact.FromAddressBook(c, newContact);
                    rh.Members.Add(newContact);
                }
            }
        }
    }
}
