/*
 * Maps rows of dbo.xUD_user_data through LINQ to SQL: an identity key, a type/value string pair,
 * and a user_id foreign key to xUD_user. Each setter raises PropertyChanging before and
 * PropertyChanged after a real change, so a tracking DataContext can see edits. The xUD_user
 * association keeps both sides in step: reassigning it removes this row from the old user's
 * xUD_user_datas, adds it to the new one and copies that user's key. Static ToDAL and ToBL copy
 * only type and value between this entity and the business UserData class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA
{
    /// <summary>
    /// Data access layer user data class.
    /// </summary>
    [Table(Name = "dbo.xUD_user_data")]
    public class xUD_user_data : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging, so
        /// listeners cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _user_data_id;
        private string _data_type;
        private string _data_value;
        private int _user_id;
        /// <summary>
        /// Holds the related user; left at its default, HasLoadedOrAssignedValue is false until the
        /// user is loaded or assigned.
        /// </summary>
        private EntityRef<xUD_user> _xUD_user;

        public xUD_user_data()
        {
            this._xUD_user = default(EntityRef<xUD_user>);
        }

        /// <summary>
        /// The database assigns this value on insert, and AutoSync.OnInsert reads it back into the
        /// field afterwards.
        /// </summary>
        [Column(Storage = "_user_data_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int user_data_id
        {
            get { return this._user_data_id; }
            set
            {
                // Assigning an equal value raises no events, so the entity is not seen as changed.
                if (this._user_data_id != value)
                {
                    this.SendPropertyChanging();
                    this._user_data_id = value;
                    this.SendPropertyChanged("user_data_id");
                }
            }
        }

        [Column(Storage = "_data_type", DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string data_type
        {
            get { return this._data_type; }
            set
            {
                if (this._data_type != value)
                {
                    this.SendPropertyChanging();
                    this._data_type = value;
                    this.SendPropertyChanged("data_type");
                }
            }
        }

        [Column(Storage = "_data_value", DbType = "VarChar(255) NOT NULL", CanBeNull = false)]
        public string data_value
        {
            get { return this._data_value; }
            set
            {
                if (this._data_value != value)
                {
                    this.SendPropertyChanging();
                    this._data_value = value;
                    this.SendPropertyChanged("data_value");
                }
            }
        }

        [Column(Storage = "_user_id", DbType = "Int NOT NULL")]
        public int user_id
        {
            get { return this._user_id; }
            set
            {
                if (this._user_id != value)
                {
                    // Once the user reference is loaded or assigned, the key may change only
                    // through the xUD_user property; setting user_id directly would let the key
                    // and the reference disagree, so it throws.
                    if (this._xUD_user.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();

                    this.SendPropertyChanging();
                    this._user_id = value;
                    this.SendPropertyChanged("user_id");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull means setting xUD_user to null marks this row for deletion instead of
        /// leaving it without a user.
        /// </summary>
        [Association(Name = "xUD_user_xUD_user_data", Storage = "_xUD_user", ThisKey = "user_id", OtherKey = "user_id", IsForeignKey = true, DeleteOnNull = true, DeleteRule = "CASCADE")]
        public xUD_user xUD_user
        {
            get { return this._xUD_user.Entity; }
            set
            {
                xUD_user previousValue = this._xUD_user.Entity;
                // The second test lets the first assignment run even when value is null, since an
                // unloaded reference also reads as null.
                if (previousValue != value || !this._xUD_user.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Detach from the old user and drop this row from its collection, so
                        // neither side still points at the other.
                        this._xUD_user.Entity = null;
                        previousValue.xUD_user_datas.Remove(this);
                    }
                    this._xUD_user.Entity = value;
                    if (value != null)
                    {
                        value.xUD_user_datas.Add(this);
                        // The field is written directly because the user_id setter would throw now
                        // that the reference is assigned.
                        this._user_id = value.user_id;
                    }
                    else
                    {
                        // With no user the key falls back to 0.
                        this._user_id = default(int);
                    }
                    this.SendPropertyChanged("xUD_user");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the event is not raised.
            if (this.PropertyChanging != null)
                this.PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        ///  Transforms business class to data access layer object.
        /// </summary>
        /// <param name="lh">Left hand input object.</param>
        /// <param name="rh">Right hand input object.</param>
        public static void ToDAL(UserData lh, xUD_user_data rh)
        {
            // Only data_value and data_type are copied; user_data_id and user_id on rh keep their
            // values.
            if (lh == null || rh == null)
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");

            rh.data_value = lh.Value;
            rh.data_type = lh.Type;
        }

        /// <summary>
        /// Transforms data access layer object to business class.
        /// </summary>
        /// <param name="lh">Left hand input object.</param>
        /// <param name="rh">Right hand input object.</param>
        public static void ToBL(xUD_user_data lh, UserData rh)
        {
            if (rh == null || lh == null)
                throw new Exception("Input parameter lh or rh was null in data access to business class transform.");

            // Reverse of ToDAL: the same two fields, with ids on rh left alone.
            rh.Value    = lh.data_value;
            rh.Type     = lh.data_type;
        }
    }
}
