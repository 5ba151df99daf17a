/*
 * Maps one row of dbo.partner for LINQ to SQL: identity key, name, contact and certificate
 * strings, update metadata, and three child collections. It also converts the row to and from a
 * ULpartner. Each scalar setter skips equal values and otherwise raises change events around the
 * write, which is how the DataContext learns of edits. The constructor creates the three EntitySet
 * fields with attach and detach callbacks that set or clear the child's partner, so adding or
 * removing a child also updates the child's side. Conversion copies every column and rebuilds only
 * the agreements; neither direction touches the two routing collections.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.partner")]
	public partial class partner : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<partner, ULpartner>
	{
		
		/// <summary>
		/// One shared instance is used for every PropertyChanging call; the empty name only says
		/// that something on this partner is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _partner_id;
		
		private string _name;
		
		private string _email_address;
		
		private string _certificate;
		
		private string _certificate_signing;
		
		private string _partner_guid;
		
		private string _public_name;
		
		private string _ldap_url;
		
		private string _ext_address;
		
		private string _ext_zip;
		
		private string _ext_county;
		
		private string _ext_phone;
		
		private string _ext_fax;
		
		private string _ext_contact_person;
		
		private string _ext_notes;
		
		private System.Nullable<System.DateTime> _last_updated;
		
		private System.Nullable<bool> _auto_update;
		
		private System.Nullable<byte> _auto_created;
		
		/// <summary>
		/// These child collections hold rows whose partner_id points at this partner. Each one
		/// stays bound to this object through the callbacks passed in the constructor.
		/// </summary>
		private EntitySet<partner_agreement> _partner_agreements;
		
		private EntitySet<routing_endpoint_partner> _routing_endpoint_partners;
		
		private EntitySet<routing_node_partner_entry> _routing_node_partner_entries;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onpartner_idChanging(int value);
    partial void Onpartner_idChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void Onemail_addressChanging(string value);
    partial void Onemail_addressChanged();
    partial void OncertificateChanging(string value);
    partial void OncertificateChanged();
    partial void Oncertificate_signingChanging(string value);
    partial void Oncertificate_signingChanged();
    partial void Onpartner_guidChanging(string value);
    partial void Onpartner_guidChanged();
    partial void Onpublic_nameChanging(string value);
    partial void Onpublic_nameChanged();
    partial void Onldap_urlChanging(string value);
    partial void Onldap_urlChanged();
    partial void Onext_addressChanging(string value);
    partial void Onext_addressChanged();
    partial void Onext_zipChanging(string value);
    partial void Onext_zipChanged();
    partial void Onext_countyChanging(string value);
    partial void Onext_countyChanged();
    partial void Onext_phoneChanging(string value);
    partial void Onext_phoneChanged();
    partial void Onext_faxChanging(string value);
    partial void Onext_faxChanged();
    partial void Onext_contact_personChanging(string value);
    partial void Onext_contact_personChanged();
    partial void Onext_notesChanging(string value);
    partial void Onext_notesChanged();
    partial void Onlast_updatedChanging(System.Nullable<System.DateTime> value);
    partial void Onlast_updatedChanged();
    partial void Onauto_updateChanging(System.Nullable<bool> value);
    partial void Onauto_updateChanged();
    partial void Onauto_createdChanging(System.Nullable<byte> value);
    partial void Onauto_createdChanged();
    #endregion
		
		public partner()
		{
			// Each EntitySet gets a pair of callbacks that keep the child's partner property
			// matched to membership. Without them, Add and Remove would change only this side of
			// the relationship.
			this._partner_agreements = new EntitySet<partner_agreement>(new Action<partner_agreement>(this.attach_partner_agreements), new Action<partner_agreement>(this.detach_partner_agreements));
			this._routing_endpoint_partners = new EntitySet<routing_endpoint_partner>(new Action<routing_endpoint_partner>(this.attach_routing_endpoint_partners), new Action<routing_endpoint_partner>(this.detach_routing_endpoint_partners));
			this._routing_node_partner_entries = new EntitySet<routing_node_partner_entry>(new Action<routing_node_partner_entry>(this.attach_routing_node_partner_entries), new Action<routing_node_partner_entry>(this.detach_routing_node_partner_entries));
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key, and AutoSync.OnInsert copies it back after an
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int partner_id
		{
			get
			{
				return this._partner_id;
			}
			set
			{
				// Every scalar setter below follows this pattern. An equal value returns with no
				// events, so writing back the same value records no change. The Changing hook runs
				// while the field still holds the old value.
				if ((this._partner_id != value))
				{
					this.Onpartner_idChanging(value);
					this.SendPropertyChanging();
					this._partner_id = value;
					this.SendPropertyChanged("partner_id");
					this.Onpartner_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				// C# string != compares contents, so assigning an equal string held in a different
				// instance also does nothing.
				if ((this._name != value))
				{
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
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
		/// UpdateCheck.Never leaves this NVarChar(MAX) column out of the optimistic concurrency
		/// check on update. A concurrent change to the certificate therefore does not cause a
		/// conflict.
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
		
		/// <summary>
		/// Like certificate, this large column is excluded from the concurrency check.
		/// </summary>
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
		
		/// <summary>
		/// The value is stored as text of at most 64 characters, not as a Guid type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_guid", DbType="NVarChar(64)")]
		public string partner_guid
		{
			get
			{
				return this._partner_guid;
			}
			set
			{
				if ((this._partner_guid != value))
				{
					this.Onpartner_guidChanging(value);
					this.SendPropertyChanging();
					this._partner_guid = value;
					this.SendPropertyChanged("partner_guid");
					this.Onpartner_guidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_public_name", DbType="NVarChar(255)")]
		public string public_name
		{
			get
			{
				return this._public_name;
			}
			set
			{
				if ((this._public_name != value))
				{
					this.Onpublic_nameChanging(value);
					this.SendPropertyChanging();
					this._public_name = value;
					this.SendPropertyChanged("public_name");
					this.Onpublic_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ldap_url", DbType="NVarChar(255)")]
		public string ldap_url
		{
			get
			{
				return this._ldap_url;
			}
			set
			{
				if ((this._ldap_url != value))
				{
					this.Onldap_urlChanging(value);
					this.SendPropertyChanging();
					this._ldap_url = value;
					this.SendPropertyChanged("ldap_url");
					this.Onldap_urlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ext_address", DbType="NVarChar(255)")]
		public string ext_address
		{
			get
			{
				return this._ext_address;
			}
			set
			{
				if ((this._ext_address != value))
				{
					this.Onext_addressChanging(value);
					this.SendPropertyChanging();
					this._ext_address = value;
					this.SendPropertyChanged("ext_address");
					this.Onext_addressChanged();
				}
			}
		}
		
		/// <summary>
		/// ext_zip, ext_phone and ext_fax are limited to 45 characters; the other ext_ strings
		/// allow 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ext_zip", DbType="NVarChar(45)")]
		public string ext_zip
		{
			get
			{
				return this._ext_zip;
			}
			set
			{
				if ((this._ext_zip != value))
				{
					this.Onext_zipChanging(value);
					this.SendPropertyChanging();
					this._ext_zip = value;
					this.SendPropertyChanged("ext_zip");
					this.Onext_zipChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ext_county", DbType="NVarChar(255)")]
		public string ext_county
		{
			get
			{
				return this._ext_county;
			}
			set
			{
				if ((this._ext_county != value))
				{
					this.Onext_countyChanging(value);
					this.SendPropertyChanging();
					this._ext_county = value;
					this.SendPropertyChanged("ext_county");
					this.Onext_countyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ext_phone", DbType="NVarChar(45)")]
		public string ext_phone
		{
			get
			{
				return this._ext_phone;
			}
			set
			{
				if ((this._ext_phone != value))
				{
					this.Onext_phoneChanging(value);
					this.SendPropertyChanging();
					this._ext_phone = value;
					this.SendPropertyChanged("ext_phone");
					this.Onext_phoneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ext_fax", DbType="NVarChar(45)")]
		public string ext_fax
		{
			get
			{
				return this._ext_fax;
			}
			set
			{
				if ((this._ext_fax != value))
				{
					this.Onext_faxChanging(value);
					this.SendPropertyChanging();
					this._ext_fax = value;
					this.SendPropertyChanged("ext_fax");
					this.Onext_faxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ext_contact_person", DbType="NVarChar(255)")]
		public string ext_contact_person
		{
			get
			{
				return this._ext_contact_person;
			}
			set
			{
				if ((this._ext_contact_person != value))
				{
					this.Onext_contact_personChanging(value);
					this.SendPropertyChanging();
					this._ext_contact_person = value;
					this.SendPropertyChanged("ext_contact_person");
					this.Onext_contact_personChanged();
				}
			}
		}
		
		/// <summary>
		/// The notes column is NVarChar(MAX) and is also excluded from the concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ext_notes", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string ext_notes
		{
			get
			{
				return this._ext_notes;
			}
			set
			{
				if ((this._ext_notes != value))
				{
					this.Onext_notesChanging(value);
					this.SendPropertyChanging();
					this._ext_notes = value;
					this.SendPropertyChanged("ext_notes");
					this.Onext_notesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_last_updated", DbType="DateTime")]
		public System.Nullable<System.DateTime> last_updated
		{
			get
			{
				return this._last_updated;
			}
			set
			{
				// The comparison is lifted over Nullable: null against null counts as equal, and
				// null against a value counts as different. Clearing an already empty date
				// therefore raises nothing.
				if ((this._last_updated != value))
				{
					this.Onlast_updatedChanging(value);
					this.SendPropertyChanging();
					this._last_updated = value;
					this.SendPropertyChanged("last_updated");
					this.Onlast_updatedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auto_update", DbType="Bit")]
		public System.Nullable<bool> auto_update
		{
			get
			{
				return this._auto_update;
			}
			set
			{
				if ((this._auto_update != value))
				{
					this.Onauto_updateChanging(value);
					this.SendPropertyChanging();
					this._auto_update = value;
					this.SendPropertyChanged("auto_update");
					this.Onauto_updateChanged();
				}
			}
		}
		
		/// <summary>
		/// Held as a nullable byte for the TinyInt column; the two conversion methods map it to and
		/// from enumPartnerCreationType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auto_created", DbType="TinyInt")]
		public System.Nullable<byte> auto_created
		{
			get
			{
				return this._auto_created;
			}
			set
			{
				if ((this._auto_created != value))
				{
					this.Onauto_createdChanging(value);
					this.SendPropertyChanging();
					this._auto_created = value;
					this.SendPropertyChanged("auto_created");
					this.Onauto_createdChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-many on partner_id with no foreign key on this side, because the agreement rows
		/// carry the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_partner_agreement", Storage="_partner_agreements", ThisKey="partner_id", OtherKey="partner_id")]
		public EntitySet<partner_agreement> partner_agreements
		{
			get
			{
				return this._partner_agreements;
			}
			set
			{
				// Assign replaces the set's contents rather than the set object. The field keeps
				// the same EntitySet along with its attach and detach callbacks.
				this._partner_agreements.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_routing_endpoint_partner", Storage="_routing_endpoint_partners", ThisKey="partner_id", OtherKey="partner_id")]
		public EntitySet<routing_endpoint_partner> routing_endpoint_partners
		{
			get
			{
				return this._routing_endpoint_partners;
			}
			set
			{
				this._routing_endpoint_partners.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_routing_node_partner_entry", Storage="_routing_node_partner_entries", ThisKey="partner_id", OtherKey="partner_id")]
		public EntitySet<routing_node_partner_entry> routing_node_partner_entries
		{
			get
			{
				return this._routing_node_partner_entries;
			}
			set
			{
				this._routing_node_partner_entries.Assign(value);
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
		/// The EntitySet calls this when an entity is added. PropertyChanging is raised on this
		/// partner first, and then the child's partner reference is pointed here.
		/// </summary>
		private void attach_partner_agreements(partner_agreement entity)
		{
			this.SendPropertyChanging();
			entity.partner = this;
		}
		
		/// <summary>
		/// The EntitySet calls this when an entity leaves the set, including through Clear. It sets
		/// the child's partner reference to null.
		/// </summary>
		private void detach_partner_agreements(partner_agreement entity)
		{
			this.SendPropertyChanging();
			entity.partner = null;
		}
		
		private void attach_routing_endpoint_partners(routing_endpoint_partner entity)
		{
			this.SendPropertyChanging();
			entity.partner = this;
		}
		
		private void detach_routing_endpoint_partners(routing_endpoint_partner entity)
		{
			this.SendPropertyChanging();
			entity.partner = null;
		}
		
		/// <summary>
		/// The routing callbacks mirror the agreement ones, keeping each routing child's partner in
		/// step with membership.
		/// </summary>
		private void attach_routing_node_partner_entries(routing_node_partner_entry entity)
		{
			this.SendPropertyChanging();
			entity.partner = this;
		}
		
		private void detach_routing_node_partner_entries(routing_node_partner_entry entity)
		{
			this.SendPropertyChanging();
			entity.partner = null;
		}

		/// <summary>
		/// The agreements are replaced by those of ms; the planned certificate change lives in
		/// scheduled_certificate_change.
		/// </summary>
		public void populateFromUL(ULpartner ms)
		{
			// The key is copied from ms, so the entity takes whatever PartnerId the ULpartner
			// carries.
			partner_id = ms.PartnerId;
			name = ms.Name;
			email_address = ms.EmailAddress;
			certificate = ms.Certificate;
			certificate_signing = ms.CertificateSigning;
			partner_guid = ms.PartnerGuid;
			public_name = ms.PublicName;
			ldap_url = ms.LdapUrl;
			ext_address = ms.ExtAddress;
			ext_zip = ms.ExtZip;
			ext_county = ms.ExtCounty;
			ext_phone = ms.ExtPhone;
			ext_fax = ms.ExtFax;
			ext_contact_person = ms.ExtContactPerson;
			ext_notes = ms.ExtNotes;
			last_updated = ms.LastUpdated;
			auto_update = ms.AutoUpdate;
			// A null AutoCreated stays null. Any other value is converted by EnumSerializer from
			// enumPartnerCreationType into the byte stored in the TinyInt column.
			auto_created = ms.AutoCreated.HasValue ? EnumSerializer<enumPartnerCreationType>.convertEnum(ms.AutoCreated.Value) : (byte?)null;
			// Clear detaches every current agreement, and through detach_partner_agreements each
			// one's partner becomes null, before the agreements from ms are added.
			partner_agreements.Clear();
			// An empty PartnerAgreements leaves the collection empty, while a null one makes the
			// foreach throw.
			foreach (ULPartnerAgreement agreement in ms.PartnerAgreements)
			{
				// Each agreement is added before it is filled. The attach callback has therefore
				// already set pa.partner to this partner when pa.populateFromUL runs.
				var pa = new partner_agreement();
				partner_agreements.Add(pa);
				pa.populateFromUL(agreement);
			}
		}

		public void populateToUL(ULpartner ms)
		{
			ms.PartnerId = partner_id;
			ms.Name = name;
			ms.EmailAddress = email_address;
			ms.Certificate = certificate;
			ms.CertificateSigning = certificate_signing;
			ms.PartnerGuid = partner_guid;
			ms.PublicName = public_name;
			ms.LdapUrl = ldap_url;
			ms.ExtAddress = ext_address;
			ms.ExtZip = ext_zip;
			ms.ExtCounty = ext_county;
			ms.ExtPhone = ext_phone;
			ms.ExtFax = ext_fax;
			ms.ExtContactPerson = ext_contact_person;
			ms.ExtNotes = ext_notes;
			ms.LastUpdated = last_updated;
			ms.AutoUpdate = auto_update;
			// The reverse conversion turns the stored byte back into enumPartnerCreationType and
			// keeps null as null.
			ms.AutoCreated = auto_created.HasValue ? EnumSerializer<enumPartnerCreationType>.convertEnum(auto_created.Value) : (enumPartnerCreationType?)null;
			// A new ObservableCollection is built from the agreements, each converted by its
			// parameterless populateToUL. The ULpartner gets its own list rather than this
			// entity's set. Enumerating partner_agreements may load the agreements from the
			// database first.
			ms.PartnerAgreements = new System.Collections.ObjectModel.ObservableCollection<ULPartnerAgreement>(partner_agreements.Select(a => a.populateToUL()));
		}
	}
}
