/*
 * Maps each row of dbo.user_has_integration, a link table that joins one user to one integration,
 * to a LINQ to SQL entity. It holds two foreign keys, user_id and integration_id, and each key is
 * paired with an association to the row it names. Assigning user or integration moves this row
 * between the old and the new parent's user_has_integrations collections and copies that parent's
 * key into the matching column. Once an association is loaded or assigned, its key column can't be
 * set directly. Every setter skips equal values and raises PropertyChanging before it stores and
 * PropertyChanged after it stores.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.user_has_integration")]
	public partial class user_has_integration : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single cached empty-name argument object, shared by all PropertyChanging events of
		/// this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _user_has_integration_id;
		
		private int _user_id;
		
		private int _integration_id;
		
		/// <summary>
		/// Holds the user side of the link; _user_id is kept equal to that user's user_id.
		/// </summary>
		private EntityRef<user> _user;
		
		/// <summary>
		/// Holds the integration side of the link; _integration_id is kept equal to that
		/// integration's integration_id.
		/// </summary>
		private EntityRef<integration> _integration;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onuser_has_integration_idChanging(int value);
    partial void Onuser_has_integration_idChanged();
    partial void Onuser_idChanging(int value);
    partial void Onuser_idChanged();
    partial void Onintegration_idChanging(int value);
    partial void Onintegration_idChanged();
    #endregion
		
		public user_has_integration()
		{
			// Both references start unassigned, so a new row may take its two keys either as plain
			// ids or by assigning the user and the integration.
			this._user = default(EntityRef<user>);
			this._integration = default(EntityRef<integration>);
			OnCreated();
		}
		
		/// <summary>
		/// An IDENTITY primary key that the database sets on insert and AutoSync copies back; a new
		/// object holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_user_has_integration_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int user_has_integration_id
		{
			get
			{
				return this._user_has_integration_id;
			}
			set
			{
				if ((this._user_has_integration_id != value))
				{
					this.Onuser_has_integration_idChanging(value);
					this.SendPropertyChanging();
					this._user_has_integration_id = value;
					this.SendPropertyChanged("user_has_integration_id");
					this.Onuser_has_integration_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_user_id", DbType="Int NOT NULL")]
		public int user_id
		{
			get
			{
				return this._user_id;
			}
			set
			{
				if ((this._user_id != value))
				{
					// The user key and the user reference must agree, so once a user is loaded or
					// assigned this setter throws for any different id.
					if (this._user.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onuser_idChanging(value);
					this.SendPropertyChanging();
					this._user_id = value;
					this.SendPropertyChanged("user_id");
					this.Onuser_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_id", DbType="Int NOT NULL")]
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
					// The same rule applies to the integration: after the reference holds a value,
					// only the integration setter may change this key.
					if (this._integration.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onintegration_idChanging(value);
					this.SendPropertyChanging();
					this._integration_id = value;
					this.SendPropertyChanged("integration_id");
					this.Onintegration_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Deletes this link on submit when user is set to null (DeleteOnNull), so a link row never
		/// outlives its user on the object side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_user_has_integration", Storage="_user", ThisKey="user_id", OtherKey="user_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public user user
		{
			get
			{
				return this._user.Entity;
			}
			set
			{
				user previousValue = this._user.Entity;
				// Runs for a different user, or for a first assignment to a reference never
				// loaded, null included.
				if (((previousValue != value) 
							|| (this._user.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Unlinks from the old user before that user's collection drops this row,
						// so the reference never names a user that no longer lists it.
						this._user.Entity = null;
						previousValue.user_has_integrations.Remove(this);
					}
					this._user.Entity = value;
					if ((value != null))
					{
						value.user_has_integrations.Add(this);
						// Copied straight into the field, because the user_id setter would throw
						// now that a user is assigned. Example: a user with user_id 5 leaves
						// user_id at 5.
						this._user_id = value.user_id;
					}
					else
					{
						// A null user resets the key to 0, and the row is deleted when changes are
						// submitted.
						this._user_id = default(int);
					}
					this.SendPropertyChanged("user");
				}
			}
		}
		
		/// <summary>
		/// The same foreign-key rules as for user apply: setting the integration to null marks this
		/// link row for deletion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_user_has_integration", Storage="_integration", ThisKey="integration_id", OtherKey="integration_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public integration integration
		{
			get
			{
				return this._integration.Entity;
			}
			set
			{
				integration previousValue = this._integration.Entity;
				// A different integration, or a first assignment while nothing is loaded, passes
				// this test; assigning the same loaded integration again does nothing.
				if (((previousValue != value) 
							|| (this._integration.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._integration.Entity = null;
						// The link leaves the old integration's user_has_integrations only after
						// the reference is cleared, so the two sides agree at every step.
						previousValue.user_has_integrations.Remove(this);
					}
					this._integration.Entity = value;
					if ((value != null))
					{
						value.user_has_integrations.Add(this);
						// Takes the key from the integration object. Example: an integration with
						// integration_id 3 sets integration_id to 3 without passing through its
						// guarded setter.
						this._integration_id = value.integration_id;
					}
					else
					{
						// With no integration the key falls back to 0, and DeleteOnNull removes
						// the row on submit.
						this._integration_id = default(int);
					}
					this.SendPropertyChanged("integration");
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
		
		/// <summary>
		/// Each PropertyChanged event carries the name of the property that changed, in a new
		/// argument object each time.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
