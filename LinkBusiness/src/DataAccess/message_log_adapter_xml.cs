/*
 * Maps one row of dbo.message_log_adapter_xml to an object that LINQ to SQL can track. The row
 * holds the text of one XML document for a parent message_log_adapter. Each column setter skips
 * unchanged values. Otherwise it runs the Changing hook, PropertyChanging, the store,
 * PropertyChanged and the Changed hook in that order. The message_log_adapter reference owns the
 * foreign key: assigning it updates the key and moves the row between the parents'
 * message_log_adapter_xmls collections. A direct key change after the reference holds a value
 * throws.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.message_log_adapter_xml")]
	public partial class message_log_adapter_xml : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This identity key is filled in from the database after insert through AutoSync.OnInsert
		/// and is 0 before that.
		/// </summary>
		private int _message_log_adapter_xml_id;
		
		private int _message_log_adapter_id;
		
		private string _xmldocument;
		
		/// <summary>
		/// Empty until a parent is loaded or assigned. Until then, the key column may still be set
		/// directly.
		/// </summary>
		private EntityRef<message_log_adapter> _message_log_adapter;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onmessage_log_adapter_xml_idChanging(int value);
    partial void Onmessage_log_adapter_xml_idChanged();
    partial void Onmessage_log_adapter_idChanging(int value);
    partial void Onmessage_log_adapter_idChanged();
    partial void OnxmldocumentChanging(string value);
    partial void OnxmldocumentChanged();
    #endregion
		
		/// <summary>
		/// The reference starts with no value, and OnCreated is the hook for extra setup in another
		/// part of the class.
		/// </summary>
		public message_log_adapter_xml()
		{
			this._message_log_adapter = default(EntityRef<message_log_adapter>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_adapter_xml_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int message_log_adapter_xml_id
		{
			get
			{
				return this._message_log_adapter_xml_id;
			}
			set
			{
				if ((this._message_log_adapter_xml_id != value))
				{
					this.Onmessage_log_adapter_xml_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_adapter_xml_id = value;
					this.SendPropertyChanged("message_log_adapter_xml_id");
					this.Onmessage_log_adapter_xml_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_log_adapter_id", DbType="Int NOT NULL")]
		public int message_log_adapter_id
		{
			get
			{
				return this._message_log_adapter_id;
			}
			set
			{
				if ((this._message_log_adapter_id != value))
				{
					// When a parent is already loaded or assigned, changing the key alone would
					// split key and reference. The setter throws instead, and the change must go
					// through message_log_adapter.
					if (this._message_log_adapter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onmessage_log_adapter_idChanging(value);
					this.SendPropertyChanging();
					this._message_log_adapter_id = value;
					this.SendPropertyChanged("message_log_adapter_id");
					this.Onmessage_log_adapter_idChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL with CanBeNull=false, so the document must hold text before
		/// submit. UpdateCheck.Never leaves this possibly large text out of the concurrency
		/// comparison LINQ to SQL makes on update and delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmldocument", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string xmldocument
		{
			get
			{
				return this._xmldocument;
			}
			set
			{
				if ((this._xmldocument != value))
				{
					this.OnxmldocumentChanging(value);
					this.SendPropertyChanging();
					this._xmldocument = value;
					this.SendPropertyChanged("xmldocument");
					this.OnxmldocumentChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull turns setting this reference to null into a delete of the row on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="message_log_adapter_message_log_adapter_xml", Storage="_message_log_adapter", ThisKey="message_log_adapter_id", OtherKey="message_log_adapter_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public message_log_adapter message_log_adapter
		{
			get
			{
				return this._message_log_adapter.Entity;
			}
			set
			{
				message_log_adapter previousValue = this._message_log_adapter.Entity;
				// The first assignment passes even if it equals the empty current value, because
				// the reference has not yet been marked assigned.
				if (((previousValue != value) 
							|| (this._message_log_adapter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old parent's set, so a
						// callback into this setter becomes a no-op.
						this._message_log_adapter.Entity = null;
						previousValue.message_log_adapter_xmls.Remove(this);
					}
					this._message_log_adapter.Entity = value;
					if ((value != null))
					{
						value.message_log_adapter_xmls.Add(this);
						// The key follows the new parent's id.
						this._message_log_adapter_id = value.message_log_adapter_id;
					}
					else
					{
						// No parent leaves the key at 0.
						this._message_log_adapter_id = default(int);
					}
					this.SendPropertyChanged("message_log_adapter");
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
	}
}
