/*
 * Maps the single-column dbo.xAB_version table to an object for LINQ to SQL, raising change
 * notifications when the version string is set to a different value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA
{
	using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xAB_version")]
	public class xAB_version : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private string _version;

		public xAB_version()
		{
		}
		
		/// <summary>
		/// The string itself is the primary key and is not generated by the database, so the caller
		/// must supply it before insert. It may not be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_version", DbType="VarChar(255) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string version
		{
			get
			{
				return this._version;
			}
			set
			{
				if ((this._version != value))
				{
					this.SendPropertyChanging();
					this._version = value;
					this.SendPropertyChanged("version");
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
	}
}
