namespace www.belrafen.org.OTA.Brd.Lib.Collaboration.Email.v3_0
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Xml.Schema;
	using System.Xml;
	
	/// <summary>
	/// Classes that make up the Velrevex Information Object for E-mail
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("info", Namespace="http://www.belrafen.org/OTA/Brd/Lib/Collaboration/Email/v3_0", IsNullable=false)]
	public partial class info
	{
		#region Private Fields
		
		/// <summary>
		/// Plain int with no matching noOfMessagesSpecified flag, so XmlSerializer always writes
		/// this element. An unset count goes out as 0, and -1 only appears if the caller stores it.
		/// </summary>
		private int _noOfMessages;
		/// <summary>
		/// A null system is left out of the output, because the element attribute does not set
		/// IsNullable.
		/// </summary>
		private system _system;
		
		#endregion
		
		#region Public Properties

		/// <summary>
		/// The count of how many messages (mail items) are currently in the store. If there is an error, this is -1, or omitted.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public int noOfMessages
		{
			// Returns whatever was stored. Nothing here checks for the -1 error value.
			get { return _noOfMessages; }
			set { _noOfMessages = value; }
		}
		
		/// <summary>
		/// Standardised System Information Object
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public system system
		{
			get { return _system; }
			set { _system = value; }
		}
		
		#endregion
	}
	
	/// <summary>
	/// Standardised System Information Object
	/// 
	/// This contains all the common elements that are used across the System Integration processes. 
	/// 
	/// Unless otherwise indicated, these items are informational and any technical implimentation is not specified. Any technology that provides a similar service could be used.
	/// </summary>
	public partial class system
	{
		#region Private Fields
		
		/// <summary>
		/// Fields that have a paired ...Specified bool are written only when that bool is true.
		/// Every other numeric field is always written, and an unset one goes out as 0.
		/// </summary>
		private long _CPUTime;
		private long _CPULimit;
		/// <summary>
		/// uint caps this value at 4294967295 bytes (just under 4 GiB), while RAMLimit is a long
		/// and can go far higher.
		/// </summary>
		private uint _RAMBytes;
		private long _RAMPercent;
		private long _RAMLimit;
		private long _sockets;
		/// <summary>
		/// Follows XmlSerializer's "{member}Specified" naming. Renaming either member separately
		/// breaks the pairing, and the element is then always written.
		/// </summary>
		private bool _socketsSpecified;
		private long _socketsLimit;
		private bool _socketsLimitSpecified;
		private long _diskSpace;
		private bool _diskSpaceSpecified;
		private long _diskSpaceLimit;
		private bool _diskSpaceLimitSpecified;
		private long _diskSpacePercent;
		private long _diskSpaceLimitPercent;
		private string _OS;
		private string _OSVersion;
		private string _machine;
		private string _machineVersion;
		private string _machineSerialNumber;
		private string _machineUUID;
		private long _machineLoad;
		private long _machineLoadLimit;
		private long _machineLoadPercent;
		private long _networkDowload;
		private bool _networkDowloadSpecified;
		private long _networkDowloadLimit;
		private bool _networkDowloadLimitSpecified;
		private long _networkUpload;
		private bool _networkUploadSpecified;
		private long _networkUploadLimit;
		private bool _networkUploadLimitSpecified;
		private long _networkOutstanding;
		private bool _networkOutstandingSpecified;
		private long _networkOutstandingLimit;
		private bool _networkOutstandingLimitSpecified;
		private long _openMessageCount;
		private long _openMessageCountLimit;
		private long _outstandingMessages;
		private bool _outstandingMessagesSpecified;
		private long _outstandingMessagesLimit;
		private bool _outstandingMessagesLimitSpecified;
		private long _database;
		private long _onlineDuration;
		
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Time in seconds, the CPU has been used for this application
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long CPUTime
		{
			// Stored as given. The seconds unit is a convention for callers and is not converted
			// here.
			get { return _CPUTime; }
			set { _CPUTime = value; }
		}
		
		/// <summary>
		/// Time limit in seconds, that the CPU may be used for this application
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long CPULimit
		{
			get { return _CPULimit; }
			set { _CPULimit = value; }
		}
		
		/// <summary>
		/// How much RAM is being used by this application measured in Bytes
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public uint RAMBytes
		{
			// Values above 4294967295 cannot be assigned without an explicit cast, which wraps the
			// number.
			get { return _RAMBytes; }
			set { _RAMBytes = value; }
		}
		
		/// <summary>
		/// (RAM_BYTES/RAM_LIMIT) * 100%
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long RAMPercent
		{
			// Not derived from RAMBytes and RAMLimit here, so the caller must compute it. For
			// example, 536870912 used of a 2147483648 limit is (536870912 / 2147483648) * 100 =
			// 25. The result is truncated to a whole number because the field is a long.
			get { return _RAMPercent; }
			set { _RAMPercent = value; }
		}
		
		/// <summary>
		/// How much RAM may be used by this application measured in Bytes
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long RAMLimit
		{
			get { return _RAMLimit; }
			set { _RAMLimit = value; }
		}
		
		/// <summary>
		/// Browsable(false) hides this member from designer property grids. It has no effect on XML
		/// output.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long sockets
		{
			// Written only when socketsSpecified is true, so a 0 with the flag false never reaches
			// the XML.
			get { return _sockets; }
			set { _sockets = value; }
		}
		
		/// <summary>
		/// XmlIgnore stops the flag from being written as its own element. XmlSerializer still
		/// reads it to decide whether sockets is written. On deserialization it is set to true when
		/// the element is present.
		/// </summary>
		[XmlIgnore()]
		public bool socketsSpecified
		{
			get { return _socketsSpecified; }
			set { _socketsSpecified = value; }
		}
		
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long socketsLimit
		{
			get { return _socketsLimit; }
			set { _socketsLimit = value; }
		}
		
		/// <summary>
		/// Independent of socketsSpecified. A limit can be sent without a current value, and the
		/// other way round.
		/// </summary>
		[XmlIgnore()]
		public bool socketsLimitSpecified
		{
			get { return _socketsLimitSpecified; }
			set { _socketsLimitSpecified = value; }
		}
		
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long diskSpace
		{
			get { return _diskSpace; }
			set { _diskSpace = value; }
		}
		
		/// <summary>
		/// Must be set to true by whoever fills diskSpace, or the value is silently dropped from
		/// the output.
		/// </summary>
		[XmlIgnore()]
		public bool diskSpaceSpecified
		{
			get { return _diskSpaceSpecified; }
			set { _diskSpaceSpecified = value; }
		}
		
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long diskSpaceLimit
		{
			get { return _diskSpaceLimit; }
			set { _diskSpaceLimit = value; }
		}
		
		[XmlIgnore()]
		public bool diskSpaceLimitSpecified
		{
			get { return _diskSpaceLimitSpecified; }
			set { _diskSpaceLimitSpecified = value; }
		}
		
		/// <summary>
		/// If defined and positive, the disk quota for the current process has been used to the specified percentage. This value is independent of diskSpace. This value MAY be negative if more than the allowed quota has been used
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long diskSpacePercent
		{
			// No range check, so negative values pass through as the summary allows. It has no
			// Specified flag, so 0 is written even when no quota applies.
			get { return _diskSpacePercent; }
			set { _diskSpacePercent = value; }
		}
		
		/// <summary>
		/// Which percentage of the Operating System Resources&apos; space can the software use. This value is independent of diskSpaceLimit.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long diskSpaceLimitPercent
		{
			// Always written. 0 cannot be told apart from "not reported".
			get { return _diskSpaceLimitPercent; }
			set { _diskSpaceLimitPercent = value; }
		}
		
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public string OS
		{
			// Unlike the numeric Browsable(false) members, this has no Specified flag. A null
			// string is simply left out.
			get { return _OS; }
			set { _OS = value; }
		}
		
		/// <summary>
		/// The current service pack for the OS.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public string OSVersion
		{
			get { return _OSVersion; }
			set { _OSVersion = value; }
		}
		
		/// <summary>
		/// The model of the machine. High availability applications should avoid using two different machine models for fail-over purposes.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public string machine
		{
			get { return _machine; }
			set { _machine = value; }
		}
		
		/// <summary>
		/// Machine firmware/BIOS version
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public string machineVersion
		{
			get { return _machineVersion; }
			set { _machineVersion = value; }
		}
		
		/// <summary>
		/// The machine&apos;s serial number. In many versions of Microsoft Windows, this information is automatically collected andld reported, upon the user&apos;s permission, to Microsoft. This question provides software developers with important aggregated information.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public string machineSerialNumber
		{
			get { return _machineSerialNumber; }
			set { _machineSerialNumber = value; }
		}
		
		/// <summary>
		/// Some machines have a unique serial number that is designated differently. In such cases, this value can be used in lieu of the machineSerialNumber element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public string machineUUID
		{
			get { return _machineUUID; }
			set { _machineUUID = value; }
		}
		
		/// <summary>
		/// The percentage load of the machine over the last reporting duration.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long machineLoad
		{
			// Percentage stored as a whole number with no bounds check.
			get { return _machineLoad; }
			set { _machineLoad = value; }
		}
		
		/// <summary>
		/// How big the machineLoad can become before the application starts limiting its own load
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long machineLoadLimit
		{
			get { return _machineLoadLimit; }
			set { _machineLoadLimit = value; }
		}
		
		/// <summary>
		/// The percetage the machine is loaded by machineLoad relative to machineLoadLimit. (100.0 * machineLoad / machineLoadLimit)
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long machineLoadPercent
		{
			// Not computed from the two fields above. For example, a load of 45 against a limit of
			// 60 gives 100.0 * 45 / 60 = 75. Fractions are lost because the field is a long. A
			// machineLoadLimit of 0 has to be handled by the caller.
			get { return _machineLoadPercent; }
			set { _machineLoadPercent = value; }
		}
		
		/// <summary>
		/// The sum of the network download activity for all interfaces in kB over the last reporting period. Network bandwidth can be measured in both bitsper second and bytes per second.  When measuring download and upload speeds with SI prefixes,  the standard unit bit/s (or bps) signifies TRANSFER RATE divided by 8. (This is an SI standard) and is the most widely-used unit of measurement. This is reported on the primary route used to access this node.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long networkDowload
		{
			// The element name keeps the "Dowload" spelling. Changing the property name changes
			// the XML element name and its Specified pairing.
			get { return _networkDowload; }
			set { _networkDowload = value; }
		}
		
		[XmlIgnore()]
		public bool networkDowloadSpecified
		{
			// Pairs with networkDowload by the exact name prefix.
			get { return _networkDowloadSpecified; }
			set { _networkDowloadSpecified = value; }
		}
		
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long networkDowloadLimit
		{
			get { return _networkDowloadLimit; }
			set { _networkDowloadLimit = value; }
		}
		
		[XmlIgnore()]
		public bool networkDowloadLimitSpecified
		{
			get { return _networkDowloadLimitSpecified; }
			set { _networkDowloadLimitSpecified = value; }
		}
		
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long networkUpload
		{
			get { return _networkUpload; }
			set { _networkUpload = value; }
		}
		
		[XmlIgnore()]
		public bool networkUploadSpecified
		{
			get { return _networkUploadSpecified; }
			set { _networkUploadSpecified = value; }
		}
		
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long networkUploadLimit
		{
			get { return _networkUploadLimit; }
			set { _networkUploadLimit = value; }
		}
		
		[XmlIgnore()]
		public bool networkUploadLimitSpecified
		{
			get { return _networkUploadLimitSpecified; }
			set { _networkUploadLimitSpecified = value; }
		}
		
		/// <summary>
		/// number of queued outstanding uploads with no response received for the last reporting period
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long networkOutstanding
		{
			// A count of requests, not a byte amount. It is written only when
			// networkOutstandingSpecified is true.
			get { return _networkOutstanding; }
			set { _networkOutstanding = value; }
		}
		
		[XmlIgnore()]
		public bool networkOutstandingSpecified
		{
			get { return _networkOutstandingSpecified; }
			set { _networkOutstandingSpecified = value; }
		}
		
		/// <summary>
		/// How many outstanding requests outside this node does this node allow
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long networkOutstandingLimit
		{
			get { return _networkOutstandingLimit; }
			set { _networkOutstandingLimit = value; }
		}
		
		[XmlIgnore()]
		public bool networkOutstandingLimitSpecified
		{
			get { return _networkOutstandingLimitSpecified; }
			set { _networkOutstandingLimitSpecified = value; }
		}
		
		/// <summary>
		/// How many messages are in the queue
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long openMessageCount
		{
			// Always written. Unlike outstandingMessages, it has no Specified flag.
			get { return _openMessageCount; }
			set { _openMessageCount = value; }
		}
		
		/// <summary>
		/// How many messages may be held by this node, assuming they are small, if memory is used.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long openMessageCountLimit
		{
			get { return _openMessageCountLimit; }
			set { _openMessageCountLimit = value; }
		}
		
		/// <summary>
		/// Number of messages which are processing at the time of reporting lines. (Whether this is entering the inbound queue or leaving the outbound queue).
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long outstandingMessages
		{
			// Written only when outstandingMessagesSpecified is true.
			get { return _outstandingMessages; }
			set { _outstandingMessages = value; }
		}
		
		[XmlIgnore()]
		public bool outstandingMessagesSpecified
		{
			get { return _outstandingMessagesSpecified; }
			set { _outstandingMessagesSpecified = value; }
		}
		
		/// <summary>
		/// The calculated number of outstanding messages this node is configured to allow.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		[BrowsableAttribute(false)]
		public long outstandingMessagesLimit
		{
			get { return _outstandingMessagesLimit; }
			set { _outstandingMessagesLimit = value; }
		}
		
		[XmlIgnore()]
		public bool outstandingMessagesLimitSpecified
		{
			get { return _outstandingMessagesLimitSpecified; }
			set { _outstandingMessagesLimitSpecified = value; }
		}
		
		/// <summary>
		/// The size of the database in (MB) rounded-up or to 2 p.p.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long database
		{
			// Stored as a whole number of MB, so any fractional rounding the summary mentions has
			// to happen before assignment.
			get { return _database; }
			set { _database = value; }
		}
		
		/// <summary>
		/// How many seconds has this node been up and running. (Note this is not the total time a system is up, only this application.). May restart from 0 if the application is restarted.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute()]
		public long onlineDuration
		{
			// May drop back to 0 after an application restart. Consumers comparing successive
			// reports should expect it to decrease.
			get { return _onlineDuration; }
			set { _onlineDuration = value; }
		}
		
		#endregion
	}
}
