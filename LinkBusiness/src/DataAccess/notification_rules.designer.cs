namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.notification_rules")]
	public partial class notification_rule : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _rule_id;
		
		private string _rule_type;
		
		private int _rule_version;
		
		private string _rule_settings_xml;

		private string _rule_name;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Onrule_idChanging(int value);
		partial void Onrule_idChanged();
		partial void Onrule_typeChanging(string value);
		partial void Onrule_typeChanged();
		partial void Onrule_versionChanging(int value);
		partial void Onrule_versionChanged();
		partial void Onrule_settings_xmlChanging(string value);
		partial void Onrule_settings_xmlChanged();
		partial void Onrule_nameChanging(string value);
		partial void Onrule_nameChanged();
		#endregion

		public notification_rule()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rule_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int rule_id
		{
			get
			{
				return this._rule_id;
			}
			set
			{
				if ((this._rule_id != value))
				{
					this.Onrule_idChanging(value);
					this.SendPropertyChanging();
					this._rule_id = value;
					this.SendPropertyChanged("rule_id");
					this.Onrule_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rule_type", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string rule_type
		{
			get
			{
				return this._rule_type;
			}
			set
			{
				if ((this._rule_type != value))
				{
					this.Onrule_typeChanging(value);
					this.SendPropertyChanging();
					this._rule_type = value;
					this.SendPropertyChanged("rule_type");
					this.Onrule_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rule_version", DbType="Int NOT NULL")]
		public int rule_version
		{
			get
			{
				return this._rule_version;
			}
			set
			{
				if ((this._rule_version != value))
				{
					this.Onrule_versionChanging(value);
					this.SendPropertyChanging();
					this._rule_version = value;
					this.SendPropertyChanged("rule_version");
					this.Onrule_versionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rule_settings_xml", DbType="NVarChar(4000)")]
		public string rule_settings_xml
		{
			get
			{
				return this._rule_settings_xml;
			}
			set
			{
				if ((this._rule_settings_xml != value))
				{
					this.Onrule_settings_xmlChanging(value);
					this.SendPropertyChanging();
					this._rule_settings_xml = value;
					this.SendPropertyChanged("rule_settings_xml");
					this.Onrule_settings_xmlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rule_name", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string rule_name
		{
			get
			{
				return this._rule_name;
			}
			set
			{
				if ((this._rule_name != value))
				{
					this.Onrule_nameChanging(value);
					this.SendPropertyChanging();
					this._rule_name = value;
					this.SendPropertyChanged("rule_name");
					this.Onrule_nameChanged();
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
#pragma warning restore 1591
