/*
 * Maps one row of the message_process table for LINQ to SQL. The row holds a stage and a status as
 * byte codes, the key of its parent message_info row, and the set of message_log rows under it.
 * Each setter raises PropertyChanging before storing a new value and PropertyChanged after it, so
 * a tracking DataContext can snapshot the row and record the edit; assigning an unchanged value
 * raises nothing. The message_info reference and the message_logs set keep both sides of each
 * relation in step. populateFromUL and populateToUL copy stage, status and log entries between
 * this row and a ULMessageProcess.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.message_process")]
    public class message_process : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<message_process, ULMessageProcess>
    {
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// event, so no arguments object is allocated per edit.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Filled by the database on insert (IDENTITY with AutoSync.OnInsert), so a new object
        /// reads 0 here until its insert is submitted.
        /// </summary>
        private int _message_process_id;

        private int _message_info_id;

        private byte _process_stage;

        private byte _process_status;

        private EntitySet<message_log> _message_logs;

        private EntityRef<message_info> _message_info;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_process_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int message_process_id
        {
            get
            {
                return this._message_process_id;
            }
            set
            {
                if ((this._message_process_id != value))
                {
                    this.SendPropertyChanging();
                    this._message_process_id = value;
                    this.SendPropertyChanged("message_process_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_info_id", DbType = "Int NOT NULL")]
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
                    // Once the message_info reference is loaded or set, this key must follow that
                    // entity, so it cannot be changed directly. Doing so throws
                    // ForeignKeyReferenceAlreadyHasValueException; change the parent through
                    // message_info instead.
                    if (this._message_info.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._message_info_id = value;
                    this.SendPropertyChanged("message_info_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_process_stage", DbType = "TinyInt NOT NULL")]
        public byte process_stage
        {
            get
            {
                return this._process_stage;
            }
            set
            {
                if ((this._process_stage != value))
                {
                    this.SendPropertyChanging();
                    this._process_stage = value;
                    this.SendPropertyChanged("process_stage");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_process_status", DbType = "TinyInt NOT NULL")]
        public byte process_status
        {
            get
            {
                return this._process_status;
            }
            set
            {
                if ((this._process_status != value))
                {
                    this.SendPropertyChanging();
                    this._process_status = value;
                    this.SendPropertyChanged("process_status");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_process_message_log", Storage = "_message_logs", ThisKey = "message_process_id", OtherKey = "message_process_id")]
        public EntitySet<message_log> message_logs
        {
            get
            {
                return this._message_logs;
            }
            set
            {
                // Assign replaces the contents of the existing EntitySet rather than the set
                // itself. The attach and detach handlers therefore still run for the logs that are
                // added or removed.
                this._message_logs.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_info_message_process", Storage = "_message_info", ThisKey = "message_info_id", OtherKey = "message_info_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public message_info message_info
        {
            get
            {
                return this._message_info.Entity;
            }
            set
            {
                message_info previousValue = this._message_info.Entity;
                // The second condition lets the first assignment through even when value equals
                // the current null entity, so assigning null to a reference that was never loaded
                // still marks it as assigned.
                if (((previousValue != value)
                            || (this._message_info.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this row is removed from the old
                        // parent's message_processes. Any call back into this setter with null
                        // then finds it already null and assigned, and does nothing.
                        this._message_info.Entity = null;
                        previousValue.message_processes.Remove(this);
                    }
                    this._message_info.Entity = value;
                    if ((value != null))
                    {
                        value.message_processes.Add(this);
                        // Writes the raw field and not the message_info_id property, whose guard
                        // would throw now that the reference holds a value.
                        this._message_info_id = value.message_info_id;
                    }
                    else
                    {
                        // With no parent the key falls back to 0. The association is marked
                        // DeleteOnNull, so a tracked row whose parent is cleared this way is
                        // deleted on submit.
                        this._message_info_id = default(int);
                    }
                    this.SendPropertyChanged("message_info");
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

        public message_process()
        {
            // The handlers run whenever a log enters or leaves the set, setting that log's
            // message_process so both sides of the relation agree.
            this._message_logs = new EntitySet<message_log>(new Action<message_log>(this.attach_message_logs), new Action<message_log>(this.detach_message_logs));
            this._message_info = default(EntityRef<message_info>);
        }

        private void attach_message_logs(message_log entity)
        {
            // Raised first so a change tracker snapshots this row before the relation changes.
            this.SendPropertyChanging();
            entity.message_process = this;
        }

        private void detach_message_logs(message_log entity)
        {
            this.SendPropertyChanging();
            entity.message_process = null;
        }

        /// <summary>
        /// Byte codes come from the UL enums through EnumSerializer. Logs are appended, not
        /// replaced, so calling this twice on one row adds each log twice; each added log is
        /// attached back to this row. message_info is not set here.
        /// </summary>
        public void populateFromUL(ULMessageProcess ms)
        {
            this.process_stage = CommonTools_v1.EnumSerializer<enumProcessStage>.convertEnum(ms.ProcessStage);
            this.process_status = CommonTools_v1.EnumSerializer<enumProcessStageStatus>.convertEnum(ms.ProcessStatus);
            this.message_logs.AddRange(Serializer.ConvertList<message_log, ULMessageLog>(ms.LogEntries));
        }

        /// <summary>
        /// The reverse byte-to-enum conversion. ms.LogEntries is replaced by a new list, so any
        /// entries it held before are dropped.
        /// </summary>
        public void populateToUL(ULMessageProcess ms)
        {
            ms.ProcessStage = CommonTools_v1.EnumSerializer<enumProcessStage>.convertEnum(this.process_stage);
            ms.ProcessStatus = CommonTools_v1.EnumSerializer<enumProcessStageStatus>.convertEnum(this.process_status);
            ms.LogEntries = new System.Collections.Generic.List<ULMessageLog>();
            ms.LogEntries.AddRange(Serializer.ConvertList<message_log, ULMessageLog>(this.message_logs));
        }
    }
}
