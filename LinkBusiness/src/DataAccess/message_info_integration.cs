/*
 * Maps a row of dbo.message_info_integration for LINQ to SQL and copies integration settings
 * between it and a ULMessageInfoIntegration. Each row belongs to one message_info through
 * message_info_id and owns a set of message_info_integration_ident rows. The association setters
 * and the set's attach and detach callbacks keep both ends of each link, and its foreign key, in
 * step. populateFromUL copies the integration's scalar settings and replaces the whole ident set.
 * populateToUL lets message_info fill the shared fields first, then builds a fresh
 * ULintegrationBase from the columns and idents.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// The single IPopulate pairing ties this row to ULMessageInfoIntegration.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.message_info_integration")]
    public class message_info_integration : INotifyPropertyChanging, INotifyPropertyChanged,
       IPopulate<message_info_integration, ULMessageInfoIntegration>
    {
        /// <summary>
        /// One static args object with an empty property name is sent for every change, so
        /// listeners are told that the row is about to change but not which column.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs
            = new System.ComponentModel.PropertyChangingEventArgs(global::System.String.Empty);

        private int _message_info_integration_id;

        private int _message_info_id;

        /// <summary>
        /// This is copied from the source integration's IntegrationId, and no association is
        /// declared on it in this class.
        /// </summary>
        private int _integration_id;

        /// <summary>
        /// The database column is NOT NULL, so the setter accepts null but a null name fails only
        /// when the row is written.
        /// </summary>
        private string _integration_name;

        /// <summary>
        /// The override flag and its address move as a pair, and both populate methods copy each
        /// one as it is without interpreting the flag.
        /// </summary>
        private bool _email_address_override;

        private string _email_address;

        private bool _email_subject_override;

        private string _email_subject;

        /// <summary>
        /// This is nullable to match the nullable Bit column, so it can be true, false or unset.
        /// </summary>
        private System.Nullable<bool> _accept_invalid_ssn;

        /// <summary>
        /// Holds the ident rows owned by this integration. populateFromUL empties and refills the
        /// set, and populateToUL converts it back.
        /// </summary>
        private EntitySet<message_info_integration_ident> _message_info_integration_idents;

        private EntityRef<message_info> _message_info;

        public message_info_integration()
        {
            // Passing the attach and detach callbacks makes every add or remove on the set also
            // update that ident's back-reference.
            this._message_info_integration_idents = new EntitySet<message_info_integration_ident>(new Action<message_info_integration_ident>(this.attach_message_info_integration_idents), new Action<message_info_integration_ident>(this.detach_message_info_integration_idents));
            this._message_info = default(EntityRef<message_info>);
        }

        /// <summary>
        /// The database generates this identity, and AutoSync.OnInsert writes it back after insert,
        /// so it reads 0 until the row is saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_info_integration_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int message_info_integration_id
        {
            get
            {
                return this._message_info_integration_id;
            }
            set
            {
                // Equal values skip both events, so rewriting an unchanged value does not mark the
                // row as modified.
                if ((this._message_info_integration_id != value))
                {
                    this.SendPropertyChanging();
                    this._message_info_integration_id = value;
                    this.SendPropertyChanged("message_info_integration_id");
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
                    // The raw key is locked once the message_info reference has been loaded or
                    // assigned. Switch parents by assigning message_info, which writes
                    // _message_info_id itself.
                    if (this._message_info.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._message_info_id = value;
                    this.SendPropertyChanged("message_info_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_integration_id", DbType = "Int NOT NULL")]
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
                    this.SendPropertyChanging();
                    this._integration_id = value;
                    this.SendPropertyChanged("integration_id");
                }
            }
        }

        /// <summary>
        /// CanBeNull is false, which matches the NOT NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_integration_name", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string integration_name
        {
            get
            {
                return this._integration_name;
            }
            set
            {
                if ((this._integration_name != value))
                {
                    this.SendPropertyChanging();
                    this._integration_name = value;
                    this.SendPropertyChanged("integration_name");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_email_address_override", DbType = "Bit NOT NULL")]
        public bool email_address_override
        {
            get
            {
                return this._email_address_override;
            }
            set
            {
                if ((this._email_address_override != value))
                {
                    this.SendPropertyChanging();
                    this._email_address_override = value;
                    this.SendPropertyChanged("email_address_override");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_email_address", DbType = "NVarChar(255)")]
        public string email_address
        {
            get
            {
                return this._email_address;
            }
            set
            {
                if ((this._email_address != value))
                {
                    this.SendPropertyChanging();
                    this._email_address = value;
                    this.SendPropertyChanged("email_address");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_email_subject_override", DbType = "Bit NOT NULL")]
        public bool email_subject_override
        {
            get
            {
                return this._email_subject_override;
            }
            set
            {
                if ((this._email_subject_override != value))
                {
                    this.SendPropertyChanging();
                    this._email_subject_override = value;
                    this.SendPropertyChanged("email_subject_override");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_email_subject", DbType = "NVarChar(255)")]
        public string email_subject
        {
            get
            {
                return this._email_subject;
            }
            set
            {
                if ((this._email_subject != value))
                {
                    this.SendPropertyChanging();
                    this._email_subject = value;
                    this.SendPropertyChanged("email_subject");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_accept_invalid_ssn", DbType = "Bit")]
        public System.Nullable<bool> accept_invalid_ssn
        {
            get
            {
                return this._accept_invalid_ssn;
            }
            set
            {
                // This uses lifted comparison on Nullable<bool>: null compared with null counts as
                // equal and fires nothing, while null compared with false counts as a change.
                if ((this._accept_invalid_ssn != value))
                {
                    this.SendPropertyChanging();
                    this._accept_invalid_ssn = value;
                    this.SendPropertyChanged("accept_invalid_ssn");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_info_integration_message_info_integration_ident", Storage = "_message_info_integration_idents", ThisKey = "message_info_integration_id", OtherKey = "message_info_integration_id")]
        public EntitySet<message_info_integration_ident> message_info_integration_idents
        {
            get
            {
                return this._message_info_integration_idents;
            }
            set
            {
                // Assign replaces the contents in place, so the attach and detach callbacks still
                // run for the entities that come and go.
                this._message_info_integration_idents.Assign(value);
            }
        }

        /// <summary>
        /// With DeleteOnNull, clearing this reference marks the integration row for deletion on the
        /// next submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_info_message_info_integration", Storage = "_message_info", ThisKey = "message_info_id", OtherKey = "message_info_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public message_info message_info
        {
            get
            {
                return this._message_info.Entity;
            }
            set
            {
                message_info previousValue = this._message_info.Entity;
                // The HasLoadedOrAssignedValue test lets the first assignment through even when
                // value is null and nothing was loaded, which marks the reference as assigned and
                // sets the key to 0.
                if (((previousValue != value)
                            || (this._message_info.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._message_info.Entity = null;
                        previousValue.message_info_integrations.Remove(this);
                    }
                    this._message_info.Entity = value;
                    // Example: assigning a parent whose message_info_id is 42 adds this row to its
                    // message_info_integrations and sets _message_info_id to 42 directly, which
                    // skips the locked key setter.
                    if ((value != null))
                    {
                        value.message_info_integrations.Add(this);
                        this._message_info_id = value.message_info_id;
                    }
                    else
                    {
                        // Without a parent, the foreign key drops to 0.
                        this._message_info_id = default(int);
                    }
                    this.SendPropertyChanged("message_info");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends updates to the client of what is about to change
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // If there are no subscribers, no event is raised, and the same shared empty-name args
            // object is sent each time.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Used to notify INotifyPropertyChanged clients update their values
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // A new args object is built for each call and carries the changed property's name.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when an ident is added to the set. Setting its back-reference makes the ident's own
        /// setter put it in this set and copy this row's key into it.
        /// </summary>
        private void attach_message_info_integration_idents(message_info_integration_ident entity)
        {
            this.SendPropertyChanging();
            entity.message_info_integration = this;
        }

        /// <summary>
        /// Runs when an ident leaves the set, including through Clear. Its back-reference becomes
        /// null, which, with DeleteOnNull on that association, marks the ident for deletion on
        /// submit.
        /// </summary>
        private void detach_message_info_integration_idents(message_info_integration_ident entity)
        {
            this.SendPropertyChanging();
            entity.message_info_integration = null;
        }

        /// <summary>
        /// Does nothing when ms.Integration is null, so every column and ident stays as it was.
        /// </summary>
        public void populateFromUL(ULMessageInfoIntegration ms)
        {
            if (ms.Integration != null)
            {
                this.integration_id = ms.Integration.IntegrationId;
                this.integration_name = ms.Integration.Name;
                this.email_address_override = ms.Integration.EmailAddressOverride;
                this.email_address = ms.Integration.EmailAddress;
                this.email_subject_override = ms.Integration.EmailSubjectOverride;
                this.email_subject = ms.Integration.EmailSubject;
                // Clearing first means the idents are replaced, not merged: each existing ident is
                // detached and marked for deletion before the converted list is added.
                this.message_info_integration_idents.Clear();
                // Each added ident passes through attach_message_info_integration_idents and takes
                // this row's current message_info_integration_id, which is 0 while this row is
                // unsaved.
                this.message_info_integration_idents.AddRange(Serializer.ConvertList<message_info_integration_ident, ULident>(ms.Integration.IntegrationIdents));
            }
        }

        /// <summary>
        /// message_info must be loaded or assigned, because it is dereferenced before anything
        /// else.
        /// </summary>
        public void populateToUL(ULMessageInfoIntegration ms)
        {
            // The parent fills the shared message fields first, and Integration is then set to a
            // new object, so anything this call put in ms.Integration is replaced.
            this.message_info.populateToUL(ms);
            ms.Integration = new ULintegrationBase();
            ms.Integration.IntegrationId = this.integration_id;
            ms.Integration.Name = this.integration_name;
            ms.Integration.EmailAddressOverride = this.email_address_override;
            ms.Integration.EmailAddress = this.email_address;
            ms.Integration.EmailSubjectOverride = this.email_subject_override;
            ms.Integration.EmailSubject = this.email_subject;
            // The idents are taken from the set's current contents, including any added but not
            // yet saved.
            ms.Integration.IntegrationIdents = Serializer.ConvertListObservable<message_info_integration_ident, ULident>(message_info_integration_idents);
        }

    }
}
