/*
 * Holds the organisation's id, name, e-mail address, current certificate and key strings and its
 * identifiers as change-notifying data members. Each property pairs a protected field with a
 * public property whose setter stores the value and notifies only when it differs, so a derived
 * class such as ULorg hears the same events and can read the fields directly. OrgIdents starts as
 * an empty collection, so a freshly built object never yields null there, though its setter
 * accepts any replacement, null included.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// KnownType lets a ULorg be sent where a ULorgBase is declared.
	/// </summary>
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/"), KnownType(typeof(ULorg)), Serializable]
	public class ULorgBase : NotifyPropertyChangedBase
	{
		/// <summary>
		/// Fields are protected so ULorg can read them directly in its validation.
		/// </summary>
		protected int __orgId;
		[DataMember]
		public int OrgId
		{
			get
			{
				return __orgId;
			}
			set
			{
				// Setters raise change notification only when the value actually changes.
				if (__orgId != value)
				{
					__orgId = value;
					// The field is updated before NotifyPropertyChanged, so listeners that read
					// OrgId in their handler see the new value.
					NotifyPropertyChanged("OrgId");
				}
			}
		}

		protected string __name;
		[DataMember]
		public string Name
		{
			get
			{
				return __name;
			}
			set
			{
				if (__name != value)
				{
					__name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

        protected string __certificate;
        [DataMember]
        public string Certificate
        {
            get
            {
                return __certificate;
            }
            set
            {
                // ULorg's indexer validates none of the certificate or key properties, so any
                // string, null included, is stored as given.
                if (__certificate != value)
                {
                    __certificate = value;
                    NotifyPropertyChanged("Certificate");
                }
            }
        }

        protected string __certificateSigning;
        [DataMember]
        public string CertificateSigning
        {
            get
            {
                return __certificateSigning;
            }
            set
            {
                if (__certificateSigning != value)
                {
                    __certificateSigning = value;
                    NotifyPropertyChanged("CertificateSigning");
                }
            }
        }

		/// <summary>
		/// The private keys are carried as plain strings and serialised with the rest of the
		/// contract.
		/// </summary>
		protected string __privateKey;
		[DataMember]
		public string PrivateKey
		{
			get
			{
				return __privateKey;
			}
			set
			{
				if (__privateKey != value)
				{
					__privateKey = value;
					NotifyPropertyChanged("PrivateKey");
				}
			}
		}

        protected string __privateKeySigning;
        [DataMember]
        public string PrivateKeySigning
        {
            get
            {
                return __privateKeySigning;
            }
            set
            {
                if (__privateKeySigning != value)
                {
                    __privateKeySigning = value;
                    NotifyPropertyChanged("PrivateKeySigning");
                }
            }
        }

		protected string __emailAddress;
		[DataMember]
		public string EmailAddress
		{
			get
			{
				return __emailAddress;
			}
			set
			{
				if (__emailAddress != value)
				{
					__emailAddress = value;
					NotifyPropertyChanged("EmailAddress");
				}
			}
		}

		protected ObservableCollection<ULident> __orgIdents = new ObservableCollection<ULident>();

		[DataMember]
		public ObservableCollection<ULident> OrgIdents
		{
			get
			{
				return __orgIdents;
			}
			set
			{
				// Here != compares references: assigning a different collection with the same
				// items still notifies, while adding or removing items in the current collection
				// raises nothing under OrgIdents.
				if (__orgIdents != value)
				{
					__orgIdents = value;
					NotifyPropertyChanged("OrgIdents");
				}
			}
		}
    }
}
