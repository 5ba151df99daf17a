/*
 * Maps one row of the message_store_data table: a numbered chunk of a message_store_part's
 * content. The content sits in an NVarChar(MAX) text column or a VarBinary(MAX) binary column.
 * Setters raise PropertyChanging before and PropertyChanged after each real change, so a
 * DataContext can track edits. The one relation is the reference to the owning part, which keeps
 * this row in that part's message_store_datas and copies the part's key into message_part_id.
 * There is no UL conversion for this type.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.message_store_data")]
    public class message_store_data : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared arguments object with an empty name serves every PropertyChanging event from
        /// this type.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Database-assigned identity, read back on insert, so a new row reads 0 here until
        /// submitted.
        /// </summary>
        private int _message_data_id;

        /// <summary>
        /// Key of the owning part, kept in step with _message_store_part by the reference setter
        /// below.
        /// </summary>
        private int _message_part_id;

        /// <summary>
        /// Orders the chunks inside one part; DecryptedMainMessageStorePart takes the lowest value
        /// in part 0.
        /// </summary>
        private int _data_part_number;

        private string _data_base64_deprecated;

        private System.Data.Linq.Binary _data_binary;

        private EntityRef<message_store_part> _message_store_part;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_data_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int message_data_id
        {
            get
            {
                return this._message_data_id;
            }
            set
            {
                if ((this._message_data_id != value))
                {
                    this.SendPropertyChanging();
                    this._message_data_id = value;
                    this.SendPropertyChanged("message_data_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_part_id", DbType = "Int NOT NULL")]
        public int message_part_id
        {
            get
            {
                return this._message_part_id;
            }
            set
            {
                if ((this._message_part_id != value))
                {
                    // When the part reference is loaded or assigned, this key follows it, so
                    // setting it directly throws ForeignKeyReferenceAlreadyHasValueException.
                    if (this._message_store_part.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._message_part_id = value;
                    this.SendPropertyChanged("message_part_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_data_part_number", DbType = "Int NOT NULL")]
        public int data_part_number
        {
            get
            {
                return this._data_part_number;
            }
            set
            {
                if ((this._data_part_number != value))
                {
                    this.SendPropertyChanging();
                    this._data_part_number = value;
                    this.SendPropertyChanged("data_part_number");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_data_base64_deprecated", DbType = "NVarChar(MAX)")]
        public string data_base64_deprecated
        {
            get
            {
                return this._data_base64_deprecated;
            }
            set
            {
                if ((this._data_base64_deprecated != value))
                {
                    this.SendPropertyChanging();
                    this._data_base64_deprecated = value;
                    this.SendPropertyChanged("data_base64_deprecated");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves this column out of the optimistic concurrency check on UPDATE,
        /// so the blob is not compared on each update. A concurrent change to it alone is therefore
        /// not detected.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_data_binary", DbType = "VarBinary(MAX)", UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary data_binary
        {
            get
            {
                return this._data_binary;
            }
            set
            {
                if ((this._data_binary != value))
                {
                    this.SendPropertyChanging();
                    this._data_binary = value;
                    this.SendPropertyChanged("data_binary");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_store_part_message_store_data", Storage = "_message_store_part", ThisKey = "message_part_id", OtherKey = "message_part_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public message_store_part message_store_part
        {
            get
            {
                return this._message_store_part.Entity;
            }
            set
            {
                message_store_part previousValue = this._message_store_part.Entity;
                // The second condition lets a first assignment through even when the value equals
                // the current null entity.
                if (((previousValue != value)
                            || (this._message_store_part.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before removal from the old part's message_store_datas, so a
                        // call back into this setter with null does nothing.
                        this._message_store_part.Entity = null;
                        previousValue.message_store_datas.Remove(this);
                    }
                    this._message_store_part.Entity = value;
                    if ((value != null))
                    {
                        value.message_store_datas.Add(this);
                        // The raw field is written because the message_part_id setter would throw
                        // while the reference is set.
                        this._message_part_id = value.message_part_id;
                    }
                    else
                    {
                        // Without a part the key drops to 0. The DeleteOnNull association then has
                        // a tracked row deleted on submit.
                        this._message_part_id = default(int);
                    }
                    this.SendPropertyChanged("message_store_part");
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

        public message_store_data()
        {
            // A default EntityRef is empty and unloaded, so the first message_store_part
            // assignment passes the key guard and the equality check.
            this._message_store_part = default(EntityRef<message_store_part>);
        }
    }
}
