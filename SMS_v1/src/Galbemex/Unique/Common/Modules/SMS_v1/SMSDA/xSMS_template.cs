/*
 * Maps one row of the dbo.xSMS_template table to an object through LINQ to SQL attributes and
 * copies it to and from the SMSTemplate business object. Each mapped property setter raises
 * PropertyChanging, writes its backing field, then raises PropertyChanged, and does so only when
 * the new value differs. Change tracking that subscribes to these events therefore sees only real
 * changes. The two static methods copy fields in opposite directions, and they do not copy the
 * same set of fields.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSDA
{   
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.xSMS_template")]
    public class xSMS_template : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// A single instance with an empty property name is reused for every PropertyChanging
        /// event, so that event never says which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _template_id;

        private string _template_name;

        private string _template_text;

        private string _owner_guid;

        public xSMS_template()
        {
        }

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before the backing field is written, so a listener still sees the old value.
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
        
        /// <summary>
        /// Identity primary key set by the database; AutoSync.OnInsert reads the generated value
        /// back into _template_id after an insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_template_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int template_id
        {
            get
            {
                return this._template_id;
            }
            set
            {
                // Assigning the current value, for example 7 when the field already holds 7,
                // raises neither event.
                if ((this._template_id != value))
                {
                    this.SendPropertyChanging();
                    this._template_id = value;
                    this.SendPropertyChanged("template_id");
                }
            }
        }
        
        /// <summary>
        /// CanBeNull = false only describes the column; the setter itself still accepts null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_template_name", DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string template_name
        {
            get
            {
                return this._template_name;
            }
            set
            {
                // For strings, != compares contents, so assigning an equal but separate string
                // raises no events.
                if ((this._template_name != value))
                {
                    this.SendPropertyChanging();
                    this._template_name = value;
                    this.SendPropertyChanged("template_name");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_template_text", DbType = "VarChar(MAX) NOT NULL", CanBeNull = false)]
        public string template_text
        {
            get
            {
                return this._template_text;
            }
            set
            {
                if ((this._template_text != value))
                {
                    this.SendPropertyChanging();
                    this._template_text = value;
                    this.SendPropertyChanged("template_text");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_owner_guid", DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string owner_guid
        {
            get
            {
                return this._owner_guid;
            }
            set
            {
                if ((this._owner_guid != value))
                {
                    this.SendPropertyChanging();
                    this._owner_guid = value;
                    this.SendPropertyChanged("owner_guid");
                }
            }
        }

        /// <summary>
        /// Copies all four fields from the entity onto the business object, including the
        /// database-assigned id and the owner.
        /// </summary>
        public static void ToBL(xSMS_template lh, Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSTemplate rh)
        {
            rh.Name = lh.template_name;
            rh.OwnerGuid = lh.owner_guid;
            rh.Text = lh.template_text;
            rh.TemplateId = lh.template_id;
        }
        
        /// <summary>
        /// Copies only name and text; template_id and owner_guid on rh keep whatever values they
        /// already had.
        /// </summary>
        public static void ToDL(Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSTemplate lh, xSMS_template rh)
        {
            rh.template_name = lh.Name;
            rh.template_text = lh.Text;
        }
    }

}
