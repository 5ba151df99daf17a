/*
 * Maps one row of the integration_attachment_setting table for LINQ to SQL and keeps an
 * AttachmentSetting object as serialized text in one column. Each column setter raises changing
 * and changed notifications only when the value really differs, which is what lets the data
 * context track edits. The integration property keeps three things in step: the foreign key, the
 * parent reference and the parent's integration_attachment_settings list. populateFromUL and
 * populateToUL convert between the settings object and this row through Serializer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Data.SqlClient;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;



namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.integration_attachment_setting")]
	public class integration_attachment_setting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The changing event always reports an empty property name, so one shared instance serves
		/// every notification.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _integration_attachment_setting_id;

		private int _integration_id;

		private string _attachment_setting_xml;

		private EntityRef<integration> _integration;

		public integration_attachment_setting()
		{

			_integration = default(EntityRef<integration>);
		}

		/// <summary>
		/// The database assigns this identity key, and AutoSync.OnInsert copies it back into the
		/// entity after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_attachment_setting_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int integration_attachment_setting_id
		{
			get
			{
				return this._integration_attachment_setting_id;
			}
			set
			{
				if ((this._integration_attachment_setting_id != value))
				{
					this.SendPropertyChanging();
					this._integration_attachment_setting_id = value;
					this.SendPropertyChanged("integration_attachment_setting_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_id", DbType="Int NOT NULL")]
		public int integration_id
		{
			get
			{
				return this._integration_id;
			}
			set
			{
				if ((this._integration_id != value))
				{
					// Once the parent reference is loaded or assigned, the key may change only
					// through the integration property, so a direct change throws here.
					if (this._integration.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._integration_id = value;
					this.SendPropertyChanged("integration_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_attachment_setting_xml", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string attachment_setting_xml
		{
			get
			{
				return this._attachment_setting_xml;
			}
			set
			{
				if ((this._attachment_setting_xml != value))
				{
					this.SendPropertyChanging();
					this._attachment_setting_xml = value;
					this.SendPropertyChanged("attachment_setting_xml");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_integration_attachment_setting", Storage="_integration", ThisKey="integration_id", OtherKey="integration_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public integration integration
		{
			get
			{
				return this._integration.Entity;
			}
			set
			{
				integration previousValue = this._integration.Entity;
				// The second test lets an unchanged value through while nothing is loaded or
				// assigned, so a first assignment of null still marks the reference as set.
				if (((previousValue != value) 
							|| (this._integration.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The link is cleared before removal from the old parent's list, so code
						// reacting to that removal already sees no parent here.
						this._integration.Entity = null;
						previousValue.integration_attachment_settings.Remove(this);
					}
					this._integration.Entity = value;
					if ((value != null))
					{
						value.integration_attachment_settings.Add(this);
						// The key follows the new parent: a parent with integration_id 7 sets
						// _integration_id to 7, and a null parent resets it to 0.
						this._integration_id = value.integration_id;
					}
					else
					{
						this._integration_id = default(int);
					}
					this.SendPropertyChanged("integration");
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
        /// Builds a new, detached row that holds only the serialized settings; the caller must
        /// still supply the key or parent before saving.
        /// </summary>
        public static integration_attachment_setting populateFromUL(AttachmentSetting ms)
        {
            integration_attachment_setting att = new integration_attachment_setting();
            att.attachment_setting_xml = Serializer.SerializeObject(ms);
            return att;
        }
        /// <summary>
        /// Rebuilds the settings object from the stored text alone, so no key or parent data
        /// reaches the result.
        /// </summary>
        public AttachmentSetting populateToUL()
        {
            return Serializer.DeserializeObject<AttachmentSetting>(attachment_setting_xml);
        }
	}
}
