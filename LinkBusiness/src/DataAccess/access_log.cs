/*
 * Maps one row of the dbo.access_log table for LINQ to SQL and converts it to and from a
 * ULAccessLogInfo. Each mapped property setter compares the new value with its backing field. Only
 * when they differ does it raise PropertyChanging before the write and PropertyChanged after it,
 * which is how a DataContext tracking this entity learns the row was modified. The two populate
 * methods copy the five non-key columns across. The access_log_id key is left out in both
 * directions, so for a new row it comes from the database identity.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.access_log")]
    public class access_log : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<access_log, ULAccessLogInfo>
    {
        /// <summary>
        /// Shared by every instance: the changing event carries an empty property name, so
        /// subscribers learn only that some property of this row is about to change, not which one.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _access_log_id;

        private System.DateTime _date_accessed;

        private int _message_master_id;

        private string _windows_username;

        private string _given_reason;

        private string _link_username;

        public access_log()
        {
        }

        /// <summary>
        /// Identity primary key: the database assigns the value, and AutoSync.OnInsert has LINQ to
        /// SQL write the generated number back into this property after the insert is submitted. A
        /// new instance holds 0 until then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_access_log_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int access_log_id
        {
            get
            {
                return this._access_log_id;
            }
            set
            {
                // Skipping equal values means that reassigning the current value raises no events
                // and does not mark the entity as changed; every setter below follows the same
                // pattern.
                if ((this._access_log_id != value))
                {
                    // Raised before the field is written, so a listener can still read the old
                    // value.
                    this.SendPropertyChanging();
                    this._access_log_id = value;
                    this.SendPropertyChanged("access_log_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date_accessed", DbType="DateTime NOT NULL")]
        public System.DateTime date_accessed
        {
            get
            {
                return this._date_accessed;
            }
            set
            {
                if ((this._date_accessed != value))
                {
                    this.SendPropertyChanging();
                    this._date_accessed = value;
                    this.SendPropertyChanged("date_accessed");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_message_master_id", DbType="Int NOT NULL")]
        public int message_master_id
        {
            get
            {
                return this._message_master_id;
            }
            set
            {
                if ((this._message_master_id != value))
                {
                    this.SendPropertyChanging();
                    this._message_master_id = value;
                    this.SendPropertyChanged("message_master_id");
                }
            }
        }
        
        /// <summary>
        /// Declared NOT NULL with CanBeNull=false, so unlike link_username and given_reason, this
        /// property must hold a string when the row is inserted or updated.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_windows_username", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string windows_username
        {
            get
            {
                return this._windows_username;
            }
            set
            {
                if ((this._windows_username != value))
                {
                    this.SendPropertyChanging();
                    this._windows_username = value;
                    this.SendPropertyChanged("windows_username");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) has no length limit, and null is allowed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_given_reason", DbType="NVarChar(MAX)")]
        public string given_reason
        {
            get
            {
                return this._given_reason;
            }
            set
            {
                if ((this._given_reason != value))
                {
                    this.SendPropertyChanging();
                    this._given_reason = value;
                    this.SendPropertyChanged("given_reason");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_link_username", DbType="NVarChar(255)")]
        public string link_username
        {
            get
            {
                return this._link_username;
            }
            set
            {
                if ((this._link_username != value))
                {
                    this.SendPropertyChanging();
                    this._link_username = value;
                    this.SendPropertyChanged("link_username");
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
        /// Copies a ULAccessLogInfo into this entity through the property setters, so on a tracked
        /// entity each differing value raises the change events. access_log_id is not touched, and
        /// ms is dereferenced, so a null argument throws.
        /// </summary>
        public void populateFromUL(ULAccessLogInfo ms)
        {
            date_accessed = ms.DateAccessed;
            message_master_id = ms.MessageMasterId;
            windows_username = ms.WindowsUsername;
            link_username = ms.LinkUsername;
            given_reason = ms.GivenReason;
        }

        /// <summary>
        /// Reverse of populateFromUL: writes this row's five non-key columns into the given object,
        /// leaving its id untouched. A null argument throws on the first assignment.
        /// </summary>
        public void populateToUL(ULAccessLogInfo ms)
        {
            ms.DateAccessed = date_accessed;
            ms.MessageMasterId = message_master_id;
            ms.WindowsUsername = windows_username;
            ms.LinkUsername = link_username;
            ms.GivenReason = given_reason;
        }
    }
}
