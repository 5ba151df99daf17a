/*
 * Maps the dbo.version table for LINQ to SQL as an entity with a single string column, version,
 * which is also its primary key. Its setter raises the changing and changed notifications only
 * when the value actually differs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.version")]
    public class version : INotifyPropertyChanging, INotifyPropertyChanged
    {
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _version1;
        
        public version()
        {
        }
        
        /// <summary>
        /// The property is named version1 because C# forbids a member with the same name as its
        /// enclosing class, and Name="version" maps it back to the real column. As the only key, it
        /// cannot be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="version", Storage="_version1", DbType="NVarChar(255) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string version1
        {
            get
            {
                return this._version1;
            }
            set
            {
                // String inequality compares by value, so assigning an equal string raises no
                // events and leaves the entity unchanged.
                if ((this._version1 != value))
                {
                    this.SendPropertyChanging();
                    this._version1 = value;
                    this.SendPropertyChanged("version1");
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
