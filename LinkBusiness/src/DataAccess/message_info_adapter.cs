/*
 * Maps one row of the message_info_adapter table for LINQ to SQL and converts it to and from a
 * ULMessageInfoAdapter object. Each scalar setter does nothing when the value is unchanged.
 * Otherwise it raises PropertyChanging, stores the value and then raises PropertyChanged, which is
 * how the change tracker records edits. The row hangs under a message_info parent through
 * message_info_id and owns two child sets, metadata rows and log adapter rows, whose attach and
 * detach callbacks keep each child's back reference in step. populateFromUL fills the row and adds
 * children, while populateToUL writes the parent's values first, then this row's, then the first
 * child of each set.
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

    using Galbemex.Samhandling.Link.LinkBusiness.Classes;

    using Galbemex.Unique.Common.Libraries.Tools;
    using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_info_adapter")]
	public partial class message_info_adapter : INotifyPropertyChanging, INotifyPropertyChanged,IPopulate<message_info_adapter, ULMessageInfoAdapter>
	{
		
		/// <summary>
		/// One shared, empty-named args instance is reused for every PropertyChanging event, so
		/// raising it allocates nothing and names no single property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _message_info_adapter_id;
		
		private int _message_info_id;
		
		private byte _input_type;
		
		private int _input_id;
		
		private string _input_name;
		
		/// <summary>
		/// Child set of metadata rows; adding or removing through it runs the callbacks wired in
		/// the constructor, so the child's parent reference moves with its membership.
		/// </summary>
		private EntitySet<message_info_adapter_metadata> _message_info_adapter_metadatas;
		
		private EntitySet<message_log_adapter> _message_log_adapters;
		
		/// <summary>
		/// Parent reference, left in its default unloaded and unassigned state until set or loaded;
		/// message_info_id may only be written directly while it stays that way.
		/// </summary>
		private EntityRef<message_info> _message_info;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onmessage_info_adapter_idChanging(int value);
    partial void Onmessage_info_adapter_idChanged();
    partial void Onmessage_info_idChanging(int value);
    partial void Onmessage_info_idChanged();
    partial void Oninput_typeChanging(byte value);
    partial void Oninput_typeChanged();
    partial void Oninput_idChanging(int value);
    partial void Oninput_idChanged();
    partial void Oninput_nameChanging(string value);
    partial void Oninput_nameChanged();
    #endregion

		
		public message_info_adapter()
		{
			// Each set gets the callbacks that run on Add and Remove, so adding a child here also
			// points that child back at this row.
			this._message_info_adapter_metadatas = new EntitySet<message_info_adapter_metadata>(new Action<message_info_adapter_metadata>(this.attach_message_info_adapter_metadatas), new Action<message_info_adapter_metadata>(this.detach_message_info_adapter_metadatas));
			this._message_log_adapters = new EntitySet<message_log_adapter>(new Action<message_log_adapter>(this.attach_message_log_adapters), new Action<message_log_adapter>(this.detach_message_log_adapters));
			this._message_info = default(EntityRef<message_info>);
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this identity on insert and AutoSync copies it back, so a newly
		/// constructed row reads 0 here until changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_adapter_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_info_adapter_id
		{
			get
			{
				return this._message_info_adapter_id;
			}
			set
			{
				if ((this._message_info_adapter_id != value))
				{
					this.Onmessage_info_adapter_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_adapter_id = value;
					this.SendPropertyChanged("message_info_adapter_id");
					this.Onmessage_info_adapter_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_info_id", DbType="Int NOT NULL")]
		public int message_info_id
		{
			get
			{
				return this._message_info_id;
			}
			set
			{
				if ((this._message_info_id != value))
				{
					// Once the parent reference is loaded or assigned, the raw key is locked;
					// change the parent through message_info instead, which rewrites this key
					// itself.
					if (this._message_info.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_info_idChanging(value);
					this.SendPropertyChanging();
					this._message_info_id = value;
					this.SendPropertyChanged("message_info_id");
					this.Onmessage_info_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_input_type", DbType="TinyInt NOT NULL")]
		public byte input_type
		{
			get
			{
				return this._input_type;
			}
			set
			{
				if ((this._input_type != value))
				{
					this.Oninput_typeChanging(value);
					this.SendPropertyChanging();
					this._input_type = value;
					this.SendPropertyChanged("input_type");
					this.Oninput_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_input_id", DbType="Int NOT NULL")]
		public int input_id
		{
			get
			{
				return this._input_id;
			}
			set
			{
				if ((this._input_id != value))
				{
					this.Oninput_idChanging(value);
					this.SendPropertyChanging();
					this._input_id = value;
					this.SendPropertyChanged("input_id");
					this.Oninput_idChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so a row left with a null input_name fails when it is written to
		/// the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_input_name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string input_name
		{
			get
			{
				return this._input_name;
			}
			set
			{
				if ((this._input_name != value))
				{
					this.Oninput_nameChanging(value);
					this.SendPropertyChanging();
					this._input_name = value;
					this.SendPropertyChanged("input_name");
					this.Oninput_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_adapter_message_info_adapter_metadata", Storage="_message_info_adapter_metadatas", ThisKey="message_info_adapter_id", OtherKey="message_info_adapter_id")]
		public EntitySet<message_info_adapter_metadata> message_info_adapter_metadatas
		{
			get
			{
				return this._message_info_adapter_metadatas;
			}
			set
			{
				// Assign copies the given items into the existing set instead of replacing the
				// field, so the callbacks wired in the constructor stay in effect.
				this._message_info_adapter_metadatas.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_adapter_message_log_adapter", Storage="_message_log_adapters", ThisKey="message_info_adapter_id", OtherKey="message_info_adapter_id")]
		public EntitySet<message_log_adapter> message_log_adapters
		{
			get
			{
				return this._message_log_adapters;
			}
			set
			{
				this._message_log_adapters.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means a tracked row whose parent is set to null is deleted on submit rather
		/// than kept without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_info_message_info_adapter", Storage="_message_info", ThisKey="message_info_id", OtherKey="message_info_id", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull = true)]
		public message_info message_info
		{
			get
			{
				return this._message_info.Entity;
			}
			set
			{
				message_info previousValue = this._message_info.Entity;
				// The second test lets the first assignment through even when both sides are null,
				// which marks the reference as assigned and so locks message_info_id.
				if (((previousValue != value) 
							|| (this._message_info.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before leaving the old parent's set and set before
					// joining the new one, so a parent callback that sets this property back finds
					// previousValue equal to the value and does nothing, ending the recursion.
					if ((previousValue != null))
					{
						this._message_info.Entity = null;
						previousValue.message_info_adapters.Remove(this);
					}
					this._message_info.Entity = value;
					if ((value != null))
					{
						value.message_info_adapters.Add(this);
						// Writing the backing field copies the parent's key without tripping the
						// lock check in the message_info_id setter.
						this._message_info_id = value.message_info_id;
					}
					else
					{
						this._message_info_id = default(int);
					}
					this.SendPropertyChanged("message_info");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field or association changes, with the shared empty-named args, so
		/// listeners see the entity just before it is modified.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call builds new args naming the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a metadata row is added to this set; the metadata row's own setter then copies
		/// this row's id into its foreign key and adds it to this set, which is already in
		/// progress.
		/// </summary>
		private void attach_message_info_adapter_metadatas(message_info_adapter_metadata entity)
		{
			this.SendPropertyChanging();
			entity.message_info_adapter = this;
		}
		
		/// <summary>
		/// Runs on removal; because the metadata association has DeleteOnNull, a tracked metadata
		/// row detached here is deleted on submit.
		/// </summary>
		private void detach_message_info_adapter_metadatas(message_info_adapter_metadata entity)
		{
			this.SendPropertyChanging();
			entity.message_info_adapter = null;
		}
		
		private void attach_message_log_adapters(message_log_adapter entity)
		{
			this.SendPropertyChanging();
			entity.message_info_adapter = this;
		}
		
		private void detach_message_log_adapters(message_log_adapter entity)
		{
			this.SendPropertyChanging();
			entity.message_info_adapter = null;
		}
        #region IPopulate Members
        /// <summary>
        /// Converts the endpoint type enum to the byte stored in input_type and copies the id and
        /// name. A log adapter child built from ms.Adapter is added on every call, while a metadata
        /// child is added only when ms supplies one. The keys and message_info are left as they
        /// are.
        /// </summary>
        public void populateFromUL(ULMessageInfoAdapter ms)
        {
            this.input_type = CommonTools_v1.EnumSerializer<enumInputEndpointType>.convertEnum(ms.InputEndpointType);
            this.input_id = ms.InputEndpointId;
            this.input_name = ms.InputEndpointName;

            //For child elements
            this.message_log_adapters.Add(IPopulateHelper.fromUL<message_log_adapter, ULAdapterSatellite>(new message_log_adapter(), ms.Adapter));
            // A missing metadata object adds nothing, so the metadata set keeps whatever it
            // already held.
            if (ms.MessageInfoAdapterMetadata != null)
            {
                var meta = IPopulateHelper.fromUL<message_info_adapter_metadata, ULMessageInfoAdapterMetadata>(new message_info_adapter_metadata(), ms.MessageInfoAdapterMetadata);
                this.message_info_adapter_metadatas.Add(meta);
            }
        }
        /// <summary>
        /// Writes the parent's values into ms before this row's own, so message_info must be loaded
        /// or assigned; a null parent makes this call throw a NullReferenceException.
        /// </summary>
        public void populateToUL(ULMessageInfoAdapter ms)
        {
            this.message_info.populateToUL(ms);
            ms.InputEndpointType = CommonTools_v1.EnumSerializer<enumInputEndpointType>.convertEnum(this.input_type);
            ms.InputEndpointId = this.input_id;
            ms.InputEndpointName = this.input_name;

            // Only the first child of each set is copied out, so further log adapter or metadata
            // rows are ignored, and an empty set leaves the matching property of ms unchanged.
            if (this.message_log_adapters.Count > 0)
            {
                ms.Adapter = IPopulateHelper.toUL<message_log_adapter, ULAdapterSatellite>(this.message_log_adapters[0]);
            }
            if (this.message_info_adapter_metadatas.Count > 0)
            {
                ms.MessageInfoAdapterMetadata = IPopulateHelper.toUL<message_info_adapter_metadata, ULMessageInfoAdapterMetadata>(this.message_info_adapter_metadatas[0]);
            }
        }
        #endregion
    }
}
