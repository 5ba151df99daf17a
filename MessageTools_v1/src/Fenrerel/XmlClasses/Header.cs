/*
 * Maps message header and party elements to and from XML through XmlSerializer. The public
 * double-underscore fields carry most of the element and attribute mappings, and the plain-named
 * properties marked XmlIgnore give code the same values without changing the XML. Header keeps one
 * local timestamp for the send time of day and another for the send date, and its typed setters
 * raise the Specified flags that XmlSerializer reads. Sender and Receiver map the same party
 * elements under an id attribute, and Regarding maps a subset without id or contact fields.
 * Confirm holds repeated type elements in a collection it creates on first use, and Certificate
 * holds a single type attribute.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Xml.Schema;
using System.Xml;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.XmlClasses
{
  /// <remarks/>
  [System.Xml.Serialization.XmlTypeAttribute("Header")]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [Serializable()]
  public class Header
  {
    /// <remarks/>
    [XmlIgnore()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public DateTime __senttime = DateTime.Now;

    /// <remarks/>
    [XmlIgnore()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool __senttimeSpecified;

    /// <remarks/>
    [XmlElement(DataType = "string", ElementName = "senttime")]
    public string TimeString
    {
      // Serialized as the senttime element in place of __senttime, which XmlSerializer skips. No
      // TimeStringSpecified member exists, so this element is written for every serialized Header.
      get
      {
        // Writes only the 24-hour time of day from the shared timestamp, so 14:05:09 on any date
        // gives "14:05:09"; the date part travels separately in sentdate.
        return this.__senttime.ToString("HH:mm:ss");
      }
      set
      {
        // A null value throws at the length check below, since no null test comes first.
        string s = value;
          
        // Anything after the eighth character is cut off, so "14:05:09.250" or "14:05:09+01:00" is
        // parsed as "14:05:09". A shorter string is passed on unchanged and must still match the
        // pattern exactly.
        if(s.Length > 8)
        {
          s = s.Substring(0, 8);
        }
        // With a time-only pattern, ParseExact fills in the current date and gives an Unspecified
        // kind, and a string that does not fit HH:mm:ss throws FormatException. Unlike the
        // senttime setters, this one leaves __senttimeSpecified as it was.
        this.__senttime = DateTime.ParseExact(s, "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    public DateTime senttime
    {
      // Gives code the same timestamp that TimeString formats, including the date part that
      // TimeString drops.
      get
      {
        return this.__senttime;
      }
      set
      {
        // Replaces both the date and the time in the shared field, so the next TimeString read
        // reflects this value.
        this.__senttime = value;
        // Marks that a caller set the time explicitly; the default set at construction leaves this
        // false.
        this.__senttimeSpecified = true;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    public DateTime senttimeUtc
    {
      get
      {
        // Converts on each read. A value of Local or Unspecified kind, as the construction default
        // and TimeString results are, is treated as local time.
        return this.__senttime.ToUniversalTime();
      }
      set
      {
        // Stored as local time so that TimeString writes the local clock time. A Local input is
        // kept unchanged, a UTC input such as 12:00Z becomes 13:00 on a machine one hour ahead of
        // UTC, and an Unspecified input is treated as UTC before conversion.
        this.__senttime = value.ToLocalTime();
        this.__senttimeSpecified = true;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "sentdate", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "date")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public System.DateTime __sentdate = DateTime.Now;

    /// <remarks/>
    [XmlIgnore()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool __sentdateSpecified;

    /// <remarks/>
    [XmlIgnore()]
    public DateTime sentdate
    {
      get
      {
        // Returns the field that XmlSerializer maps to the sentdate element with the xsd date
        // type, so only year, month and day survive a round trip.
        return this.__sentdate;
      }
      set
      {
        // Any time of day in the assigned value stays in memory but is not written, because the
        // date data type drops it.
        this.__sentdate = value;
        // XmlSerializer reads __sentdateSpecified as the presence flag for __sentdate. So sentdate
        // is written only after this setter or sentdateUtc sets the flag, and deserializing a
        // document that contains sentdate sets it back to true.
        this.__sentdateSpecified = true;
      }
    }

    /// <remarks/>
    [XmlIgnore()]
    public DateTime sentdateUtc
    {
      get
      {
        // The DateTime.Now default carries the construction time, so near midnight the UTC view
        // can fall on another day than the date that gets serialized.
        return this.__sentdate.ToUniversalTime();
      }
      set
      {
        // Uses the same conversion as senttimeUtc, and the local result is what the date element
        // carries. A late-evening UTC instant can therefore be written as the next day on a
        // machine east of UTC.
        this.__sentdate = value.ToLocalTime();
        this.__sentdateSpecified = true;
      }
    }
  }

  /// <remarks/>
  [System.Xml.Serialization.XmlTypeAttribute("Sender")]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [Serializable()]
  public class Sender
  {
    /// <remarks/>
    [XmlAttribute(AttributeName = "id", DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __id;

    /// <remarks/>
    [XmlIgnore()]
    public string id
    {
      get
      {
        // Returns __id, which XmlSerializer writes as the id attribute of the element holding this
        // Sender.
        return this.__id;
      }
      set
      {
        // No check is made; a null id leaves the id attribute out of the output.
        this.__id = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "lastname", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __lastname;

    /// <remarks/>
    [XmlIgnore()]
    public string lastname
    {
      get
      {
        return this.__lastname;
      }
      set
      {
        // The XML name comes from the attribute on __lastname, so renaming this property does not
        // change the element name.
        this.__lastname = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "firstname", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __firstname;

    /// <remarks/>
    [XmlIgnore()]
    public string firstname
    {
      get
      {
        return this.__firstname;
      }
      set
      {
        // Because __firstname has IsNullable false, a null value omits the firstname element
        // instead of writing an empty or nil element.
        this.__firstname = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "address", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __address;

    /// <remarks/>
    [XmlIgnore()]
    public string address
    {
      get
      {
        return this.__address;
      }
      set
      {
        // Stored as a single string; the address element has no inner structure here.
        this.__address = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "cellphone", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __cellphone;

    /// <remarks/>
    [XmlIgnore()]
    public string cellphone
    {
      get
      {
        return this.__cellphone;
      }
      set
      {
        // The cellphone text is written as given, with no format check.
        this.__cellphone = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "email", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __email;

    /// <remarks/>
    [XmlIgnore()]
    public string email
    {
      get
      {
        return this.__email;
      }
      set
      {
        // The email string is stored without any check of its form.
        this.__email = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "dob", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __dob;

    /// <remarks/>
    [XmlIgnore()]
    public string dob
    {
      get
      {
        return this.__dob;
      }
      set
      {
        // The date of birth is kept as a string with DataType string, so it is never parsed as a
        // date and its format is whatever the caller or the incoming XML supplies.
        this.__dob = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "role", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __role;

    /// <remarks/>
    [XmlIgnore()]
    public string role
    {
      get
      {
        return this.__role;
      }
      set
      {
        // Role is free text in this class; nothing ties it to a code list.
        this.__role = value;
      }
    }
  }

  /// <remarks/>
  [System.Xml.Serialization.XmlTypeAttribute("Receiver")]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [Serializable()]
  public class Receiver
  {
    /// <remarks/>
    [XmlAttribute(AttributeName = "id", DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __id;

    /// <remarks/>
    [XmlIgnore()]
    public string id
    {
      get
      {
        // Mapped exactly like Sender.id, so both parties share the same XML shape.
        return this.__id;
      }
      set
      {
        this.__id = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "lastname", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __lastname;

    /// <remarks/>
    [XmlIgnore()]
    public string lastname
    {
      get
      {
        return this.__lastname;
      }
      set
      {
        // As in Sender, a null value omits the lastname element.
        this.__lastname = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "firstname", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __firstname;

    /// <remarks/>
    [XmlIgnore()]
    public string firstname
    {
      get
      {
        return this.__firstname;
      }
      set
      {
        this.__firstname = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "address", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __address;

    /// <remarks/>
    [XmlIgnore()]
    public string address
    {
      get
      {
        return this.__address;
      }
      set
      {
        this.__address = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "cellphone", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __cellphone;

    /// <remarks/>
    [XmlIgnore()]
    public string cellphone
    {
      get
      {
        return this.__cellphone;
      }
      set
      {
        this.__cellphone = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "email", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __email;

    /// <remarks/>
    [XmlIgnore()]
    public string email
    {
      get
      {
        return this.__email;
      }
      set
      {
        this.__email = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "dob", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __dob;

    /// <remarks/>
    [XmlIgnore()]
    public string dob
    {
      get
      {
        return this.__dob;
      }
      set
      {
        // The date of birth stays a string here too, with no date parsing.
        this.__dob = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "role", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __role;

    /// <remarks/>
    [XmlIgnore()]
    public string role
    {
      get
      {
        return this.__role;
      }
      set
      {
        this.__role = value;
      }
    }
  }

  /// <remarks/>
  [System.Xml.Serialization.XmlTypeAttribute("Regarding")]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [Serializable()]
  public class Regarding
  {
    /// <remarks/>
    [XmlElement(ElementName = "lastname", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __lastname;

    /// <remarks/>
    [XmlIgnore()]
    public string lastname
    {
      get
      {
        // Regarding carries only names, date of birth and role, and has no id attribute.
        return this.__lastname;
      }
      set
      {
        this.__lastname = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "firstname", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __firstname;

    /// <remarks/>
    [XmlIgnore()]
    public string firstname
    {
      get
      {
        return this.__firstname;
      }
      set
      {
        this.__firstname = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "dob", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __dob;

    /// <remarks/>
    [XmlIgnore()]
    public string dob
    {
      get
      {
        return this.__dob;
      }
      set
      {
        // Plain text, as in Sender and Receiver.
        this.__dob = value;
      }
    }

    /// <remarks/>
    [XmlElement(ElementName = "role", Form = XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string __role;

    /// <remarks/>
    [XmlIgnore()]
    public string role
    {
      get
      {
        return this.__role;
      }
      set
      {
        this.__role = value;
      }
    }
  }

  /// <remarks/>
  [System.Xml.Serialization.XmlTypeAttribute("Confirm")]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [Serializable()]
  public class Confirm
  {
    /// <remarks/>
    [XmlElement(Type = typeof(string), ElementName = "type", Form = XmlSchemaForm.Qualified, IsNullable = false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public typeCollection __typeCollection = null;

    /// <remarks/>
    [DispId(-4)]
    public System.Collections.IEnumerator GetEnumerator() { return typeCollection.GetEnumerator(); }  /// <remarks/>
    /// <summary>
    /// Goes through the typeCollection property, so the backing collection is created on first use;
    /// the returned string comes from that collection's Add.
    /// </summary>
    public string Add(string obj) { return typeCollection.Add(obj); }
    /// <remarks/>
    [XmlIgnore()]
    public string this[int index]
    {
      // Index range checks are left to typeCollection. Remove(int) reads through this same indexer
      // and then passes the found string, not the index, to the collection's Remove.
      get { return typeCollection[index]; }
    }
    /// <remarks/>
    [XmlIgnore()]
    public int Count
    {
      // Reading Count also creates an empty collection if none exists yet, so it returns 0 instead
      // of failing on a null field.
      get { return typeCollection.Count; }
    }
    /// <remarks/>
    public void Clear() { typeCollection.Clear(); }
    /// <remarks/>
    public string Remove(int index) { string tmp = typeCollection[index]; typeCollection.Remove(tmp); return tmp; }
    /// <remarks/>
    public void Remove(object obj) { typeCollection.Remove(obj); }
    /// <remarks/>
    [XmlIgnore()]
    public typeCollection typeCollection
    {
      // Lazy creation lets every member above work on a new Confirm, including one deserialized
      // from XML with no type elements. Assigning null through the setter is undone by the next
      // read.
      get { if (__typeCollection == null) { __typeCollection = new typeCollection(); } return this.__typeCollection; }
      // Replaces the list that __typeCollection serializes as repeated type elements, one per
      // string, with no wrapping element.
      set { __typeCollection = value; }
    }
  }
  /// <remarks/>
  [System.Xml.Serialization.XmlTypeAttribute("Certificate")]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [Serializable()]
  public class Certificate
  {
    /// <remarks/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlAttribute(AttributeName = "type", DataType = "string")]
    public string __type;

    /// <remarks/>
    [XmlIgnore()]
    public string type
    {
      get
      {
        // Returns the text of the type attribute; Certificate maps no element content of its own.
        return this.__type;
      }
      set
      {
        // A null value leaves the type attribute out when serializing.
        this.__type = value;
      }
    }
  }
}
