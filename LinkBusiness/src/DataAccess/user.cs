/*
 * Maps one row of dbo.[user] and its linked user_has_integration rows, and copies data between
 * this entity and a User object. The brackets are needed because user is a reserved word in SQL
 * Server. Column setters keep the order of compare, hook, PropertyChanging, store,
 * PropertyChanged, hook. The constructor gives the integration set attach and detach callbacks
 * that set or clear each child's user reference, so adding or removing a child through the set
 * keeps both sides linked. populateFromUL overwrites every column and rebuilds the child set from
 * a User; populateToUL fills a User from this row and gives a missing auto logoff time a default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.[user]")]
	public partial class user : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<user,User>
	{
		#region Definitions
		private int _user_id;
		private string _firstname;
		private string _lastname;
		private string _username;
		private string _password;
		private bool _is_administrator;
		private System.Nullable<System.DateTime> _last_login;
		private System.Nullable<int> _auto_logoff_time;
		/// <summary>
		/// Holds this user's child rows. The set is created once in the constructor; later it is
		/// only refilled, never replaced.
		/// </summary>
		private EntitySet<user_has_integration> _user_has_integrations;
		#endregion

		#region Extensions
		partial void OnCreated();
		partial void Onuser_idChanging(int value);
		partial void Onuser_idChanged();
		partial void OnfirstnameChanging(string value);
		partial void OnfirstnameChanged();
		partial void OnlastnameChanging(string value);
		partial void OnlastnameChanged();
		partial void OnusernameChanging(string value);
		partial void OnusernameChanged();
		partial void OnpasswordChanging(string value);
		partial void OnpasswordChanged();
		partial void Onis_administratorChanging(bool value);
		partial void Onis_administratorChanged();
		partial void Onlast_loginChanging(System.Nullable<System.DateTime> value);
		partial void Onlast_loginChanged();
		partial void Onauto_logoff_timeChanging(System.Nullable<int> value);
		partial void Onauto_logoff_timeChanged();
		#endregion

		#region Constructors
		public user()
		{
			// Runs before OnCreated, so a hook implementation already finds the set and its
			// callbacks in place. Each Add calls attach and each Remove or Clear calls detach.
			this._user_has_integrations = new EntitySet<user_has_integration>(new Action<user_has_integration>(this.attach_user_has_integrations), new Action<user_has_integration>(this.detach_user_has_integrations));
			OnCreated();
		}
		#endregion

		#region UL-setters and getters
		#endregion
		
		#region Columns
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_user_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.Onuser_idChanging(value);
					this.SendPropertyChanging();
					this._user_id = value;
					this.SendPropertyChanged("user_id");
					this.Onuser_idChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks this NOT NULL column as non-nullable for LINQ to SQL, but the
		/// setter itself still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_firstname", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string firstname
		{
			get
			{
				return this._firstname;
			}
			set
			{
				if ((this._firstname != value))
				{
					this.OnfirstnameChanging(value);
					this.SendPropertyChanging();
					this._firstname = value;
					this.SendPropertyChanged("firstname");
					this.OnfirstnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastname", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string lastname
		{
			get
			{
				return this._lastname;
			}
			set
			{
				if ((this._lastname != value))
				{
					this.OnlastnameChanging(value);
					this.SendPropertyChanging();
					this._lastname = value;
					this.SendPropertyChanged("lastname");
					this.OnlastnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_username", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				if ((this._username != value))
				{
					this.OnusernameChanging(value);
					this.SendPropertyChanging();
					this._username = value;
					this.SendPropertyChanged("username");
					this.OnusernameChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored and copied exactly as the string given; nothing in this class transforms it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				if ((this._password != value))
				{
					this.OnpasswordChanging(value);
					this.SendPropertyChanging();
					this._password = value;
					this.SendPropertyChanged("password");
					this.OnpasswordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_administrator", DbType="Bit NOT NULL")]
		public bool is_administrator
		{
			get
			{
				return this._is_administrator;
			}
			set
			{
				if ((this._is_administrator != value))
				{
					this.Onis_administratorChanging(value);
					this.SendPropertyChanging();
					this._is_administrator = value;
					this.SendPropertyChanged("is_administrator");
					this.Onis_administratorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_last_login", DbType="DateTime")]
		public System.Nullable<System.DateTime> last_login
		{
			get
			{
				return this._last_login;
			}
			set
			{
				if ((this._last_login != value))
				{
					this.Onlast_loginChanging(value);
					this.SendPropertyChanging();
					this._last_login = value;
					this.SendPropertyChanged("last_login");
					this.Onlast_loginChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable minutes-or-other count; populateToUL turns null into 15.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auto_logoff_time", DbType="Int")]
		public System.Nullable<int> auto_logoff_time
		{
			get
			{
				return this._auto_logoff_time;
			}
			set
			{
				if ((this._auto_logoff_time != value))
				{
					this.Onauto_logoff_timeChanging(value);
					this.SendPropertyChanging();
					this._auto_logoff_time = value;
					this.SendPropertyChanged("auto_logoff_time");
					this.Onauto_logoff_timeChanged();
				}
			}
		}
		#endregion
		
		#region Associations
		/// <summary>
		/// Joins this user's user_id to user_has_integration.user_id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="user_user_has_integration", Storage="_user_has_integrations", ThisKey="user_id", OtherKey="user_id")]
		public EntitySet<user_has_integration> user_has_integrations
		{
			get
			{
				return this._user_has_integrations;
			}
			set
			{
				// Assign replaces the set's contents with the given items instead of swapping the
				// set object, so the attach and detach callbacks stay wired.
				this._user_has_integrations.Assign(value);
			}
		}
		#endregion

		#region Revlations

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Methods and properties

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
		/// Raises PropertyChanging on the parent before linking, so a tracker notes the user as
		/// about to change, then points the child at this user.
		/// </summary>
		private void attach_user_has_integrations(user_has_integration entity)
		{
			this.SendPropertyChanging();
			entity.user = this;
		}
		
		/// <summary>
		/// Mirrors attach: it signals the change, then clears the child's reference to this user.
		/// </summary>
		private void detach_user_has_integrations(user_has_integration entity)
		{
			this.SendPropertyChanging();
			entity.user = null;
		}

        #endregion
        #region UL-modificators
        public void populateFromUL(User ms)
        {
            // Copies every column, including the primary key, from ms; a null ms throws
            // NullReferenceException on this first read.
            user_id = ms.UserId;
            firstname = ms.Firstname;
            lastname = ms.Lastname;
            username = ms.Username;
            password = ms.Password;
            is_administrator = ms.IsAdministrator;
            last_login = ms.LastLogin;
            auto_logoff_time = ms.AutoLogOffTime;
            // Clear runs detach for each existing child, setting its user to null, before any new
            // children are added.
            user_has_integrations.Clear();
            // ms.IntegrationIds must not be null, or foreach throws NullReferenceException. For
            // ids {3, 5}, two new children with integration_id 3 and 5 are added and each is
            // attached to this user; a repeated id adds a second child with that id.
            foreach (int integrationId in ms.IntegrationIds)
            {
                user_has_integrations.Add(new user_has_integration
                                              {
                                                  integration_id = integrationId
                                              });

            }
        }

        public void populateToUL(User ms)
        {
            ms.UserId = user_id;
            ms.Firstname = firstname;
            ms.Lastname = lastname;
            ms.Username = username;
            ms.Password = password;
            ms.IsAdministrator = is_administrator;
            ms.LastLogin = last_login;
            // A null column gives 15 and a stored value passes through: null becomes 15, and 30
            // stays 30.
            ms.AutoLogOffTime = auto_logoff_time ?? 15;
            // A new list replaces whatever the User held, so a list the caller still references is
            // left unmodified. The ids follow the set's enumeration order.
            ms.IntegrationIds= new List<int>();
            foreach (user_has_integration userIntegr in user_has_integrations)
            {
                ms.IntegrationIds.Add(userIntegr.integration_id);
            }
        }
        #endregion
        /// <summary>
        /// A single name-less args instance shared by all user objects for PropertyChanging avoids
        /// an allocation on each change.
        /// </summary>
        private                         static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(String.Empty);
    }
}
