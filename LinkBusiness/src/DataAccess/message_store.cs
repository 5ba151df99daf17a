/*
 * Maps one row of the message_store table: a stored message under a message_master. The row holds
 * a part count, an optional size, a checksum string and a creation time. It owns
 * message_store_part rows and is linked through message_has_message_store rows. Setters use the
 * same changing/changed notification as the other mapped rows, and the message_master reference
 * and both child sets keep each relation's two sides in step. Only created_time travels through
 * the UL conversion. DecryptedMainMessageStorePart goes from part 0 to its data rows and returns
 * the lowest-numbered one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.message_store")]
    public class message_store : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_store, ULMessageStore>
    {
        /// <summary>
        /// Reused for every PropertyChanging event raised by any message_store; the empty name does
        /// not single out a property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Assigned by the database on insert and read back through AutoSync.OnInsert, so it is 0
        /// on a new object until submit.
        /// </summary>
        private int _message_store_id;

        private int _message_master_id;

        private int _counter_parts;

        /// <summary>
        /// The only nullable integer column here; null means no size is recorded.
        /// </summary>
        private System.Nullable<int> _counter_size;

        /// <summary>
        /// Nullable text column of at most 30 characters.
        /// </summary>
        private string _sum_md5;

        private System.DateTime _created_time;

        private EntitySet<message_has_message_store> _message_has_message_stores;

        private EntitySet<message_store_part> _message_store_parts;

        private EntityRef<message_master> _message_master;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_store_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int message_store_id
        {
            get
            {
                return this._message_store_id;
            }
            set
            {
                if ((this._message_store_id != value))
                {
                    this.SendPropertyChanging();
                    this._message_store_id = value;
                    this.SendPropertyChanged("message_store_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_master_id", DbType = "Int NOT NULL")]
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
                    // Once message_master is loaded or assigned, this key follows that entity, and
                    // setting it directly throws ForeignKeyReferenceAlreadyHasValueException.
                    if (this._message_master.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._message_master_id = value;
                    this.SendPropertyChanged("message_master_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_counter_parts", DbType = "Int NOT NULL")]
        public int counter_parts
        {
            get
            {
                return this._counter_parts;
            }
            set
            {
                if ((this._counter_parts != value))
                {
                    this.SendPropertyChanging();
                    this._counter_parts = value;
                    this.SendPropertyChanged("counter_parts");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_counter_size", DbType = "Int")]
        public System.Nullable<int> counter_size
        {
            get
            {
                return this._counter_size;
            }
            set
            {
                // Lifted comparison of nullable values: null against 5 differs, but null against
                // null does not, so setting null twice raises one pair of events at most.
                if ((this._counter_size != value))
                {
                    this.SendPropertyChanging();
                    this._counter_size = value;
                    this.SendPropertyChanged("counter_size");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sum_md5", DbType = "NVarChar(30)")]
        public string sum_md5
        {
            get
            {
                return this._sum_md5;
            }
            set
            {
                if ((this._sum_md5 != value))
                {
                    this.SendPropertyChanging();
                    this._sum_md5 = value;
                    this.SendPropertyChanged("sum_md5");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_created_time", DbType = "DateTime NOT NULL")]
        public System.DateTime created_time
        {
            get
            {
                return this._created_time;
            }
            set
            {
                if ((this._created_time != value))
                {
                    this.SendPropertyChanging();
                    this._created_time = value;
                    this.SendPropertyChanged("created_time");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_store_message_has_message_store", Storage = "_message_has_message_stores", ThisKey = "message_store_id", OtherKey = "message_store_id")]
        public EntitySet<message_has_message_store> message_has_message_stores
        {
            get
            {
                return this._message_has_message_stores;
            }
            set
            {
                // Assign swaps the contents of the existing set, so the attach and detach handlers
                // run for each link row that comes or goes.
                this._message_has_message_stores.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_store_message_store_part", Storage = "_message_store_parts", ThisKey = "message_store_id", OtherKey = "message_store_id")]
        public EntitySet<message_store_part> message_store_parts
        {
            get
            {
                return this._message_store_parts;
            }
            set
            {
                // Same as above for the parts: each part added gets message_store pointed at this
                // row, and each one removed gets it cleared.
                this._message_store_parts.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_master_message_store", Storage = "_message_master", ThisKey = "message_master_id", OtherKey = "message_master_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public message_master message_master
        {
            get
            {
                return this._message_master.Entity;
            }
            set
            {
                message_master previousValue = this._message_master.Entity;
                // Passes when the value differs, or when the reference has never been loaded or
                // set, so a first assignment of null still registers.
                if (((previousValue != value)
                            || (this._message_master.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before the old master's message_stores drops this row, so a call
                        // back into this setter with null has nothing left to change.
                        this._message_master.Entity = null;
                        previousValue.message_stores.Remove(this);
                    }
                    this._message_master.Entity = value;
                    if ((value != null))
                    {
                        value.message_stores.Add(this);
                        // Sets the raw key field, since the message_master_id setter would throw
                        // while the reference holds a value.
                        this._message_master_id = value.message_master_id;
                    }
                    else
                    {
                        // No master leaves the key at 0; with DeleteOnNull on this association, a
                        // tracked row cleared this way is deleted on submit.
                        this._message_master_id = default(int);
                    }
                    this.SendPropertyChanged("message_master");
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

        public message_store()
        {
            // Both child sets get handlers that set or clear the child's message_store as items
            // enter or leave.
            this._message_has_message_stores = new EntitySet<message_has_message_store>(new Action<message_has_message_store>(this.attach_message_has_message_stores), new Action<message_has_message_store>(this.detach_message_has_message_stores));
            this._message_store_parts = new EntitySet<message_store_part>(new Action<message_store_part>(this.attach_message_store_parts), new Action<message_store_part>(this.detach_message_store_parts));
            this._message_master = default(EntityRef<message_master>);
        }

        private void attach_message_has_message_stores(message_has_message_store entity)
        {
            // Announces the change first so a tracker can snapshot this row before the child is
            // linked.
            this.SendPropertyChanging();
            entity.message_store = this;
        }

        private void detach_message_has_message_stores(message_has_message_store entity)
        {
            // The link row's message_store is cleared, which also resets its key through that
            // row's reference setter.
            this.SendPropertyChanging();
            entity.message_store = null;
        }

        private void attach_message_store_parts(message_store_part entity)
        {
            this.SendPropertyChanging();
            entity.message_store = this;
        }

        private void detach_message_store_parts(message_store_part entity)
        {
            this.SendPropertyChanging();
            entity.message_store = null;
        }

        /// <summary>
        /// Only created_time is copied. Counters, checksum, parts and master keep whatever values
        /// they had, so the caller must fill them.
        /// </summary>
        public void populateFromUL(ULMessageStore ms)
        {
            created_time = ms.CreatedTime;
        }

        public void populateToUL(ULMessageStore ms)
        {
            // Only created_time is written back; the other columns and the parts have no UL
            // counterpart here.
            ms.CreatedTime = created_time;
        }

        /// <summary>
        /// The first data row of the main part (part 0), or null when the store has none.
        /// </summary>
        public message_store_data DecryptedMainMessageStorePart()
        {
            // Runs as LINQ to Objects over the EntitySet, so the parts and their data rows are
            // loaded into memory first. If several parts are numbered 0, their data rows are
            // merged before sorting. For part 0 with data rows numbered 2, 0 and 1, row 0 is
            // returned; with only rows 3 and 5, row 3 is returned, not null. The row comes back as
            // stored, with no transformation applied here.
            return message_store_parts.Where(a => a.message_part_number == 0)
                .SelectMany(a => a.message_store_datas)
                .OrderBy(a => a.data_part_number)
                .FirstOrDefault();
        }
    }
}
