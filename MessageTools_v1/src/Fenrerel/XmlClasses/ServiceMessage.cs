/*
 * Defines the XmlSerializer mapping for the maMessage envelope: a root with
 * creator/version/replyto/id attributes and header, sender, receiver, regarding, confirm and body
 * children. Each type stores its XML data in public double-underscore fields that carry the
 * serializer attributes. Plain-named properties marked XmlIgnore wrap those fields. BodyBase is
 * one wide type holding every field any body may carry, and its request element nests a
 * requestmaMessage, which has the same envelope shape again. For value-typed members, a paired
 * bool Specified field decides whether the member is written at all.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.XmlClasses
{
	#region Definition for type 'maMessage'
	// XmlRoot
	[Serializable]
	[XmlRoot("maMessage", IsNullable=false)]	
	public class maMessage:	 ConvertToTypeBase, IRegardingParent
	{
		/// <summary>
		/// Root attributes: a null string leaves the attribute out of the output entirely.
		/// </summary>
		[XmlAttribute(AttributeName="creator", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __creator;
		
		[XmlAttribute(AttributeName="version", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __version;
		
		[XmlAttribute(AttributeName="replyto", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __replyto;
		
		[XmlAttribute(AttributeName="id", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __id;
		
		/// <summary>
		/// Because IsNullable is false, a null child is omitted from the output rather than written
		/// as a nil element.
		/// </summary>
		[XmlElement(typeof(Header), ElementName="header", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Header __header;

		[XmlElement(typeof(Sender), ElementName="sender", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Sender __sender;
		
		[XmlElement(typeof(Receiver), ElementName="receiver", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Receiver __receiver;
		
		[XmlElement(typeof(Regarding), ElementName="regarding", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Regarding __regarding;
		
		[XmlElement(typeof(Confirm), ElementName="confirm", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Confirm __confirm;
		
		/// <summary>
		/// Typed as BodyBase, which carries the union of all body fields. The type/typeid
		/// attributes on the body mark which kind it is, and the fields that kind does not use stay
		/// null.
		/// </summary>
		[XmlElement(typeof(BodyBase), ElementName="body", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public BodyBase __body;

		/// <summary>
		/// XmlIgnore keeps this wrapper from being written as a second regarding element, so the
		/// field alone carries the data.
		/// </summary>
		[XmlIgnore]
		public Regarding Regarding 
		{
			get { return __regarding; }
			set { __regarding = value; }
		}

		/// <summary>
		/// Every wrapper is marked XmlIgnore because XmlSerializer would otherwise serialize each
		/// public read/write property as well, writing each value twice beside its field.
		/// </summary>
		[XmlIgnore]
		public string creator
		{
			get
			{
				return this.__creator;
			}
			set
			{
				this.__creator = value;
			}
		}

		[XmlIgnore]
		public string version
		{
			get
			{
				return this.__version;
			}
			set
			{
				this.__version = value;
			}
		}

		[XmlIgnore]
		public string replyto
		{
			get
			{
				return this.__replyto;
			}
			set
			{
				this.__replyto = value;
			}
		}

		[XmlIgnore]
		public string id
		{
			get
			{
				return this.__id;
			}
			set
			{
				this.__id = value;
			}
		}
	}
	#endregion

	#region Definition for type 'BodyBase'
	// XmlType
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlType(TypeName="BodyBase")]	
	public class BodyBase:	 ConvertToTypeBase, IRegardingParent
	{
        /// <summary>
        /// Both dates are set straight on the fields, bypassing the setters, so their Specified
        /// flags stay false. The serializer therefore omits datetime and date unless a caller
        /// assigns them through the properties or sets the flags.
        /// </summary>
        public BodyBase()
        {
            this.__datetime = DateTime.Now;
            this.__date     = System.DateTime.Now;
        }

		/// <summary>
		/// An int cannot be null, so __typeidSpecified decides the output. XmlSerializer matches
		/// the flag by name, writes typeid only when it is true, and sets it to true when reading
		/// finds the attribute.
		/// </summary>
		[XmlAttribute(AttributeName="typeid", DataType="int")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __typeid;
		
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]		
		public bool __typeidSpecified;
		
		[XmlAttribute(AttributeName="type", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __type;
		
		/// <summary>
		/// Text elements: each is omitted when null, and is written as an empty element when it
		/// holds "".
		/// </summary>
		[XmlElement(ElementName="subject", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __subject;
		
		[XmlElement(ElementName="message", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __message;
		
		/// <summary>
		/// DataType "date" makes XmlSerializer write only the calendar part, for example
		/// 2000-01-31, so the time of day stored here is dropped on output and reads back as
		/// midnight.
		/// </summary>
		[XmlElement(ElementName="datetime", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="date")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.DateTime __datetime;
		
		/// <summary>
		/// The serializer matches this flag to __datetime by name; it becomes true only through the
		/// datetime or datetimeUtc setters or through deserialization.
		/// </summary>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]		
		public bool __datetimeSpecified;

		/// <summary>
		/// Kept as free text and never parsed or checked against __datetime.
		/// </summary>
		[XmlElement(ElementName="timeofday", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __timeofday;
		
		[XmlElement(ElementName="description", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __description;
		
		/// <summary>
		/// Reuses the Confirm type under the element name reminder.
		/// </summary>
		[XmlElement(typeof(Confirm), ElementName="reminder", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Confirm __reminder;
		
		/// <summary>
		/// These values are plain strings, including numeric-looking ones such as numpills, zip and
		/// dob, so whatever text was received passes through unparsed.
		/// </summary>
		[XmlElement(ElementName="delivery", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __delivery;

		[XmlElement(ElementName="pharmacy", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __pharmacy;
		
		[XmlElement(ElementName="drug", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __drug;
		
		[XmlElement(ElementName="drugstrength", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __drugstrength;
		
		[XmlElement(ElementName="numpills", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __numpills;

		[XmlElement(ElementName="firstname", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __firstname;
		
		[XmlElement(ElementName="lastname", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __lastname;
		
		[XmlElement(ElementName="cellphone", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __cellphone;
		
		[XmlElement(ElementName="phone", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __phone;
		
		[XmlElement(ElementName="email", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __email;
		
		[XmlElement(ElementName="address", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __address;
		
		[XmlElement(ElementName="zip", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __zip;
		
		[XmlElement(ElementName="dob", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __dob;
		
		[XmlElement(ElementName="role", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __role;
		
		/// <summary>
		/// A nested user element with its own id, names, dob and role, separate from the flat
		/// firstname/lastname/dob/role fields on the body itself.
		/// </summary>
		[XmlElement(typeof(UserInfo), ElementName="user", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UserInfo __user;
		
		[XmlElement(typeof(Regarding), ElementName="regarding", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Regarding __regarding;

		/// <summary>
		/// SMS values are all held as text, the status id included, so any conversion to another
		/// type happens outside these classes.
		/// </summary>
		[XmlElement(ElementName="smsid", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __smsid;
		
		[XmlElement(ElementName="smssender", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __smssender;
		
		[XmlElement(ElementName="smsstatusid", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __smsstatusid;
		
		[XmlElement(ElementName="smsstatusmessage", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __smsstatusmessage;
		
		/// <summary>
		/// Lets a body embed a complete message envelope. Because that envelope's body is a
		/// BodyBase again, the nesting can repeat to any depth.
		/// </summary>
		[XmlElement(typeof(requestmaMessage), ElementName="request", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public requestmaMessage __request;
		
		/// <summary>
		/// Same "date" data type as __datetime, so only the calendar date is serialized; the clock
		/// time belongs in __time.
		/// </summary>
		[XmlElement(ElementName="date", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="date")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.DateTime __date;
		
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __dateSpecified;
		
		[XmlElement(ElementName="time", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __time;

		[XmlIgnore]
		public Regarding Regarding 
		{
			get { return __regarding; }
			set { __regarding = value; }
		}

		/// <summary>
		/// Assigning through this setter always marks typeid as specified, so even 0 is written as
		/// typeid="0". Writing __typeid directly does not change the flag.
		/// </summary>
		[XmlIgnore]
		public int typeid
		{
			get
			{
				return this.__typeid;
			}
			set
			{
				this.__typeid = value;
				this.__typeidSpecified = true;
			}
		}

		[XmlIgnore]
		public string type
		{
			get
			{
				return this.__type;
			}
			set
			{
				this.__type = value;
			}
		}

		[XmlIgnore]
		public string subject
		{
			get
			{
				return this.__subject;
			}
			set
			{
				this.__subject = value;
			}
		}

		[XmlIgnore]
		public string message
		{
			get
			{
				return this.__message;
			}
			set
			{
				this.__message = value;
			}
		}

		/// <summary>
		/// Like typeid, assignment here sets the Specified flag so the element will be written.
		/// </summary>
		[XmlIgnore]
		public System.DateTime datetime
		{
			get
			{
				return this.__datetime;
			}
			set
			{
				this.__datetime = value;
				this.__datetimeSpecified = true;
			}
		}

        /// <summary>
        /// Stores local time and converts on each access. For example, in a UTC+1 zone, setting
        /// 12:00 UTC stores 13:00 local and reading gives 12:00 UTC. A value of Unspecified kind is
        /// treated as UTC by the setter but as local by the getter.
        /// </summary>
        [XmlIgnore]
        public System.DateTime datetimeUtc
        {
            get
            {
                return __datetime.ToUniversalTime();
            }
            set
            {
                this.__datetime = value.ToLocalTime();
                this.__datetimeSpecified = true;
            }
        }

		/// <summary>
		/// Free-text time string, serialized only when non-null.
		/// </summary>
		[XmlIgnore]
		public string timeofday
		{
			get
			{
				return this.__timeofday;
			}
			set
			{
				this.__timeofday = value;
			}
		}

		/// <summary>
		/// Plain text wrappers with no flag or conversion; null clears the element from the output.
		/// </summary>
		[XmlIgnore]
		public string description
		{
			get
			{
				return this.__description;
			}
			set
			{
				this.__description = value;
			}
		}

		[XmlIgnore]
		public string delivery
		{
			get
			{
				return this.__delivery;
			}
			set
			{
				this.__delivery = value;
			}
		}

		[XmlIgnore]
		public string pharmacy
		{
			get
			{
				return this.__pharmacy;
			}
			set
			{
				this.__pharmacy = value;
			}
		}

		[XmlIgnore]
		public string drug
		{
			get
			{
				return this.__drug;
			}
			set
			{
				this.__drug = value;
			}
		}

		[XmlIgnore]
		public string drugstrength
		{
			get
			{
				return this.__drugstrength;
			}
			set
			{
				this.__drugstrength = value;
			}
		}

		[XmlIgnore]
		public string numpills
		{
			get
			{
				return this.__numpills;
			}
			set
			{
				this.__numpills = value;
			}
		}

		[XmlIgnore]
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

		[XmlIgnore]
		public string lastname
		{
			get
			{
				return this.__lastname;
			}
			set
			{
				this.__lastname = value;
			}
		}

		[XmlIgnore]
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

		[XmlIgnore]
		public string phone
		{
			get
			{
				return this.__phone;
			}
			set
			{
				this.__phone = value;
			}
		}

		[XmlIgnore]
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

		[XmlIgnore]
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

		[XmlIgnore]
		public string zip
		{
			get
			{
				return this.__zip;
			}
			set
			{
				this.__zip = value;
			}
		}

		/// <summary>
		/// Date of birth is held as a string, so no format is enforced.
		/// </summary>
		[XmlIgnore]
		public string dob
		{
			get
			{
				return this.__dob;
			}
			set
			{
				this.__dob = value;
			}
		}

		[XmlIgnore]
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
		
		/// <summary>
		/// Marks __date as specified, so the element is written even when the value was already the
		/// constructor's default.
		/// </summary>
		[XmlIgnore]
		public System.DateTime date
		{
			get
			{
				return this.__date;
			}
			set
			{
				this.__date = value;
				this.__dateSpecified = true;
			}
		}

        /// <summary>
        /// Same local-time storage as datetimeUtc: the setter converts to local and the getter
        /// converts back to UTC on each read.
        /// </summary>
        [XmlIgnore]
        public System.DateTime dateUtc
        {
            get
            {
                return __date.ToUniversalTime();
            }
            set
            {
                this.__date = value.ToLocalTime();
                this.__dateSpecified = true;
            }
        }

        /// <summary>
        /// Plain string pairing with __date, since the date element keeps no time part.
        /// </summary>
        [XmlIgnore]
		public string time
		{
			get
			{
				return this.__time;
			}
			set
			{
				this.__time = value;
			}
		}
	}
	#endregion

	#region Definition for type 'UserInfo'
	// XmlType
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlType(TypeName="UserInfo")]	
	public class UserInfo:	 ConvertToTypeBase, IRegardingParent
	{
		/// <summary>
		/// User id travels as an XML attribute on the user element, not as a child element.
		/// </summary>
		[XmlAttribute(AttributeName="id", DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __id;
		
		[XmlElement(ElementName="firstname", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __firstname;
		
		[XmlElement(ElementName="lastname", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __lastname;

		[XmlElement(ElementName="dob", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __dob;
		
		[XmlElement(ElementName="role", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __role;
		
		[XmlElement(typeof(Regarding), ElementName="regarding", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Regarding __regarding;
		
		/// <summary>
		/// Unlike the other fields, __certificate has no property wrapper and is reached only
		/// through the field.
		/// </summary>
		[XmlElement(typeof(Certificate), ElementName="certificate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Certificate __certificate;

		/// <summary>
		/// Exposes the nested regarding element; XmlIgnore stops it from being serialized a second
		/// time.
		/// </summary>
		[XmlIgnore]
		public Regarding Regarding 
		{
			get { return __regarding; }
			set { __regarding = value; }
		}

		[XmlIgnore]
		public string id
		{
			get
			{
				return this.__id;
			}
			set
			{
				this.__id = value;
			}
		}

		[XmlIgnore]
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

		[XmlIgnore]
		public string lastname
		{
			get
			{
				return this.__lastname;
			}
			set
			{
				this.__lastname = value;
			}
		}

		[XmlIgnore]
		public string dob
		{
			get
			{
				return this.__dob;
			}
			set
			{
				this.__dob = value;
			}
		}

		[XmlIgnore]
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
	#endregion

	#region Definition for type 'typeCollection'
	/// <summary>
	/// Wraps ArrayList with string-typed Add, Insert, Remove and indexer. The inherited
	/// object-typed members can still store other types.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]	
	public class typeCollection:	ArrayList
	{
		/// <summary>
		/// Returns the same string it stored, so a caller can add an item and use it in one
		/// expression.
		/// </summary>
		public string Add(string obj)
		{
			base.Add((object) obj);
			return obj;
		}
		
		/// <summary>
		/// Appends an empty string, not null, and returns it.
		/// </summary>
		public string Add()
		{
			return Add("");
		}

		public void Insert(int index, string obj)
		{
			base.Insert(index, (object) obj);
		}

		public void Remove(string obj)
		{
			base.Remove((object) obj);
		}

		/// <summary>
		/// The getter casts each item to string, so an item of another type stored through the base
		/// ArrayList members throws InvalidCastException when read here; null passes through.
		/// </summary>
		public string this[int index]
		{
			get { return (string) base[index]; }
			set { base[index] = value; }
		}
	}
	#endregion

	#region Definition for type 'requestmaMessage'
	// XmlType
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlType(TypeName="requestmaMessage")]	
	public class requestmaMessage
	{
		/// <summary>
		/// Same attributes and children as maMessage, but it neither derives from ConvertToTypeBase
		/// nor declares IRegardingParent, and it has no Regarding wrapper.
		/// </summary>
		[XmlAttribute(AttributeName="creator", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __creator;
		
		[XmlAttribute(AttributeName="version", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __version;
		
		[XmlAttribute(AttributeName="replyto", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __replyto;
		
		[XmlAttribute(AttributeName="id", DataType="string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __id;
		
		[XmlElement(typeof(Header), ElementName="header", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Header __header;
		
		[XmlElement(typeof(Sender), ElementName="sender", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Sender __sender;
		
		[XmlElement(typeof(Receiver), ElementName="receiver", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Receiver __receiver;

		[XmlElement(typeof(Regarding), ElementName="regarding", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Regarding __regarding;
		
		[XmlElement(typeof(Confirm), ElementName="confirm", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public Confirm __confirm;
		
		/// <summary>
		/// The nested body is again a BodyBase, whose own request element can hold a further
		/// requestmaMessage.
		/// </summary>
		[XmlElement(typeof(BodyBase), ElementName="body", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public BodyBase __body;

		/// <summary>
		/// Wrappers are marked XmlIgnore so each value is written only once, through its field.
		/// </summary>
		[XmlIgnore]
		public string creator
		{
			get
			{
				return this.__creator;
			}
			set
			{
				this.__creator = value;
			}
		}

		[XmlIgnore]
		public string version
		{
			get
			{
				return this.__version;
			}
			set
			{
				this.__version = value;
			}
		}

		[XmlIgnore]
		public string replyto
		{
			get
			{
				return this.__replyto;
			}
			set
			{
				this.__replyto = value;
			}
		}

		[XmlIgnore]
		public string id
		{
			get
			{
				return this.__id;
			}
			set
			{
				this.__id = value;
			}
		}
	}
	#endregion
}
