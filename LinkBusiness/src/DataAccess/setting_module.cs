/*
 * Maps one row of dbo.setting_module, with an identity key, a one-byte module type, an enabled
 * flag and a last-modified time, all NOT NULL. Each setter keeps the same order of compare,
 * partial hook, PropertyChanging, store, PropertyChanged, hook, so a tracker listening to
 * PropertyChanging sees the row before each change. No setter here fills last_modified; it changes
 * only when assigned.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;


namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.setting_module")]
	public partial class setting_module : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Definitions
		private int _setting_module_id;
		/// <summary>
		/// TinyInt NOT NULL maps to byte, so the values run from 0 to 255.
		/// </summary>
		private byte _module_type;
		private bool _is_enabled;
		/// <summary>
		/// This field is not nullable and holds DateTime.MinValue until assigned. It must be set
		/// before an insert, because that value lies before 1753, the earliest date the SQL
		/// DateTime type accepts.
		/// </summary>
		private System.DateTime _last_modified;
		#endregion

		#region Extensions
		partial void OnCreated();
		partial void Onsetting_module_idChanging(int value);
		partial void Onsetting_module_idChanged();
		partial void Onmodule_typeChanging(byte value);
		partial void Onmodule_typeChanged();
		partial void Onis_enabledChanging(bool value);
		partial void Onis_enabledChanged();
		partial void Onlast_modifiedChanging(System.DateTime value);
		partial void Onlast_modifiedChanged();
		#endregion

		#region Constructors
		public setting_module()
		{
			OnCreated();
		}
		#endregion

		#region UL-setters and getters
		#endregion
		
		#region Columns
		/// <summary>
		/// Identity key; AutoSync.OnInsert reads the generated value back into the field after an
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_setting_module_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int setting_module_id
		{
			get
			{
				return this._setting_module_id;
			}
			set
			{
				if ((this._setting_module_id != value))
				{
					this.Onsetting_module_idChanging(value);
					this.SendPropertyChanging();
					this._setting_module_id = value;
					this.SendPropertyChanged("setting_module_id");
					this.Onsetting_module_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_module_type", DbType="TinyInt NOT NULL")]
		public byte module_type
		{
			get
			{
				return this._module_type;
			}
			set
			{
				if ((this._module_type != value))
				{
					this.Onmodule_typeChanging(value);
					this.SendPropertyChanging();
					this._module_type = value;
					this.SendPropertyChanged("module_type");
					this.Onmodule_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_enabled", DbType="Bit NOT NULL")]
		public bool is_enabled
		{
			get
			{
				return this._is_enabled;
			}
			set
			{
				// A plain bool comparison: setting true twice raises only one pair of events.
				if ((this._is_enabled != value))
				{
					this.Onis_enabledChanging(value);
					this.SendPropertyChanging();
					this._is_enabled = value;
					this.SendPropertyChanged("is_enabled");
					this.Onis_enabledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_last_modified", DbType="DateTime NOT NULL")]
		public System.DateTime last_modified
		{
			get
			{
				return this._last_modified;
			}
			set
			{
				// DateTime != compares ticks only and ignores Kind, so a UTC value and a local
				// value with the same ticks count as equal and raise nothing.
				if ((this._last_modified != value))
				{
					this.Onlast_modifiedChanging(value);
					this.SendPropertyChanging();
					this._last_modified = value;
					this.SendPropertyChanged("last_modified");
					this.Onlast_modifiedChanged();
				}
			}
		}
		#endregion
		
		#region Revlations
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
		
		#region Methods and properties
		/// <summary>
		/// With no subscriber this does nothing. Otherwise it passes the shared args object that
		/// carries no property name.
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
        #endregion
        #region Static helper stuff

        /// <summary>
        /// A single name-less args instance shared by all setting_module objects avoids an
        /// allocation on each change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
    new PropertyChangingEventArgs(String.Empty);
        #endregion
    }
}
