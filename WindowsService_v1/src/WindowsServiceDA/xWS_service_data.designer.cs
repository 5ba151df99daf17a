namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceDA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;



	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.xWS_service_data")]
	public partial class xWS_service_data : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _service_data_id;
		
		private string _data_type;
		
		private string _data_value;
		
		private System.Nullable<int> _service_id;

        private EntityRef<xWS_service> _xWS_service;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnService_data_idChanging(int value);
		partial void OnService_data_idChanged();
		partial void OnData_typeChanging(string value);
		partial void OnData_typeChanged();
		partial void OnData_valueChanging(string value);
		partial void OnData_valueChanged();
		partial void OnService_idChanging(System.Nullable<int> value);
		partial void OnService_idChanged();
		#endregion
		
		public xWS_service_data()
		{
			this._xWS_service = default(EntityRef<xWS_service>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_service_data_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int service_data_id
		{
			get
			{
				return this._service_data_id;
			}
			set
			{
				if ((this._service_data_id != value))
				{
					this.OnService_data_idChanging(value);
					this.SendPropertyChanging();
					this._service_data_id = value;
					this.SendPropertyChanged("service_data_id");
					this.OnService_data_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data_type", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string data_type
		{
			get
			{
				return this._data_type;
			}
			set
			{
				if ((this._data_type != value))
				{
					this.OnData_typeChanging(value);
					this.SendPropertyChanging();
					this._data_type = value;
					this.SendPropertyChanged("data_type");
					this.OnData_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data_value", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string data_value
		{
			get
			{
				return this._data_value;
			}
			set
			{
				if ((this._data_value != value))
				{
					this.OnData_valueChanging(value);
					this.SendPropertyChanging();
					this._data_value = value;
					this.SendPropertyChanged("data_value");
					this.OnData_valueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_service_id", DbType="Int")]
		public System.Nullable<int> service_id
		{
			get
			{
				return this._service_id;
			}
			set
			{
				if ((this._service_id != value))
				{
                    if (this._xWS_service.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnService_idChanging(value);
					this.SendPropertyChanging();
					this._service_id = value;
					this.SendPropertyChanged("service_id");
					this.OnService_idChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="xWS_service_xWS_service_data", Storage="_xWS_service", ThisKey="service_id", OtherKey="service_id", IsForeignKey=true, DeleteRule="CASCADE")]
		public xWS_service xWS_service
		{
			get
			{
                return this._xWS_service.Entity;
			}
			set
			{
                xWS_service previousValue = this._xWS_service.Entity;
				if (((previousValue != value) 
							|| (this._xWS_service.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
                        this._xWS_service.Entity = null;
                        previousValue.xWS_service_datas.Remove(this);
					}
					this._xWS_service.Entity = value;
					if ((value != null))
					{
                        value.xWS_service_datas.Add(this);
						this._service_id = value.service_id;
					}
					else
					{
						this._service_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("xWS_service");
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
        /// Transforms a ServiceData business object into ORM object.
        /// </summary>
        /// <param name="lh">Business object which is the source of the data type transform.</param>
        /// <param name="rh">ORM object which is the target of the data type transform.</param>
        public static void ToDAL(Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ServiceData lh, xWS_service_data rh)
        {
            if (lh == null || rh == null)
            { throw new System.Exception("Input parameter lh or rh was null in data access to business class transform."); }
            rh.data_value = lh.Value;
            rh.data_type = lh.Type;
        }

        /// <summary>
        /// Transforms an ORM object into ServiceData business object.
        /// </summary>
        /// <param name="lh">ORM object which is the source of the data type transform.</param>
        /// <param name="rh">Business object which is the target of the data type transform.</param>
        public static void ToBL(xWS_service_data lh, Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses.ServiceData rh)
        {
            if (rh == null || lh == null)
            { throw new System.Exception("Input parameter lh or rh was null in data access to business class transform."); }
            rh.Value = lh.data_value;
            rh.Type = lh.data_type;
        }
	}

}
#pragma warning restore 1591
