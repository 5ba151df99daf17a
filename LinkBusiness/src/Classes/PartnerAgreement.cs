/*
 * Defines the data-contract types for partner agreements in three kinds (plain, symmetric
 * encryption and ebXML), together with their satellite counterparts that carry only supporting
 * data. Each agreement subclass builds its own satellite in ToSatellite. The base class's implicit
 * conversion reaches that method through ToGenericSatellite and then copies the shared id and the
 * two message lists onto the result. Most setters raise a change notification only when the new
 * value differs from the stored one. The symmetric-encryption settings and the ebXML agreement
 * report validation errors per property name through IDataErrorInfo, and KnownType attributes on
 * both abstract bases let the serializer carry their concrete subclasses.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/* Various partner agreement types, which all relate to a parent satellite object of type ULPartnerAgreementSatellite.
	 * These satellites are meant for 'extra' or supporting data, and objects of types inheriting from ULPartnerAgreement are conversions 
	 * with user friendly information attached. */

	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	[KnownType(typeof(ULPartnerAgreementPlainSatellite))]
	[KnownType(typeof(ULPartnerAgreementEbxmlSatellite))]
	[KnownType(typeof(ULPartnerAgreementSymCryptSatellite))]
	public abstract class ULPartnerAgreementSatellite : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
	{
		/// <summary>
		/// Not a DataMember, so it is never serialized; each concrete satellite returns a fixed
		/// value matching its agreement counterpart.
		/// </summary>
		public abstract enumAgreementType AgreementType { get; }

		/// <summary>
		/// Set both by each ToSatellite initializer and again by the implicit conversion operator.
		/// </summary>
		[DataMember]
		public int PartnerAgreementId { get; set; }

		/// <summary>
		/// These auto-properties raise no notifications; the conversion operator assigns the
		/// agreement's own collection instances here, so both objects share one list.
		/// </summary>
		[DataMember]
		public System.Collections.ObjectModel.ObservableCollection<ULOutserverMessageTypeOverride> OutserverMessageTypeOverride { get; set; }

		[DataMember]
		public System.Collections.ObjectModel.ObservableCollection<ULDoubleSigningMessages> DoubleSigningMessages { get; set; }
	}

    /// <summary>
    /// Pairs an outserver id with a message type; the setters notify only on an actual change.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
    public class ULOutserverMessageTypeOverride : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
    {
        private int __outserverId;
        [DataMember]
        public int OutserverId
        {
            get
            {
                return __outserverId;
            }
            set
            {
                if (__outserverId != value)
                {
                    __outserverId = value;
                    NotifyPropertyChanged("OutserverId");
                }
            }
        }

        private string __messageType;
        [DataMember]
        public string MessageType
        {
            get
            {
                return __messageType;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string with a
                // different reference raises no notification.
                if (__messageType != value)
                {
                    __messageType = value;
                    NotifyPropertyChanged("MessageType");
                }
            }
        }
    }

    /// <summary>
    /// Holds one message type entry for the DoubleSigningMessages list.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
    public class ULDoubleSigningMessages : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
    {
        private string __messageType;
        [DataMember]
        public string MessageType
        {
            get
            {
                return __messageType;
            }
            set
            {
                if (__messageType != value)
                {
                    __messageType = value;
                    NotifyPropertyChanged("MessageType");
                }
            }
        }
    }

	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	[KnownType(typeof(ULPartnerAgreementSymCrypt))]
	[KnownType(typeof(ULPartnerAgreementPlain))]
	[KnownType(typeof(ULPartnerAgreementEbxml))]
	public abstract class ULPartnerAgreement : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
	{
		/// <summary>
		/// Not serialized; each subclass derives the value from its own concrete type.
		/// </summary>
		public abstract enumAgreementType AgreementType { get; }

		#region ToGenericSatellite()

		/* Provide a implicit ULPartnerAgreementSatellite conversion operator for each of the types inheriting from ULPartnerAgreement. */

		internal abstract ULPartnerAgreementSatellite ToGenericSatellite();

		/// <summary>
		/// A null agreement converts to null. Otherwise the subclass-specific satellite is built
		/// first, with settings for SymCrypt and CpaId for ebXML, and the shared members are then
		/// written over it.
		/// </summary>
		public static implicit operator ULPartnerAgreementSatellite(ULPartnerAgreement pa)
		{
			if (pa != null)
			{
				ULPartnerAgreementSatellite pas = pa.ToGenericSatellite();
				// The ToSatellite methods already set this id; repeating it here keeps the id on
				// the result even if a subclass's satellite omits it.
				pas.PartnerAgreementId = pa.PartnerAgreementId;
                // Assigns references rather than copies, so later edits to these collections
                // through either object are seen by both; null collections stay null.
                pas.OutserverMessageTypeOverride = pa.OutserverMessageTypeOverride;
                pas.DoubleSigningMessages = pa.DoubleSigningMessages;
				return pas;
			}
			else
				return null;
		}

		#endregion

		/// <summary>
		/// Virtual and without change notification, unlike most properties below; IsDefaultOutgoing
		/// likewise raises no notification.
		/// </summary>
		[DataMember]
		public virtual int PartnerAgreementId { get; set; }

		[DataMember]
		public bool IsDefaultOutgoing { get; set; }

		private int __orgId;
		[DataMember]
		public int OrgId
		{
			get
			{
				return __orgId;
			}
			set
			{
				if (__orgId != value)
				{
					__orgId = value;
					this.NotifyPropertyChanged("OrgId");
				}
			}
		}

		private string __orgName;
		[DataMember]
		public string OrgName
		{
			get
			{
				return __orgName;
			}
			set
			{
				if (__orgName != value)
				{
					__orgName = value;
					this.NotifyPropertyChanged("OrgName");
				}
			}
		}

		private int __partnerId;
		[DataMember]
		public int PartnerId
		{
			get
			{
				return __partnerId;
			}
			set
			{
				if (__partnerId != value)
				{
					__partnerId = value;
					NotifyPropertyChanged("PartnerId");
				}
			}
		}

		private string __partnerName;
		[DataMember]
		public string PartnerName
		{
			get
			{
				return __partnerName;
			}
			set
			{
				if (__partnerName != value)
				{
					__partnerName = value;
					NotifyPropertyChanged("PartnerName");
				}
			}
		}

		/// <summary>
		/// Lifted nullable comparison: going from null to 5 notifies, while null to null does not.
		/// </summary>
		private int? __outserverId;
		[DataMember]
		public int? OutserverId
		{
			get
			{
				return __outserverId;
			}
			set
			{
				if (__outserverId != value)
				{
					__outserverId = value;
					NotifyPropertyChanged("OutserverId");
				}
			}
		}

		private DateTime? __created;
		[DataMember]
		public DateTime? Created
		{
			get
			{
				return __created;
			}
			set
			{
				if (__created != value)
				{
					__created = value;
					NotifyPropertyChanged("Created");
				}
			}
		}

		/// <summary>
		/// Nullable so that an agreement with no recorded creation type can be represented as null.
		/// </summary>
		private enumPartnerCreationType? __createdBy;
		[DataMember]
		public enumPartnerCreationType? CreatedBy
		{
			get
			{
				return __createdBy;
			}
			set
			{
				if (__createdBy != value)
				{
					__createdBy = value;
					NotifyPropertyChanged("CreatedBy");
				}
			}
		}

        /// <summary>
        /// The setter compares references, so a new collection with identical items still notifies,
        /// while adding or removing items never passes through this setter.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ULOutserverMessageTypeOverride> __outserverMessageTypeOverride;

        [DataMember]
        public virtual System.Collections.ObjectModel.ObservableCollection<ULOutserverMessageTypeOverride> OutserverMessageTypeOverride
        {
            get
            {
                return this.__outserverMessageTypeOverride;
            }
            set
            {
                if (this.__outserverMessageTypeOverride != value)
                {
                    this.__outserverMessageTypeOverride = value;
                    this.NotifyPropertyChanged("OutserverMessageTypeOverride");
                }
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<ULDoubleSigningMessages> __doubleSigningMessages;

        [DataMember]
        public virtual System.Collections.ObjectModel.ObservableCollection<ULDoubleSigningMessages> DoubleSigningMessages
        {
            get
            {
                return this.__doubleSigningMessages;
            }
            set
            {
                if (this.__doubleSigningMessages != value)
                {
                    this.__doubleSigningMessages = value;
                    this.NotifyPropertyChanged("DoubleSigningMessages");
                }
            }
        }
	}

	/// <summary>
	/// Defaults are DES, a null key, key hashing on and MITStringToKey. Its data contract namespace
	/// differs from the other types here, so this type serializes under that namespace.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/common/")]
    public class ULSymCryptSetting : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase, System.ComponentModel.IDataErrorInfo
	{
		[DataMember]
		public enumSymCryptAlgorithm Algorithm
		{
			get
			{
				return _algorithm;
			}
			set
			{
				if (_algorithm != value)
				{
					_algorithm = value;
					NotifyPropertyChanged("Algorithm");
				}
			}
		}
		private enumSymCryptAlgorithm _algorithm = enumSymCryptAlgorithm.DES;

		[DataMember]
		public string Key
		{
			get
			{
				return _key;
			}
			set
			{
				if (_key != value)
				{
					_key = value;
					NotifyPropertyChanged("Key");
				}
			}
		}
		private string _key = null;

		[DataMember]
		public bool DoKeyHash
		{
			get
			{
				return _doKeyHash;
			}
			set
			{
				if (_doKeyHash != value)
				{
					_doKeyHash = value;
					NotifyPropertyChanged("DoKeyHash");
				}
			}
		}
		private bool _doKeyHash = true;

		/// <summary>
		/// The getter creates a settings object on demand, so it never returns null, even right
		/// after null is assigned; that creation raises no notification.
		/// </summary>
		[DataMember]
		public ULSymCryptDESSetting DESSetting 
		{ 
			get
			{
				if (_desSetting == null)
				{
					_desSetting = new ULSymCryptDESSetting();
				}
				return _desSetting;
			}
			set
			{
				if (_desSetting != value)
				{
					_desSetting = value;
					NotifyPropertyChanged("DESSetting");
				}
			}
		}
		private ULSymCryptDESSetting _desSetting = null;

		[DataMember]
		public enumKeyHashAlgorithm KeyHashAlgorithm
		{
			get
			{
				return _keyHashAlgorithm;
			}
			set
			{
				if (_keyHashAlgorithm != value)
				{
					_keyHashAlgorithm = value;
					NotifyPropertyChanged("KeyHashAlgorithm");
				}
			}
		}
		private enumKeyHashAlgorithm _keyHashAlgorithm = enumKeyHashAlgorithm.MITStringToKey;

		#region IDataErrorInfo

		/// <summary>
		/// No object-level error is reported; all checks are per property through the indexer.
		/// </summary>
		public string Error
		{
			get { return null; }
		}


        /// <summary>
        /// Returns null for any column without a rule. Checks read the backing fields directly.
        /// </summary>
        [Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DoNotAutoTestMe]
		public string this[string columnName]
		{
			get
			{
                string result = null;
				switch (columnName)
				{
					case "Key":
                        // The null-or-empty check runs first, and ?? reaches the length check only
                        // when that check returned null.
                        result = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValidationHelper.StringNullOrEmpty(_key) ?? Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValidationHelper.StringMaxLength(_key, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;

					case "DoKeyHash":
						// When hashing is off the raw key must be exactly 8 characters: "abcdefgh"
						// passes, while "abc" or a null key yields the message. Changing Key
						// notifies only "Key", so this result updates only when this column is
						// queried again.
						if (!_doKeyHash)
						{
							if (string.IsNullOrEmpty(_key) || _key.Length != 8)
							{
								result = LinkBusiness.Classes.Properties.Resources.Validation_8charsOrKeyHashing;
							}
						}
						break;
				}
				return result;
			}
		}

		#endregion
	}

	/// <summary>
	/// Holds the DES block cipher parameters used by ULSymCryptSetting.DESSetting.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULSymCryptDESSetting : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
	{
		[DataMember]
		public byte[] IV
		{
			get
			{
				return _iv;
			}
			set
			{
				// Arrays compare by reference, so assigning a different array with equal bytes
				// still notifies, and editing bytes in place does not.
				if (_iv != value)
				{
					_iv = value;
					NotifyPropertyChanged("IV");
				}
			}
		}
		/// <summary>
		/// Starts as a new 8-byte array.
		/// </summary>
		private byte[] _iv = new byte[8];

		[DataMember]
		public System.Security.Cryptography.CipherMode CipherMode
		{
			get
			{
				return _cipherMode;
			}
			set
			{
				if (_cipherMode != value)
				{
					_cipherMode = value;
					NotifyPropertyChanged("CipherMode");
				}
			}
		}
		/// <summary>
		/// CipherMode is the .NET cryptography enumeration; the default here is CBC.
		/// </summary>
		private System.Security.Cryptography.CipherMode _cipherMode = System.Security.Cryptography.CipherMode.CBC;

		[DataMember]
		public enumPaddingAlgorithm PaddingAlgorithm
		{
			get
			{
				return _paddingAlgorithm;
			}
			set
			{
				if (_paddingAlgorithm != value)
				{
					_paddingAlgorithm = value;
					NotifyPropertyChanged("PaddingAlgorithm");
				}
			}
		}
		private enumPaddingAlgorithm _paddingAlgorithm = enumPaddingAlgorithm.Infodoc;
	}


	/// <summary>
	/// The agreement kind whose satellite carries the symmetric encryption settings.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULPartnerAgreementSymCrypt : ULPartnerAgreement
	{

		public override enumAgreementType AgreementType
		{
			get { return enumAgreementType.SymCrypt; }
		}

		/// <summary>
		/// Created lazily by the getter, like DESSetting, so callers always get an instance.
		/// </summary>
		private ULSymCryptSetting _symCryptSetting;
		[DataMember]
		public ULSymCryptSetting SymCryptSetting
		{
			get
			{
				if (_symCryptSetting == null)
				{
					_symCryptSetting = new ULSymCryptSetting();
				}
				return _symCryptSetting;
			}
			set
			{
				if (_symCryptSetting != value)
				{
					_symCryptSetting = value;
					NotifyPropertyChanged("SymCryptSetting");
				}
			}
		}

		/// <summary>
		/// Not serialized. It formats the enum name, so the default setting gives "Symmetric
		/// Encryption with DES"; reading it can trigger lazy creation of the settings.
		/// </summary>
		public string DisplayName
		{
			get
			{
				return string.Format("Symmetric Encryption with {0}", this.SymCryptSetting.Algorithm);
			}
		}

		/// <summary>
		/// Passes the same settings instance to the satellite, so both share it; the getter ensures
		/// it is non-null at this point.
		/// </summary>
		public ULPartnerAgreementSymCryptSatellite ToSatellite()
		{
			return new ULPartnerAgreementSymCryptSatellite() { PartnerAgreementId = this.PartnerAgreementId, SymCryptSetting = this.SymCryptSetting };
		}

		#region ToGenericSatellite()

		/// <summary>
		/// Lets the base conversion operator reach the typed ToSatellite without knowing the
		/// subclass.
		/// </summary>
		internal override ULPartnerAgreementSatellite ToGenericSatellite()
		{
			return this.ToSatellite();
		}

		#endregion
	}


	/// <summary>
	/// The agreement kind with no extra settings; its satellite carries only the shared data.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULPartnerAgreementPlain : ULPartnerAgreement
	{
		public override enumAgreementType AgreementType
		{
			get { return enumAgreementType.Plain; }
		}

		public string DisplayName
		{
			get
			{
                return string.Format("No Encryption");
			}
		}

		/// <summary>
		/// Only the id is set here; the conversion operator adds the collections.
		/// </summary>
		public ULPartnerAgreementPlainSatellite ToSatellite()
		{
			return new ULPartnerAgreementPlainSatellite() { PartnerAgreementId = this.PartnerAgreementId };
		}

		#region ToGenericSatellite()

		internal override ULPartnerAgreementSatellite ToGenericSatellite()
		{
			return this.ToSatellite();
		}

		#endregion
	}

	/// <summary>
	/// A plain holder with no change notifications. The template XML is kept as a base64 string and
	/// passed on by ULCppa.CreateCPAHelper.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULPartnerAgreementEbxmlTemplate
	{
		[DataMember]
		public bool IsDefinedTemplate { get; set; }

		[DataMember]
		public int CppTemplateId { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public enumEbxmlProcess Process { get; set; }

		[DataMember]
		public string XmlCppBase64 { get; set; }

	}

	/// <summary>
	/// Holds either a template reference or a base64 agreement XML, plus the process.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULCppa
	{
		[DataMember]
		public ULPartnerAgreementEbxmlTemplate CppTemplate { get; set; }

		[DataMember]
		public string XmlCpaBase64 { get; set; }

		[DataMember]
		public enumEbxmlProcess Process { get; set; }

		/// <summary>
		/// The template takes precedence: if CppTemplate is set, its XML is used and XmlCpaBase64
		/// is ignored. The argument itself is dereferenced, so it must not be null.
		/// </summary>
		public static Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.IEbxmlCPAHelper CreateCPAHelper(ULCppa cppa)
		{
			if(cppa.CppTemplate != null)
				return Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.EbxmlCPPAHelper.CreateCPA(cppa.CppTemplate.XmlCppBase64);
			else
				return Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.EbxmlCPPAHelper.CreateInstance<Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.IEbxmlCPAHelper>(cppa.XmlCpaBase64);
		}
	}

	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULPartnerAgreementEbxml : ULPartnerAgreement, IDataErrorInfo
	{
		public override enumAgreementType AgreementType
		{
			get { return enumAgreementType.Ebxml; }
		}

		public string DisplayName
		{
			get
			{
				return string.Format("ebXML");
			}
		}


		[DataMember]
		public int EbxmlCpaId { get; set; }

		[DataMember]
		public string CpaId { get; set; }

		/// <summary>
		/// Starts as an empty instance. The setter raises no notification and accepts null, which
		/// the "Cppa" validation rule then reports.
		/// </summary>
		private ULCppa _cppa = new ULCppa();
		[DataMember]
		public ULCppa Cppa
		{
			get
			{
				return _cppa;
			}
			set
			{
				_cppa = value;
			}
		}


		[DataMember]
		public string PartyNamePartner { get; set; }

		[DataMember]
		public string PartyNameOrg { get; set; }


		/// <summary>
		/// Only the id and CpaId reach the satellite; Cppa, EbxmlCpaId and the party names are not
		/// carried over.
		/// </summary>
		public ULPartnerAgreementEbxmlSatellite ToSatellite()
		{
			return new ULPartnerAgreementEbxmlSatellite() { PartnerAgreementId = this.PartnerAgreementId, CpaId = this.CpaId };
		}


		#region ToGenericSatellite()

		internal override ULPartnerAgreementSatellite ToGenericSatellite()
		{
			return this.ToSatellite();
		}

		#endregion


		#region IDataErrorInfo

		public string Error
		{
			get { return null; }
		}

        /// <summary>
        /// Returns null for any column not listed below.
        /// </summary>
        [Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DoNotAutoTestMe]
		public string this[string columnName]
		{
			get
			{
                string result = null;
				switch (columnName)
				{
					case "CpaId":
                        // Same two-step rule as the symmetric key: a missing value is reported
                        // before an over-long one.
                        result = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValidationHelper.StringNullOrEmpty(CpaId) ?? Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValidationHelper.StringMaxLength(CpaId, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;

					case "OrgId":
						// Ids below 1, such as the default 0, are treated as no selection from the
						// list.
						if (this.OrgId < 1)
						{
							result = Galbemex.Samhandling.Link.LinkBusiness.Classes.Properties.Resources.Validation_SelectItemInList;
						}
						break;

					case "Cppa":
						if(this.Cppa == null)
					   {
					       result = Galbemex.Samhandling.Link.LinkBusiness.Classes.Properties.Resources.Validation_SelectItemInList;
					   }
					   break;
				}
				return result;
			}
		}

		#endregion
	}




	/// <summary>
	/// Adds nothing beyond the base satellite members.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULPartnerAgreementPlainSatellite : ULPartnerAgreementSatellite
	{
		public override enumAgreementType AgreementType
		{
			get { return enumAgreementType.Plain; }
		}
	}

	/// <summary>
	/// Receives the agreement's settings instance through ULPartnerAgreementSymCrypt.ToSatellite.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULPartnerAgreementSymCryptSatellite : ULPartnerAgreementSatellite
	{

		public override enumAgreementType AgreementType
		{
			get { return enumAgreementType.SymCrypt; }
		}

		/// <summary>
		/// Starts null, but the getter replaces null with a new default settings object, so reads
		/// never return null.
		/// </summary>
		private ULSymCryptSetting _symCryptSetting = null;
		[DataMember]
		public ULSymCryptSetting SymCryptSetting
		{
			get
			{
				if (_symCryptSetting == null)
				{
					_symCryptSetting = new ULSymCryptSetting();
				}
				return _symCryptSetting;
			}
			set
			{
				if (_symCryptSetting != value)
				{
					_symCryptSetting = value;
					NotifyPropertyChanged("SymCryptSetting");
				}
			}
		}
	}

	/// <summary>
	/// Carries only CpaId beyond the shared members; the full agreement XML stays on the agreement
	/// object.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULPartnerAgreementEbxmlSatellite : ULPartnerAgreementSatellite
	{
		public override enumAgreementType AgreementType
		{
			get { return enumAgreementType.Ebxml; }
		}

		[DataMember]
		public string CpaId { get; set; }
	}

}
