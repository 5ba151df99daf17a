/*
 * Maps dbo.routing_node_apprec_originalmessage_entry, where each row stores one message type
 * string under a routing_node_apprec_originalmessage parent. The key column and the parent
 * reference are kept in step by the property setters, and the parent's attach and detach callbacks
 * call the reference setter, so adding an entry to the parent's collection or setting its parent
 * directly gives the same state. PropertyChanging and PropertyChanged are raised around each
 * change so the DataContext can record original values.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.routing_node_apprec_originalmessage_entry")]
	public partial class routing_node_apprec_originalmessage_entry : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key assigned by the database; it stays 0 on a new entry until the insert, after
		/// which AutoSync.OnInsert writes the real value back.
		/// </summary>
		private int _routing_node_apprec_originalmessage_entry_id;
		
		private int _routing_node_apprec_originalmessage_id;
		
		private string _messagetype;
		
		private EntityRef<routing_node_apprec_originalmessage> _routing_node_apprec_originalmessage;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onrouting_node_apprec_originalmessage_entry_idChanging(int value);
    partial void Onrouting_node_apprec_originalmessage_entry_idChanged();
    partial void Onrouting_node_apprec_originalmessage_idChanging(int value);
    partial void Onrouting_node_apprec_originalmessage_idChanged();
    partial void OnmessagetypeChanging(string value);
    partial void OnmessagetypeChanged();
    #endregion
		
		public routing_node_apprec_originalmessage_entry()
		{
			this._routing_node_apprec_originalmessage = default(EntityRef<routing_node_apprec_originalmessage>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_apprec_originalmessage_entry_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int routing_node_apprec_originalmessage_entry_id
		{
			get
			{
				return this._routing_node_apprec_originalmessage_entry_id;
			}
			set
			{
				if ((this._routing_node_apprec_originalmessage_entry_id != value))
				{
					this.Onrouting_node_apprec_originalmessage_entry_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_apprec_originalmessage_entry_id = value;
					this.SendPropertyChanged("routing_node_apprec_originalmessage_entry_id");
					this.Onrouting_node_apprec_originalmessage_entry_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_routing_node_apprec_originalmessage_id", DbType="Int NOT NULL")]
		public int routing_node_apprec_originalmessage_id
		{
			get
			{
				return this._routing_node_apprec_originalmessage_id;
			}
			set
			{
				if ((this._routing_node_apprec_originalmessage_id != value))
				{
					// Once the parent reference is loaded or assigned, this raw key cannot be
					// changed on its own; reassign routing_node_apprec_originalmessage instead.
					if (this._routing_node_apprec_originalmessage.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onrouting_node_apprec_originalmessage_idChanging(value);
					this.SendPropertyChanging();
					this._routing_node_apprec_originalmessage_id = value;
					this.SendPropertyChanged("routing_node_apprec_originalmessage_id");
					this.Onrouting_node_apprec_originalmessage_idChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, and the database limits the value to 255
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_messagetype", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string messagetype
		{
			get
			{
				return this._messagetype;
			}
			set
			{
				// String comparison is by value, so setting the same text again raises no events
				// and leaves the row unchanged.
				if ((this._messagetype != value))
				{
					this.OnmessagetypeChanging(value);
					this.SendPropertyChanging();
					this._messagetype = value;
					this.SendPropertyChanged("messagetype");
					this.OnmessagetypeChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting this reference to null, as the parent's detach callback
		/// does, deletes the entry at SubmitChanges instead of leaving an orphan row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="routing_node_apprec_originalmessage_routing_node_apprec_originalmessage_entry", Storage="_routing_node_apprec_originalmessage", ThisKey="routing_node_apprec_originalmessage_id", OtherKey="routing_node_apprec_originalmessage_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public routing_node_apprec_originalmessage routing_node_apprec_originalmessage
		{
			get
			{
				return this._routing_node_apprec_originalmessage.Entity;
			}
			set
			{
				routing_node_apprec_originalmessage previousValue = this._routing_node_apprec_originalmessage.Entity;
				// The call made back through the parent's attach callback finds Entity already
				// equal to value and assigned, so the setter does not recurse.
				if (((previousValue != value) 
							|| (this._routing_node_apprec_originalmessage.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._routing_node_apprec_originalmessage.Entity = null;
						// Entity is cleared before the removal so the detach callback coming back
						// through this setter finds nothing left to do.
						previousValue.routing_node_apprec_originalmessage_entries.Remove(this);
					}
					this._routing_node_apprec_originalmessage.Entity = value;
					if ((value != null))
					{
						value.routing_node_apprec_originalmessage_entries.Add(this);
						// The parent's key is copied now; if the parent is unsaved this is 0, and
						// LINQ to SQL writes the real key when both rows are inserted.
						this._routing_node_apprec_originalmessage_id = value.routing_node_apprec_originalmessage_id;
					}
					else
					{
						// Resets the key to 0 when detached; the row is then deleted on save
						// because of DeleteOnNull.
						this._routing_node_apprec_originalmessage_id = default(int);
					}
					this.SendPropertyChanged("routing_node_apprec_originalmessage");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-name event before any change so tracking can snapshot the old
		/// values; with no subscriber it does nothing.
		/// </summary>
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
	}
}
