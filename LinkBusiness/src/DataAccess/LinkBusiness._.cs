/*
 * Maps three tables that hang off an ebXML envelope log row: identifier rows, incoming role rows
 * and outgoing role rows. They are LINQ to SQL entity classes. Each column setter runs the same
 * sequence: compare, run the partial Changing hook, raise PropertyChanging, store, raise
 * PropertyChanged, then run the partial Changed hook. The foreign key field and the parent
 * EntityRef are kept in step: assigning the parent copies its key and updates its child
 * collection, and writing the key directly throws once a parent is loaded or assigned. The
 * incoming and outgoing classes also copy their role fields to and from UL objects, sorting the
 * parent's identifier rows into two party-id lists by ebxml_ident_type.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_envelope_ebxml_ident")]
	public partial class message_log_envelope_ebxml_ident : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args instance with an empty property name is reused by every
		/// SendPropertyChanging call, so the changing event never says which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key generated by the database. AutoSync.OnInsert reads the generated
		/// value back after insert, so a new object holds the int default 0 until then.
		/// </summary>
		private int _message_log_envelope_incoming_ident_id;
		
		/// <summary>
		/// Foreign key to the parent envelope row. The association setter writes this field
		/// directly rather than through the property, so key and reference stay in agreement.
		/// </summary>
		private int _message_log_envelope_ebxml_id;
		
		/// <summary>
		/// Kept as TinyInt. populateToUL in the incoming and outgoing classes compares it against
		/// converted enumEbxmlIdentType values to pick the list a row goes into.
		/// </summary>
		private byte _ebxml_ident_type;
		
		/// <summary>
		/// The column is NOT NULL and mapped with CanBeNull=false, but the setter itself accepts
		/// null without complaint.
		/// </summary>
		private string _type_id;
		
		private string _ident;
		
		/// <summary>
		/// Holds the parent entity. default(EntityRef) has no value, so HasLoadedOrAssignedValue
		/// stays false until the parent is loaded or assigned.
		/// </summary>
		private EntityRef<message_log_envelope_ebxml> _message_log_envelope_ebxml;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks; any hook with no implementing part is removed by the compiler together with
    /// its calls, so the setters cost nothing extra.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_envelope_incoming_ident_idChanging(int value);
    partial void Onmessage_log_envelope_incoming_ident_idChanged();
    partial void Onmessage_log_envelope_ebxml_idChanging(int value);
    partial void Onmessage_log_envelope_ebxml_idChanged();
    partial void Onebxml_ident_typeChanging(byte value);
    partial void Onebxml_ident_typeChanged();
    partial void Ontype_idChanging(string value);
    partial void Ontype_idChanged();
    partial void OnidentChanging(string value);
    partial void OnidentChanged();
    #endregion

		
		/// <summary>
		/// OnCreated runs last, so any implementation sees the EntityRef already initialised.
		/// </summary>
		public message_log_envelope_ebxml_ident()
		{
			this._message_log_envelope_ebxml = default(EntityRef<message_log_envelope_ebxml>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_incoming_ident_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_envelope_incoming_ident_id
		{
			get
			{
				return this._message_log_envelope_incoming_ident_id;
			}
			set
			{
				// Unchanged values skip the hooks and both events, so assigning the same id twice
				// does not mark the entity as modified.
				if ((this._message_log_envelope_incoming_ident_id != value))
				{
					this.Onmessage_log_envelope_incoming_ident_idChanging(value);
					// PropertyChanging fires before the field is overwritten, giving a change
					// tracker the chance to capture the old value; PropertyChanged follows the
					// store.
					this.SendPropertyChanging();
					this._message_log_envelope_incoming_ident_id = value;
					this.SendPropertyChanged("message_log_envelope_incoming_ident_id");
					this.Onmessage_log_envelope_incoming_ident_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_ebxml_id", DbType="Int NOT NULL")]
		public int message_log_envelope_ebxml_id
		{
			get
			{
				return this._message_log_envelope_ebxml_id;
			}
			set
			{
				if ((this._message_log_envelope_ebxml_id != value))
				{
					// Once the parent is loaded or assigned, changing only the key would leave key
					// and reference pointing at different rows, so this throws; re-parent through
					// message_log_envelope_ebxml instead.
					if (this._message_log_envelope_ebxml.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_log_envelope_ebxml_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_ebxml_id = value;
					this.SendPropertyChanged("message_log_envelope_ebxml_id");
					this.Onmessage_log_envelope_ebxml_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ebxml_ident_type", DbType="TinyInt NOT NULL")]
		public byte ebxml_ident_type
		{
			get
			{
				return this._ebxml_ident_type;
			}
			set
			{
				// Plain byte comparison; only a real change to the type code runs the hooks and
				// events.
				if ((this._ebxml_ident_type != value))
				{
					this.Onebxml_ident_typeChanging(value);
					this.SendPropertyChanging();
					this._ebxml_ident_type = value;
					this.SendPropertyChanged("ebxml_ident_type");
					this.Onebxml_ident_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_id", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string type_id
		{
			get
			{
				return this._type_id;
			}
			set
			{
				// C# string != compares text, so assigning an equal but separate string raises no
				// events.
				if ((this._type_id != value))
				{
					this.Ontype_idChanging(value);
					this.SendPropertyChanging();
					this._type_id = value;
					this.SendPropertyChanged("type_id");
					this.Ontype_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ident", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ident
		{
			get
			{
				return this._ident;
			}
			set
			{
				// The same value comparison as type_id; setting null on a null field is also a
				// no-op.
				if ((this._ident != value))
				{
					this.OnidentChanging(value);
					this.SendPropertyChanging();
					this._ident = value;
					this.SendPropertyChanged("ident");
					this.OnidentChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null marks the row for deletion on
		/// submit instead of orphaning it. DeleteRule records the database's cascade from the
		/// parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_ebxml_message_log_envelope_ebxml_ident", Storage="_message_log_envelope_ebxml", ThisKey="message_log_envelope_ebxml_id", OtherKey="message_log_envelope_ebxml_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_envelope_ebxml message_log_envelope_ebxml
		{
			get
			{
				return this._message_log_envelope_ebxml.Entity;
			}
			set
			{
				message_log_envelope_ebxml previousValue = this._message_log_envelope_ebxml.Entity;
				// Also proceeds when nothing was ever loaded or assigned. For example, setting
				// null on a fresh object finds previous null equal to value null, but still
				// enters, so the reference becomes assigned and the key is reset to 0.
				if (((previousValue != value) 
							|| (this._message_log_envelope_ebxml.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Own reference is cleared before removing from the old parent's
						// collection, so any re-entry into this setter during Remove sees null
						// with an assigned value and does nothing.
						this._message_log_envelope_ebxml.Entity = null;
						previousValue.message_log_envelope_ebxml_idents.Remove(this);
					}
					this._message_log_envelope_ebxml.Entity = value;
					if ((value != null))
					{
						// After joining the new parent's collection, the parent's key is copied
						// into the backing field; going through the key property would throw here
						// because the reference is now assigned.
						value.message_log_envelope_ebxml_idents.Add(this);
						this._message_log_envelope_ebxml_id = value.message_log_envelope_ebxml_id;
					}
					else
					{
						// With no parent the key drops to 0, which matches no identity value until
						// a parent is set again.
						this._message_log_envelope_ebxml_id = default(int);
					}
					// Only the association name is announced; the key field changed above raises
					// no event of its own.
					this.SendPropertyChanged("message_log_envelope_ebxml");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can intercept every changing notification; with no
		/// subscribers nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args per call carrying the property name, unlike the shared changing args.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_envelope_ebxml_incoming")]
	public partial class message_log_envelope_ebxml_incoming : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name changing args as in the identifier class, one instance per entity
		/// type.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_envelope_ebxml_incoming_id;
		
		private int _message_log_envelope_ebxml_id;
		
		/// <summary>
		/// Nullable NVarChar(255); a null role from the UL object is stored as-is.
		/// </summary>
		private string _their_sender_role;
		
		private string _our_receiver_role;
		
		/// <summary>
		/// Parent envelope reference, synchronised with _message_log_envelope_ebxml_id by the
		/// association setter below.
		/// </summary>
		private EntityRef<message_log_envelope_ebxml> _message_log_envelope_ebxml;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_envelope_ebxml_incoming_idChanging(int value);
    partial void Onmessage_log_envelope_ebxml_incoming_idChanged();
    partial void Onmessage_log_envelope_ebxml_idChanging(int value);
    partial void Onmessage_log_envelope_ebxml_idChanged();
    partial void Ontheir_sender_roleChanging(string value);
    partial void Ontheir_sender_roleChanged();
    partial void Onour_receiver_roleChanging(string value);
    partial void Onour_receiver_roleChanged();
    #endregion

		
		/// <summary>
		/// OnCreated runs after the parent reference is set to its empty default.
		/// </summary>
		public message_log_envelope_ebxml_incoming()
		{
			this._message_log_envelope_ebxml = default(EntityRef<message_log_envelope_ebxml>);
			OnCreated();
		}
		
		/// <summary>
		/// Identity key read back on insert; 0 until the row is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_ebxml_incoming_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_envelope_ebxml_incoming_id
		{
			get
			{
				return this._message_log_envelope_ebxml_incoming_id;
			}
			set
			{
				if ((this._message_log_envelope_ebxml_incoming_id != value))
				{
					this.Onmessage_log_envelope_ebxml_incoming_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_ebxml_incoming_id = value;
					this.SendPropertyChanged("message_log_envelope_ebxml_incoming_id");
					this.Onmessage_log_envelope_ebxml_incoming_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_ebxml_id", DbType="Int NOT NULL")]
		public int message_log_envelope_ebxml_id
		{
			get
			{
				return this._message_log_envelope_ebxml_id;
			}
			set
			{
				if ((this._message_log_envelope_ebxml_id != value))
				{
					// Same guard as the identifier class: once a parent is attached, the key may
					// only change through the association property.
					if (this._message_log_envelope_ebxml.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_log_envelope_ebxml_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_ebxml_id = value;
					this.SendPropertyChanged("message_log_envelope_ebxml_id");
					this.Onmessage_log_envelope_ebxml_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_their_sender_role", DbType="NVarChar(255)")]
		public string their_sender_role
		{
			get
			{
				return this._their_sender_role;
			}
			set
			{
				// Role setters compare text, so populateFromUL with unchanged roles raises no
				// events.
				if ((this._their_sender_role != value))
				{
					this.Ontheir_sender_roleChanging(value);
					this.SendPropertyChanging();
					this._their_sender_role = value;
					this.SendPropertyChanged("their_sender_role");
					this.Ontheir_sender_roleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_our_receiver_role", DbType="NVarChar(255)")]
		public string our_receiver_role
		{
			get
			{
				return this._our_receiver_role;
			}
			set
			{
				if ((this._our_receiver_role != value))
				{
					this.Onour_receiver_roleChanging(value);
					this.SendPropertyChanging();
					this._our_receiver_role = value;
					this.SendPropertyChanged("our_receiver_role");
					this.Onour_receiver_roleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_ebxml_message_log_envelope_ebxml_incoming", Storage="_message_log_envelope_ebxml", ThisKey="message_log_envelope_ebxml_id", OtherKey="message_log_envelope_ebxml_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_envelope_ebxml message_log_envelope_ebxml
		{
			get
			{
				return this._message_log_envelope_ebxml.Entity;
			}
			set
			{
				message_log_envelope_ebxml previousValue = this._message_log_envelope_ebxml.Entity;
				// Enters on a real change, or when the reference has never been loaded or
				// assigned, so a first assignment is always recorded.
				if (((previousValue != value) 
							|| (this._message_log_envelope_ebxml.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_log_envelope_ebxml.Entity = null;
						// The old parent must drop this row from
						// message_log_envelope_ebxml_incomings, or it would still list a row now
						// owned elsewhere.
						previousValue.message_log_envelope_ebxml_incomings.Remove(this);
					}
					this._message_log_envelope_ebxml.Entity = value;
					if ((value != null))
					{
						value.message_log_envelope_ebxml_incomings.Add(this);
						// The key is copied straight into the field, bypassing the setter that
						// would reject it once the reference is assigned.
						this._message_log_envelope_ebxml_id = value.message_log_envelope_ebxml_id;
					}
					else
					{
						this._message_log_envelope_ebxml_id = default(int);
					}
					this.SendPropertyChanged("message_log_envelope_ebxml");
				}
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-name args before any column or the association changes.
		/// </summary>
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
		/// Copies only the two role strings through their setters, so change events fire. The key,
		/// the identity and the parent's identifier rows are left untouched.
		/// </summary>
		public void populateFromUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULenvelopeDataEbXmlIncoming ms)
		{
			this.their_sender_role = ms.TheirSenderRole;
			this.our_receiver_role = ms.OurReceiverRole;
		}
		
		/// <summary>
		/// Builds a new UL object from this row and its parent. The parent reference must be set,
		/// because the identifier rows are read through it.
		/// </summary>
		public Galbemex.Samhandling.Link.LinkBusiness.Classes.ULenvelopeDataEbXmlIncoming populateToUL()
		{
			Galbemex.Samhandling.Link.LinkBusiness.Classes.ULenvelopeDataEbXmlIncoming ms = new Galbemex.Samhandling.Link.LinkBusiness.Classes.ULenvelopeDataEbXmlIncoming();
			ms.TheirSenderRole = this.their_sender_role;
			ms.OurReceiverRole = this.our_receiver_role;
			// Both lists start empty, so the result never holds null collections even when the
			// parent has no identifier rows.
			ms.OurReceiverPartyIds = new System.Collections.ObjectModel.ObservableCollection<Galbemex.Samhandling.Link.LinkBusiness.Classes.ULident>();
			ms.TheirSenderPartyIds = new System.Collections.ObjectModel.ObservableCollection<Galbemex.Samhandling.Link.LinkBusiness.Classes.ULident>();
			Galbemex.Samhandling.Link.LinkBusiness.Classes.ULident ui;
			// Reads every identifier row of the parent envelope, not just ones meant for incoming
			// use; the type check below filters them.
			foreach (var item in this.message_log_envelope_ebxml.message_log_envelope_ebxml_idents)
			{
				// A new ULident per row, so no two list entries share an object.
				ui = new Galbemex.Samhandling.Link.LinkBusiness.Classes.ULident();
				ui.TypeId = item.type_id;
				ui.Ident = item.ident;
				// The enum is converted to the stored byte form and compared. A row of any other
				// type, such as OurSenderPartyIds, lands in neither list and is skipped.
				if (item.ebxml_ident_type == Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<Galbemex.Samhandling.Link.LinkBusiness.Classes.enumEbxmlIdentType>.convertEnum(Galbemex.Samhandling.Link.LinkBusiness.Classes.enumEbxmlIdentType.OurReceiverPartyIds))
				{
					ms.OurReceiverPartyIds.Add(ui);
				}
				else if (item.ebxml_ident_type == Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<Galbemex.Samhandling.Link.LinkBusiness.Classes.enumEbxmlIdentType>.convertEnum(Galbemex.Samhandling.Link.LinkBusiness.Classes.enumEbxmlIdentType.TheirSenderPartyIds))
				{
					// Second type match; any row matching neither type is dropped silently.
					ms.TheirSenderPartyIds.Add(ui);
				}
			}
			// The returned object is new; later edits to it do not reach these entity rows unless
			// passed back through populateFromUL.
			return ms;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_envelope_ebxml_outgoing")]
	public partial class message_log_envelope_ebxml_outgoing : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name changing args for the outgoing entity type.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_log_envelope_ebxml_outgoing_id;
		
		private int _message_log_envelope_ebxml_id;
		
		private string _our_sender_role;
		
		private string _their_receiver_role;
		
		/// <summary>
		/// Parent reference; empty until loaded or assigned, which governs whether the key setter
		/// below may run.
		/// </summary>
		private EntityRef<message_log_envelope_ebxml> _message_log_envelope_ebxml;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_envelope_ebxml_outgoing_idChanging(int value);
    partial void Onmessage_log_envelope_ebxml_outgoing_idChanged();
    partial void Onmessage_log_envelope_ebxml_idChanging(int value);
    partial void Onmessage_log_envelope_ebxml_idChanged();
    partial void Onour_sender_roleChanging(string value);
    partial void Onour_sender_roleChanged();
    partial void Ontheir_receiver_roleChanging(string value);
    partial void Ontheir_receiver_roleChanged();
    #endregion

		
		/// <summary>
		/// The reference is defaulted before OnCreated, as in the other two classes.
		/// </summary>
		public message_log_envelope_ebxml_outgoing()
		{
			this._message_log_envelope_ebxml = default(EntityRef<message_log_envelope_ebxml>);
			OnCreated();
		}
		
		/// <summary>
		/// Database-generated identity, refreshed after insert through AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_ebxml_outgoing_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_envelope_ebxml_outgoing_id
		{
			get
			{
				return this._message_log_envelope_ebxml_outgoing_id;
			}
			set
			{
				if ((this._message_log_envelope_ebxml_outgoing_id != value))
				{
					this.Onmessage_log_envelope_ebxml_outgoing_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_ebxml_outgoing_id = value;
					this.SendPropertyChanged("message_log_envelope_ebxml_outgoing_id");
					this.Onmessage_log_envelope_ebxml_outgoing_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_envelope_ebxml_id", DbType="Int NOT NULL")]
		public int message_log_envelope_ebxml_id
		{
			get
			{
				return this._message_log_envelope_ebxml_id;
			}
			set
			{
				if ((this._message_log_envelope_ebxml_id != value))
				{
					// Throws when a parent is attached, keeping key and reference from
					// disagreeing.
					if (this._message_log_envelope_ebxml.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_log_envelope_ebxml_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_envelope_ebxml_id = value;
					this.SendPropertyChanged("message_log_envelope_ebxml_id");
					this.Onmessage_log_envelope_ebxml_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_our_sender_role", DbType="NVarChar(255)")]
		public string our_sender_role
		{
			get
			{
				return this._our_sender_role;
			}
			set
			{
				// Equal role text leaves the entity unmodified and raises nothing.
				if ((this._our_sender_role != value))
				{
					this.Onour_sender_roleChanging(value);
					this.SendPropertyChanging();
					this._our_sender_role = value;
					this.SendPropertyChanged("our_sender_role");
					this.Onour_sender_roleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_their_receiver_role", DbType="NVarChar(255)")]
		public string their_receiver_role
		{
			get
			{
				return this._their_receiver_role;
			}
			set
			{
				if ((this._their_receiver_role != value))
				{
					this.Ontheir_receiver_roleChanging(value);
					this.SendPropertyChanging();
					this._their_receiver_role = value;
					this.SendPropertyChanged("their_receiver_role");
					this.Ontheir_receiver_roleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_envelope_ebxml_message_log_envelope_ebxml_outgoing", Storage="_message_log_envelope_ebxml", ThisKey="message_log_envelope_ebxml_id", OtherKey="message_log_envelope_ebxml_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_envelope_ebxml message_log_envelope_ebxml
		{
			get
			{
				return this._message_log_envelope_ebxml.Entity;
			}
			set
			{
				message_log_envelope_ebxml previousValue = this._message_log_envelope_ebxml.Entity;
				// Also runs when the reference is still unassigned, so assigning null to a fresh
				// row sets the key to 0 and marks the reference assigned.
				if (((previousValue != value) 
							|| (this._message_log_envelope_ebxml.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._message_log_envelope_ebxml.Entity = null;
						// Detaches from the old parent's outgoing collection after clearing the
						// reference, so a nested call sees no change.
						previousValue.message_log_envelope_ebxml_outgoings.Remove(this);
					}
					this._message_log_envelope_ebxml.Entity = value;
					if ((value != null))
					{
						value.message_log_envelope_ebxml_outgoings.Add(this);
						// Key taken from the new parent; if the parent is itself unsaved, its id
						// may still be the int default.
						this._message_log_envelope_ebxml_id = value.message_log_envelope_ebxml_id;
					}
					else
					{
						this._message_log_envelope_ebxml_id = default(int);
					}
					this.SendPropertyChanged("message_log_envelope_ebxml");
				}
			}
		}
		
		/// <summary>
		/// Listeners receive the shared args, so they cannot tell which column is changing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates args carrying the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Sets just the two outgoing role strings; party ids are not written back to identifier
		/// rows here.
		/// </summary>
		public void populateFromUL(Galbemex.Samhandling.Link.LinkBusiness.Classes.ULenvelopeDataEbXmlOutgoing ms)
		{
			this.our_sender_role = ms.OurSenderRole;
			this.their_receiver_role = ms.TheirReceiverRole;
		}
		
		/// <summary>
		/// Mirror of the incoming populateToUL, using the outgoing roles and the two outgoing
		/// identifier types; it also needs the parent reference.
		/// </summary>
		public Galbemex.Samhandling.Link.LinkBusiness.Classes.ULenvelopeDataEbXmlOutgoing populateToUL()
		{
			Galbemex.Samhandling.Link.LinkBusiness.Classes.ULenvelopeDataEbXmlOutgoing ms = new Galbemex.Samhandling.Link.LinkBusiness.Classes.ULenvelopeDataEbXmlOutgoing();
			ms.OurSenderRole = this.our_sender_role;
			ms.TheirReceiverRole = this.their_receiver_role;
			// Lists are created before the loop, so an envelope with no identifier rows still
			// returns empty lists.
			ms.OurSenderPartyIds = new System.Collections.ObjectModel.ObservableCollection<Galbemex.Samhandling.Link.LinkBusiness.Classes.ULident>();
			ms.TheirReceiverPartyIds = new System.Collections.ObjectModel.ObservableCollection<Galbemex.Samhandling.Link.LinkBusiness.Classes.ULident>();
			Galbemex.Samhandling.Link.LinkBusiness.Classes.ULident ui;
			// Iterates every identifier row of the parent; rows of incoming types fail both checks
			// below and are ignored.
			foreach (var item in this.message_log_envelope_ebxml.message_log_envelope_ebxml_idents)
			{
				ui = new Galbemex.Samhandling.Link.LinkBusiness.Classes.ULident();
				ui.TypeId = item.type_id;
				ui.Ident = item.ident;
				// Each row is compared against converted enum values. A row typed
				// TheirReceiverPartyIds skips this branch and goes into the second list.
				if (item.ebxml_ident_type == Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<Galbemex.Samhandling.Link.LinkBusiness.Classes.enumEbxmlIdentType>.convertEnum(Galbemex.Samhandling.Link.LinkBusiness.Classes.enumEbxmlIdentType.OurSenderPartyIds))
				{
					ms.OurSenderPartyIds.Add(ui);
				}
				else if (item.ebxml_ident_type == Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.EnumSerializer<Galbemex.Samhandling.Link.LinkBusiness.Classes.enumEbxmlIdentType>.convertEnum(Galbemex.Samhandling.Link.LinkBusiness.Classes.enumEbxmlIdentType.TheirReceiverPartyIds))
				{
					ms.TheirReceiverPartyIds.Add(ui);
				}
			}
			// Returns a detached copy holding fresh ULident objects.
			return ms;
		}
	}
}
#pragma warning restore 1591
