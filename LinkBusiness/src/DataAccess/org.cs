/*
 * Maps one row of dbo.org: a required name, an optional email address, certificate and private key
 * text for plain and signing use, her_registry credentials and an optional routing link. Three
 * child collections, org_idents, partner_agreements and integrations, stay matched to each child's
 * org reference through attach and detach callbacks. The routing is held both as the raw
 * routing_id and as an EntityRef that the routing setter keeps aligned with routing.orgs.
 * populateFromUL and populateToUL copy the scalar columns and the ident list to and from a ULorg;
 * partner agreements, integrations and routing are copied in neither direction.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.org")]
	public partial class org : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<org, ULorg>
	{
		
		/// <summary>
		/// Shared, nameless args object, so PropertyChanging never says which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _org_id;
		
		private string _org_name;
		
		private string _email_address;
		
		private string _certificate;
		
		private string _certificate_signing;
		
		private string _private_key;
		
		private string _private_key_signing;
		
		private System.Nullable<int> _routing_id;
		
		private string _her_registry_username;
		
		private string _her_registry_password;
		
		private EntitySet<org_ident> _org_idents;
		
		private EntitySet<partner_agreement> _partner_agreements;
		
		private EntitySet<integration> _integrations;
		
		/// <summary>
		/// routing_id may be set directly only while this reference is neither loaded nor assigned.
		/// </summary>
		private EntityRef<routing> _routing;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onorg_idChanging(int value);
    partial void Onorg_idChanged();
    partial void Onorg_nameChanging(string value);
    partial void Onorg_nameChanged();
    partial void Onemail_addressChanging(string value);
    partial void Onemail_addressChanged();
    partial void OncertificateChanging(string value);
    partial void OncertificateChanged();
    partial void Oncertificate_signingChanging(string value);
    partial void Oncertificate_signingChanged();
    partial void Onprivate_keyChanging(string value);
    partial void Onprivate_keyChanged();
    partial void Onprivate_key_signingChanging(string value);
    partial void Onprivate_key_signingChanged();
    partial void Onrouting_idChanging(System.Nullable<int> value);
    partial void Onrouting_idChanged();
    partial void Onher_registry_usernameChanging(string value);
    partial void Onher_registry_usernameChanged();
    partial void Onher_registry_passwordChanging(string value);
    partial void Onher_registry_passwordChanged();
    #endregion
		
		public org()
		{
			// Each set gets attach and detach callbacks, so adding or removing a child always
			// rewrites that child's org reference.
			this._org_idents = new EntitySet<org_ident>(new Action<org_ident>(this.attach_org_idents), new Action<org_ident>(this.detach_org_idents));
			this._partner_agreements = new EntitySet<partner_agreement>(new Action<partner_agreement>(this.attach_partner_agreements), new Action<partner_agreement>(this.detach_partner_agreements));
			this._integrations = new EntitySet<integration>(new Action<integration>(this.attach_integrations), new Action<integration>(this.detach_integrations));
			this._routing = default(EntityRef<routing>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key set by the database and read back on insert; 0 for an org that has not been
		/// inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int org_id
		{
			get
			{
				return this._org_id;
			}
			set
			{
				if ((this._org_id != value))
				{
					this.Onorg_idChanging(value);
					this.SendPropertyChanging();
					this._org_id = value;
					this.SendPropertyChanged("org_id");
					this.Onorg_idChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL make this the one required text column, so org_name must be
		/// non-null before submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string org_name
		{
			get
			{
				return this._org_name;
			}
			set
			{
				if ((this._org_name != value))
				{
					this.Onorg_nameChanging(value);
					this.SendPropertyChanging();
					this._org_name = value;
					this.SendPropertyChanged("org_name");
					this.Onorg_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email_address", DbType="NVarChar(255)")]
		public string email_address
		{
			get
			{
				return this._email_address;
			}
			set
			{
				if ((this._email_address != value))
				{
					this.Onemail_addressChanging(value);
					this.SendPropertyChanging();
					this._email_address = value;
					this.SendPropertyChanged("email_address");
					this.Onemail_addressChanged();
				}
			}
		}
		
		/// <summary>
		/// This and the other three NVarChar(MAX) certificate and key columns skip the optimistic
		/// concurrency check on update because of UpdateCheck.Never.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string certificate
		{
			get
			{
				return this._certificate;
			}
			set
			{
				if ((this._certificate != value))
				{
					this.OncertificateChanging(value);
					this.SendPropertyChanging();
					this._certificate = value;
					this.SendPropertyChanged("certificate");
					this.OncertificateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_certificate_signing", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string certificate_signing
		{
			get
			{
				return this._certificate_signing;
			}
			set
			{
				if ((this._certificate_signing != value))
				{
					this.Oncertificate_signingChanging(value);
					this.SendPropertyChanging();
					this._certificate_signing = value;
					this.SendPropertyChanged("certificate_signing");
					this.Oncertificate_signingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_private_key", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string private_key
		{
			get
			{
				return this._private_key;
			}
			set
			{
				if ((this._private_key != value))
				{
					this.Onprivate_keyChanging(value);
					this.SendPropertyChanging();
					this._private_key = value;
					this.SendPropertyChanged("private_key");
					this.Onprivate_keyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_private_key_signing", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string private_key_signing
		{
			get
			{
				return this._private_key_signing;
			}
			set
			{
				if ((this._private_key_signing != value))
				{
					this.Onprivate_key_signingChanging(value);
					this.SendPropertyChanging();
					this._private_key_signing = value;
					this.SendPropertyChanged("private_key_signing");
					this.Onprivate_key_signingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_id", DbType="Int")]
		public System.Nullable<int> routing_id
		{
			get
			{
				return this._routing_id;
			}
			set
			{
				if ((this._routing_id != value))
				{
					// Once a routing object is loaded or assigned, changing the raw id throws
					// ForeignKeyReferenceAlreadyHasValueException, and the routing property must
					// be assigned instead.
					if (this._routing.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onrouting_idChanging(value);
					this.SendPropertyChanging();
					this._routing_id = value;
					this.SendPropertyChanged("routing_id");
					this.Onrouting_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_her_registry_username", DbType="NVarChar(255)")]
		public string her_registry_username
		{
			get
			{
				return this._her_registry_username;
			}
			set
			{
				if ((this._her_registry_username != value))
				{
					this.Onher_registry_usernameChanging(value);
					this.SendPropertyChanging();
					this._her_registry_username = value;
					this.SendPropertyChanged("her_registry_username");
					this.Onher_registry_usernameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_her_registry_password", DbType="NVarChar(255)")]
		public string her_registry_password
		{
			get
			{
				return this._her_registry_password;
			}
			set
			{
				if ((this._her_registry_password != value))
				{
					this.Onher_registry_passwordChanging(value);
					this.SendPropertyChanging();
					this._her_registry_password = value;
					this.SendPropertyChanged("her_registry_password");
					this.Onher_registry_passwordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="org_org_ident", Storage="_org_idents", ThisKey="org_id", OtherKey="org_id")]
		public EntitySet<org_ident> org_idents
		{
			get
			{
				return this._org_idents;
			}
			set
			{
				this._org_idents.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="org_partner_agreement", Storage="_partner_agreements", ThisKey="org_id", OtherKey="org_id")]
		public EntitySet<partner_agreement> partner_agreements
		{
			get
			{
				return this._partner_agreements;
			}
			set
			{
				this._partner_agreements.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="org_integration", Storage="_integrations", ThisKey="org_id", OtherKey="org_id")]
		public EntitySet<integration> integrations
		{
			get
			{
				return this._integrations;
			}
			set
			{
				this._integrations.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey without DeleteOnNull, so setting routing to null only empties routing_id
		/// and the org row remains.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_org", Storage="_routing", ThisKey="routing_id", OtherKey="routing_id", IsForeignKey=true)]
		public routing routing
		{
			get
			{
				return this._routing.Entity;
			}
			set
			{
				routing previousValue = this._routing.Entity;
				// The second test lets the first assignment run even when the value is unchanged,
				// marking the reference as assigned from then on.
				if (((previousValue != value) 
							|| (this._routing.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old routing's orgs collection is
						// changed, so it no longer points at the old routing while that collection
						// changes.
						this._routing.Entity = null;
						previousValue.orgs.Remove(this);
					}
					this._routing.Entity = value;
					if ((value != null))
					{
						value.orgs.Add(this);
						// Assigning a routing whose routing_id is 4 sets routing_id to 4 silently;
						// only the "routing" change is announced.
						this._routing_id = value.routing_id;
					}
					else
					{
						// The column is nullable, so with no routing the id becomes null, not 0.
						this._routing_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("routing");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises this org's PropertyChanging before relinking, so change tracking sees the org as
		/// touched. The same pattern serves all three child sets.
		/// </summary>
		private void attach_org_idents(org_ident entity)
		{
			this.SendPropertyChanging();
			entity.org = this;
		}
		
		private void detach_org_idents(org_ident entity)
		{
			this.SendPropertyChanging();
			// A removed child's org is set to null. What that does to its row depends on
			// org_ident's own mapping.
			entity.org = null;
		}
		
		private void attach_partner_agreements(partner_agreement entity)
		{
			this.SendPropertyChanging();
			entity.org = this;
		}
		
		private void detach_partner_agreements(partner_agreement entity)
		{
			this.SendPropertyChanging();
			entity.org = null;
		}
		
		private void attach_integrations(integration entity)
		{
			this.SendPropertyChanging();
			entity.org = this;
		}
		
		private void detach_integrations(integration entity)
		{
			this.SendPropertyChanging();
			entity.org = null;
		}

		/// <summary>
		/// The routing is stored apart (storeOrgRouting), and the planned certificate change
		/// lives in scheduled_certificate_change.
		/// </summary>
		public void populateFromUL(ULorg ms)
		{
			// The key is set too, so ms.OrgId decides which row this object stands for.
			org_id = ms.OrgId;
			org_name = ms.Name;
			email_address = ms.EmailAddress;
			certificate = ms.Certificate;
			certificate_signing = ms.CertificateSigning;
			private_key = ms.PrivateKey;
			private_key_signing = ms.PrivateKeySigning;
			her_registry_username = ms.HerRegistryUsername;
			her_registry_password = ms.HerRegistryPassword;
			// Clear runs detach_org_idents for every current ident, setting its org to null.
			// AddRange then runs attach_org_idents for each converted item, so afterwards the set
			// holds only what came from ms.OrgIdents.
			org_idents.Clear();
			org_idents.AddRange(Serializer.ConvertList<org_ident, ULident>(ms.OrgIdents));
		}

		/// <summary>
		/// The same nine scalar values populateFromUL writes are read back here, so they survive a
		/// round trip through ULorg. routing_id and the other two collections are not among them.
		/// </summary>
		public void populateToUL(ULorg ms)
		{
			ms.OrgId = org_id;
			ms.Name = org_name;
			ms.EmailAddress = email_address;
			ms.Certificate = certificate;
			ms.CertificateSigning = certificate_signing;
			ms.PrivateKey = private_key;
			ms.PrivateKeySigning = private_key_signing;
			ms.HerRegistryUsername = her_registry_username;
			ms.HerRegistryPassword = her_registry_password;
			// Enumerating org_idents here may load the idents from the database if they were not
			// loaded yet.
			ms.OrgIdents = Serializer.ConvertListObservable<org_ident, ULident>(org_idents);
		}
	}
}
