/*
 * Maps two LINQ to SQL entity classes onto the xUD_global_setting and xUD_version tables, raising
 * change notifications so a DataContext can track edits. Each property setter runs the same
 * sequence: partial hook, changing event, store, changed event, partial hook. xUD_global_setting
 * also has static ToDAL and ToBL methods that copy the session timeout and default language
 * between the entity and the business-layer GlobalSetting. Neither copy touches the identity key,
 * so the row's identity stays with the entity.
 */
using System;
using System.ServiceModel;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Common;
using System.Linq.Expressions;

using blc = Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA
{
    /// <summary>
    /// Data access version of the GlobalSetting class.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xUD_global_setting")]
	public partial class xUD_global_setting : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// notification, so listeners learn only that the object is about to change, not which
        /// property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _global_setting_id;
		
		private int _default_session_timeout_seconds;
		
		private string _default_language;
			
		public xUD_global_setting()
        {
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this identity key, and AutoSync.OnInsert makes the DataContext read
		/// the new value back after an insert. Until then a freshly constructed instance holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_global_setting_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int global_setting_id
		{
			get
			{
				return this._global_setting_id;
			}
			set
			{
				// Nothing runs unless the value actually differs, so setting the timeout to 300
				// twice raises events only the first time. PropertyChanging fires before the field
				// is written so a tracker can record the old state first.
				if ((this._global_setting_id != value))
                {
					this.Onglobal_setting_idChanging(value);
                    this.SendPropertyChanging();
					this._global_setting_id = value;
                    this.SendPropertyChanged("global_setting_id");
					this.Onglobal_setting_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_default_session_timeout_seconds", DbType="Int NOT NULL")]
		public int default_session_timeout_seconds
		{
			get
			{
				return this._default_session_timeout_seconds;
			}
			set
			{
				if ((this._default_session_timeout_seconds != value))
				{
					this.Ondefault_session_timeout_secondsChanging(value);
                    this.SendPropertyChanging();
					this._default_session_timeout_seconds = value;
                    this.SendPropertyChanged("default_session_timeout_seconds");
					this.Ondefault_session_timeout_secondsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_default_language", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string default_language
		{
			get
			{
				return this._default_language;
			}
			set
			{
				// String inequality compares contents, so assigning an equal but separate string
				// instance raises no events.
				if ((this._default_language != value))
				{
					this.Ondefault_languageChanging(value);
                    this.SendPropertyChanging();
					this._default_language = value;
                    this.SendPropertyChanged("default_language");
					this.Ondefault_languageChanged();
				}
			}
		}
        
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is virtual, so a subclass can replace how notifications are raised. It always
		/// passes the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
        {
			if ((this.PropertyChanging != null))
            {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this allocates new arguments on each call so that the
		/// property name reaches subscribers.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
        {
			if ((this.PropertyChanged != null))
            {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Copy the lh data into the rh object.
        /// </summary>
        /// <param name="lh">The object to copy from.</param>
        /// <param name="rh">The object to copy to.</param>
        public static void ToDAL(blc.GlobalSetting lh, xUD_global_setting rh)
        {
            if (lh == null || rh == null)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");            
            }
            rh.default_session_timeout_seconds = lh.DefaultSessionTimeoutSeconds;
            rh.default_language = lh.DefaultLanguage;
        }

        /// <summary>
        /// Copy the lh data into the rh object.
        /// </summary>
        /// <param name="lh">The object to copy from.</param>
        /// <param name="rh">The object to copy to.</param>
        public static void ToBL(xUD_global_setting lh, blc.GlobalSetting rh)
        {
            if (rh == null || lh == null)
            {
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
            }

            rh.DefaultSessionTimeoutSeconds = lh.default_session_timeout_seconds;
            rh.DefaultLanguage = lh.default_language;
        }

        #region Extensibility Method Definitions
        /// <summary>
        /// These partial methods have no body here. If no other part of the class implements them,
        /// the compiler drops both the declarations and every call to them, so the setters pay no
        /// cost.
        /// </summary>
        partial void OnCreated();

        partial void Onglobal_setting_idChanging(int value);
        partial void Onglobal_setting_idChanged();

		partial void Ondefault_session_timeout_secondsChanging(int value);
        partial void Ondefault_session_timeout_secondsChanged();

		partial void Ondefault_languageChanging(string value);
        partial void Ondefault_languageChanged();
        #endregion
    }

    /// <summary>
    /// The data version of the class.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xUD_version")]
	public partial class xUD_version : INotifyPropertyChanging, INotifyPropertyChanged
	{
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _version;
		
        public xUD_version()
        {
			OnCreated();
		}

        /// <summary>
        /// The version string is this single-column table's whole primary key, and the column is
        /// declared NOT NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_version", DbType="VarChar(255) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string version
		{
			get
			{
				return this._version;
			}
			set
			{
				// The setter uses the same change-only, event-ordered sequence as the global
				// setting properties.
				if ((this._version != value))
				{
					this.OnversionChanging(value);
                    this.SendPropertyChanging();
					this._version = value;
                    this.SendPropertyChanged("version");
					this.OnversionChanged();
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

		    #region Extensibility Method Definitions
        /// <summary>
        /// These work the same way as the hooks on xUD_global_setting, but cover only construction
        /// and the version property.
        /// </summary>
        partial void OnCreated();

        partial void OnversionChanging(string value);
        partial void OnversionChanged();
        #endregion
	}
}
#pragma warning restore 1591
