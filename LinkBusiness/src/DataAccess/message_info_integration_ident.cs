/*
 * Maps one identifier row of dbo.message_info_integration_ident, made of a type id and an ident
 * value, to and from a ULident for LINQ to SQL. Each row belongs to one message_info_integration
 * through message_info_integration_id. The association setter keeps this row in the parent's ident
 * set and copies the parent's key, and the parent's set callbacks call that setter. The populate
 * methods copy just the two text columns and leave keys and links to the association.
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
    /// Mapped to dbo.message_info_integration_ident, this class has no child sets, only the
    /// reference up to its owning integration row.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.message_info_integration_ident")]
    public class message_info_integration_ident : INotifyPropertyChanging, INotifyPropertyChanged,
       IPopulate<message_info_integration_ident, ULident>
    {
        /// <summary>
        /// This args object is shared and has an empty name, so a change notification here names no
        /// column.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs
            = new System.ComponentModel.PropertyChangingEventArgs(global::System.String.Empty);

        private int _message_info_integration_ident_id;

        private int _message_info_integration_id;

        private string _type_id;

        private string _ident;

        /// <summary>
        /// This is empty until a parent is assigned or loaded, and its state decides whether the
        /// raw key may still be set.
        /// </summary>
        private EntityRef<message_info_integration> _message_info_integration;

        public message_info_integration_ident()
        {
            this._message_info_integration = default(EntityRef<message_info_integration>);
        }

        /// <summary>
        /// The database generates this identity, and AutoSync.OnInsert reads it back after insert,
        /// so it is 0 on a new instance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_info_integration_ident_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int message_info_integration_ident_id
        {
            get
            {
                return this._message_info_integration_ident_id;
            }
            set
            {
                if ((this._message_info_integration_ident_id != value))
                {
                    this.SendPropertyChanging();
                    this._message_info_integration_ident_id = value;
                    this.SendPropertyChanged("message_info_integration_ident_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_message_info_integration_id", DbType = "Int NOT NULL")]
        public int message_info_integration_id
        {
            get
            {
                return this._message_info_integration_id;
            }
            set
            {
                if ((this._message_info_integration_id != value))
                {
                    // After the parent reference is loaded or assigned, setting the key directly
                    // throws. Move the row by assigning message_info_integration instead.
                    if (this._message_info_integration.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._message_info_integration_id = value;
                    this.SendPropertyChanged("message_info_integration_id");
                }
            }
        }

        /// <summary>
        /// Both text columns are NOT NULL in the database, so a null copied in from a ULident fails
        /// only when the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_type_id", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string type_id
        {
            get
            {
                return this._type_id;
            }
            set
            {
                if ((this._type_id != value))
                {
                    this.SendPropertyChanging();
                    this._type_id = value;
                    this.SendPropertyChanged("type_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ident", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string ident
        {
            get
            {
                return this._ident;
            }
            set
            {
                // Strings compare by value here, so rewriting the same text fires no events.
                if ((this._ident != value))
                {
                    this.SendPropertyChanging();
                    this._ident = value;
                    this.SendPropertyChanged("ident");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting this to null, as the parent's detach callback does, marks
        /// this row for deletion on the next submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "message_info_integration_message_info_integration_ident", Storage = "_message_info_integration", ThisKey = "message_info_integration_id", OtherKey = "message_info_integration_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public message_info_integration message_info_integration
        {
            get
            {
                return this._message_info_integration.Entity;
            }
            set
            {
                message_info_integration previousValue = this._message_info_integration.Entity;
                // Once a value is loaded or assigned, passing the same parent again does nothing,
                // but the first assignment always runs.
                if (((previousValue != value)
                            || (this._message_info_integration.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old parent drops this row before the new one is linked, so the row never
                    // sits in two parents' sets.
                    if ((previousValue != null))
                    {
                        this._message_info_integration.Entity = null;
                        previousValue.message_info_integration_idents.Remove(this);
                    }
                    this._message_info_integration.Entity = value;
                    if ((value != null))
                    {
                        value.message_info_integration_idents.Add(this);
                        // Example: linking to a parent whose message_info_integration_id is 17
                        // sets this row's key to 17, and an unsaved parent gives 0.
                        this._message_info_integration_id = value.message_info_integration_id;
                    }
                    else
                    {
                        // Clearing the parent resets the key to 0 as well.
                        this._message_info_integration_id = default(int);
                    }
                    this.SendPropertyChanged("message_info_integration");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised before each real change, and it does nothing when there are no subscribers.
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
        /// Copies only TypeId and Ident, and the key and parent link are set by the association
        /// when the row is added to an integration.
        /// </summary>
        public void populateFromUL(ULident ms)
        {
            this.type_id = ms.TypeId;
            this.ident = ms.Ident;
        }

        /// <summary>
        /// Writes the same two values back onto the caller's ULident and changes nothing else on
        /// it.
        /// </summary>
        public void populateToUL(ULident ms)
        {
            ms.TypeId = this.type_id;
            ms.Ident = this.ident;
        }
    }
}
