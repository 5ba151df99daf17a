/*
 * Maps SMS contacts to and from address-book contacts. The abstract base copies the guid and three
 * named fields, and the editable SMSContact also tags the address-book contact with the User
 * contact type. When reading back, SMSGroup uses that tag to decide whether to build an SMSContact
 * or an SMSReadOnlyContact, so both directions must agree on the field names and the tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses
{
    /// <summary>
    /// Listing both subclasses lets members declared as SMSContactBase, such as SMSGroup.Members,
    /// carry either concrete type through data-contract serialization.
    /// </summary>
    [KnownType(typeof(SMSContact))]
    [KnownType(typeof(SMSReadOnlyContact))]
    // base class for both SMSContact and SMSReadOnlyContact
    // not part of contract, only base class with info about how translation is done to and from addressbook-object
    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public abstract class SMSContactBase
    {
        /// <summary>
        /// Field names under which the three values are stored in Contact.Fields. ToAddressBook
        /// writes them and FromAddressBook matches on them, so both must use these same strings.
        /// </summary>
        const string FirstNameField = "FirstName";
        const string LastNameField = "LastName";
        const string CellPhoneField = "CellPhone";

        protected SMSContactBase()
        {
            ContactTypes = new List<int>();
        }
        
        [DataMember]
        public string ContactGuid { get; set; }
        [DataMember]
        public List<int> ContactTypes { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
        [DataMember]
        public string CellPhone { get; set; }

        /// <summary>
        /// Throws on any null argument and otherwise only appends three fields. Fields already
        /// present, including ones with the same names, stay in place. ContactTypes is not written
        /// here; subclasses add their own types.
        /// </summary>
        public static void ToAddressBook(SMSContactBase lh, Contact rh)
        {
            if (lh == null || rh == null) { throw new Exception("Input parameter lh or rh was null in business class transform."); }
            rh.ContactGuid = lh.ContactGuid;
            rh.Fields.Add(new Field { FieldName = FirstNameField, Value = lh.FirstName });
            rh.Fields.Add(new Field { FieldName = LastNameField, Value = lh.LastName });
            rh.Fields.Add(new Field { FieldName = CellPhoneField, Value = lh.CellPhone });
        }
        /// <summary>
        /// Fields with other names are ignored. When a name occurs more than once, the last value
        /// wins. A missing name leaves the property at its current value, which is null for a fresh
        /// object.
        /// </summary>
        public static void FromAddressBook(Contact lh, SMSContactBase rh)
        {
            rh.ContactGuid = lh.ContactGuid;
            foreach (var f in lh.Fields)
            {
                switch (f.FieldName)
                {
                    case FirstNameField:
                        rh.FirstName = f.Value;
                        break;
                    case LastNameField:
                        rh.LastName = f.Value;
                        break;
                    case CellPhoneField:
                        rh.CellPhone = f.Value;
                        break;
                }
            }
            // Assigns the contact's own list instance rather than a copy, so changes through
            // either object affect both.
            rh.ContactTypes = lh.ContactTypes;
        }
    }

    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public class SMSContact : SMSContactBase
    {
        // Dummy constructor for serialization
        public SMSContact() : base()
        {
        }

        public SMSContact(string firstName, string lastName, string cellPhone)
            : base()
        {
            FirstName = firstName;
            LastName = lastName;
            CellPhone = cellPhone;
        }

        /// <summary>
        /// Adds the User type after the base copy. SMSGroup.FromAddressBook relies on this tag to
        /// rebuild an editable SMSContact.
        /// </summary>
        public static void ToAddressBook(SMSContact lh, Contact rh)
        {
            SMSContactBase.ToAddressBook(lh, rh);
            rh.ContactTypes.Add((int)enumContactType.User);
        }
        public static void FromAddressBook(Contact lh, SMSContact rh)
        {
            SMSContactBase.FromAddressBook(lh, rh);
        }
    }

    /// <summary>
    /// Built for address-book contacts without the User type. Only the read direction is defined at
    /// this level.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public class SMSReadOnlyContact : SMSContactBase
    {
        public static void FromAddressBook(Contact lh, SMSReadOnlyContact rh)
        {
            SMSContactBase.FromAddressBook(lh, rh);
        }
    }
}
