/*
 * Maps one row of dbo.org_ident for LINQ to SQL: a type_id and ident string pair that belongs to
 * an org. It also copies those two strings to and from a ULident. Each property setter does
 * nothing when the new value equals the current one. Otherwise it raises PropertyChanging before
 * the write and PropertyChanged after it, which is how the DataContext tracks edits. The org
 * association and the org_id column share state: assigning org rewrites org_id and keeps
 * org.org_idents in step, and org_id cannot be set directly once the association holds a value.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.org_ident")]
	public partial class org_ident : INotifyPropertyChanging, INotifyPropertyChanged, IPopulate<org_ident, ULident>
	{
		
		/// <summary>
		/// One shared instance is used for every PropertyChanging call. Its empty property name
		/// only says that something on this entity is about to change, and sharing it saves an
		/// allocation per write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _org_ident_id;
		
		private int _org_id;
		
		private string _type_id;
		
		private string _ident;
		
		/// <summary>
		/// Reference to the owning org, filled either by loading or through the org property. Its
		/// HasLoadedOrAssignedValue flag decides whether org_id may still be written directly.
		/// </summary>
		private EntityRef<org> _org;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onorg_ident_idChanging(int value);
    partial void Onorg_ident_idChanged();
    partial void Onorg_idChanging(int value);
    partial void Onorg_idChanged();
    partial void Ontype_idChanging(string value);
    partial void Ontype_idChanged();
    partial void OnidentChanging(string value);
    partial void OnidentChanged();
    #endregion
		
		public org_ident()
		{
			this._org = default(EntityRef<org>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key. AutoSync.OnInsert makes LINQ to SQL read the
		/// new value back into the field after an insert, so until then it holds whatever was set,
		/// by default 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_ident_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int org_ident_id
		{
			get
			{
				return this._org_ident_id;
			}
			set
			{
				if ((this._org_ident_id != value))
				{
					this.Onorg_ident_idChanging(value);
					this.SendPropertyChanging();
					this._org_ident_id = value;
					this.SendPropertyChanged("org_ident_id");
					this.Onorg_ident_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_org_id", DbType="Int NOT NULL")]
		public int org_id
		{
			get
			{
				return this._org_id;
			}
			set
			{
				if ((this._org_id != value))
				{
					// Once the org reference is loaded or assigned, changing the key alone would
					// contradict it, so the write throws. To move this row to another org, assign
					// the org property instead; its setter rewrites _org_id itself.
					if (this._org.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onorg_idChanging(value);
					this.SendPropertyChanging();
					this._org_id = value;
					this.SendPropertyChanged("org_id");
					this.Onorg_idChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so a type_id left null is rejected when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type_id", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
					this.Ontype_idChanging(value);
					this.SendPropertyChanging();
					this._type_id = value;
					this.SendPropertyChanged("type_id");
					this.Ontype_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ident", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ident
		{
			get
			{
				return this._ident;
			}
			set
			{
				if ((this._ident != value))
				{
					this.OnidentChanging(value);
					this.SendPropertyChanging();
					this._ident = value;
					this.SendPropertyChanged("ident");
					this.OnidentChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull makes LINQ to SQL delete this row on SubmitChanges when org is set to null,
		/// instead of keeping a row with no owner. This matches the CASCADE rule on the database
		/// side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="org_org_ident", Storage="_org", ThisKey="org_id", OtherKey="org_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public org org
		{
			get
			{
				return this._org.Entity;
			}
			set
			{
				org previousValue = this._org.Entity;
				// The second test lets the first assignment through even when the new value equals
				// the current null entity, so the reference still gets marked as assigned.
				if (((previousValue != value) 
							|| (this._org.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old org's collection changes, so
						// this property already reads null while that removal runs.
						this._org.Entity = null;
						previousValue.org_idents.Remove(this);
					}
					this._org.Entity = value;
					if ((value != null))
					{
						value.org_idents.Add(this);
						// This writes the field rather than the org_id property, which skips the
						// foreign-key guard. For example, assigning an org whose org_id is 7
						// leaves org_id at 7, and assigning null leaves it at 0.
						this._org_id = value.org_id;
					}
					else
					{
						this._org_id = default(int);
					}
					this.SendPropertyChanged("org");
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
		/// Only the two strings are copied; org_ident_id and the org link are left unchanged.
		/// </summary>
		public void populateFromUL(ULident ms)
		{
			type_id = ms.TypeId;
			ident = ms.Ident;
		}

		/// <summary>
		/// The reverse copy writes the same two fields onto the given ULident and nothing else.
		/// </summary>
		public void populateToUL(ULident ms)
		{
			ms.TypeId = type_id;
			ms.Ident = ident;
		}
	}
}
