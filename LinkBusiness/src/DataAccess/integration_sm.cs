/*
 * Maps a row of the integration_sms table, which holds an SMS-enabled flag, a provider type and
 * one child collection each for Airtouch, PsWinCom and SMSLink settings. The constructor wires
 * each EntitySet to attach and detach handlers that set or clear the child's integration_sm
 * back-reference, so changing a collection also updates the child. populateFromUL stores the flag
 * and provider type from an SMSProviderSettings object, then casts it to the provider-specific
 * class and appends a new child row of the matching kind. populateToUL reverses this: it reads the
 * stored type and builds the settings from the first child of that kind.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Data.SqlClient;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.integration_sms")]
	public class integration_sm : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Changing notifications carry no property name, so one empty-named instance serves every
		/// call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _integration_sms_id;

		private int _integration_id;

		/// <summary>
		/// Stores the provider enum as a byte; populateFromUL and populateToUL convert it through
		/// EnumSerializer in each direction.
		/// </summary>
		private byte _sms_provider_type;

		private bool _enable_sms;

		private EntitySet<integration_sms_airtouch> _integration_sms_airtouches;

		private EntitySet<integration_sms_psw> _integration_sms_psws;

		private EntitySet<integration_sms_smslink> _integration_sms_smslinks;

		private EntityRef<integration> _integration;

		public integration_sm()
		{
			// Each EntitySet calls its first handler when an item is added and its second when one
			// is removed, keeping both ends of the relation in step.
			this._integration_sms_airtouches = new EntitySet<integration_sms_airtouch>(new Action<integration_sms_airtouch>(this.attach_integration_sms_airtouches), new Action<integration_sms_airtouch>(this.detach_integration_sms_airtouches));
			this._integration_sms_psws = new EntitySet<integration_sms_psw>(new Action<integration_sms_psw>(this.attach_integration_sms_psws), new Action<integration_sms_psw>(this.detach_integration_sms_psws));
			this._integration_sms_smslinks = new EntitySet<integration_sms_smslink>(new Action<integration_sms_smslink>(this.attach_integration_sms_smslinks), new Action<integration_sms_smslink>(this.detach_integration_sms_smslinks));
			this._integration = default(EntityRef<integration>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_integration_sms_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int integration_sms_id
		{
			get
			{
				return this._integration_sms_id;
			}
			set
			{
				if ((this._integration_sms_id != value))
				{
					this.SendPropertyChanging();
					this._integration_sms_id = value;
					this.SendPropertyChanged("integration_sms_id");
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
					// Once the integration reference is loaded or assigned, the key must change
					// through that property, so a direct set throws.
					if (this._integration.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._integration_id = value;
					this.SendPropertyChanged("integration_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sms_provider_type", DbType="TinyInt NOT NULL")]
		public byte sms_provider_type
		{
			get
			{
				return this._sms_provider_type;
			}
			set
			{
				if ((this._sms_provider_type != value))
				{
					this.SendPropertyChanging();
					this._sms_provider_type = value;
					this.SendPropertyChanged("sms_provider_type");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enable_sms", DbType="Bit NOT NULL")]
		public bool enable_sms
		{
			get
			{
				return this._enable_sms;
			}
			set
			{
				if ((this._enable_sms != value))
				{
					this.SendPropertyChanging();
					this._enable_sms = value;
					this.SendPropertyChanged("enable_sms");
				}
			}
		}

		/// <summary>
		/// Child rows point here through integration_sms_id; the setter uses Assign, which replaces
		/// the contents of the existing set rather than swapping in the given instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_sm_integration_sms_airtouch", Storage="_integration_sms_airtouches", ThisKey="integration_sms_id", OtherKey="integration_sms_id")]
		public EntitySet<integration_sms_airtouch> integration_sms_airtouches
		{
			get
			{
				return this._integration_sms_airtouches;
			}
			set
			{
				this._integration_sms_airtouches.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_sm_integration_sms_psw", Storage="_integration_sms_psws", ThisKey="integration_sms_id", OtherKey="integration_sms_id")]
		public EntitySet<integration_sms_psw> integration_sms_psws
		{
			get
			{
				return this._integration_sms_psws;
			}
			set
			{
				this._integration_sms_psws.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_sm_integration_sms_smslink", Storage="_integration_sms_smslinks", ThisKey="integration_sms_id", OtherKey="integration_sms_id")]
		public EntitySet<integration_sms_smslink> integration_sms_smslinks
		{
			get
			{
				return this._integration_sms_smslinks;
			}
			set
			{
				this._integration_sms_smslinks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="integration_integration_sm", Storage="_integration", ThisKey="integration_id", OtherKey="integration_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public integration integration
		{
			get
			{
				return this._integration.Entity;
			}
			set
			{
				integration previousValue = this._integration.Entity;
				// An unchanged value still passes while the reference is neither loaded nor
				// assigned, so a first null assignment counts as setting it.
				if (((previousValue != value) 
							|| (this._integration.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old parent's
						// integration_sms list, so anything reacting to that removal already sees
						// this row unlinked.
						this._integration.Entity = null;
						previousValue.integration_sms.Remove(this);
					}
					this._integration.Entity = value;
					if ((value != null))
					{
						value.integration_sms.Add(this);
						// The key tracks the new parent, e.g. parent integration_id 3 gives
						// _integration_id 3, while null gives 0.
						this._integration_id = value.integration_id;
					}
					else
					{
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// SendPropertyChanging first reports this row as about to change, then the child's
		/// back-reference is pointed here so both sides agree.
		/// </summary>
		private void attach_integration_sms_airtouches(integration_sms_airtouch entity)
		{
			this.SendPropertyChanging();
			entity.integration_sm = this;
		}
		
		/// <summary>
		/// Clears the child's back-reference when it leaves the set, again after reporting this row
		/// as changing.
		/// </summary>
		private void detach_integration_sms_airtouches(integration_sms_airtouch entity)
		{
			this.SendPropertyChanging();
			entity.integration_sm = null;
		}
		
		private void attach_integration_sms_psws(integration_sms_psw entity)
		{
			this.SendPropertyChanging();
			entity.integration_sm = this;
		}
		
		private void detach_integration_sms_psws(integration_sms_psw entity)
		{
			this.SendPropertyChanging();
			entity.integration_sm = null;
		}
		
		private void attach_integration_sms_smslinks(integration_sms_smslink entity)
		{
			this.SendPropertyChanging();
			entity.integration_sm = this;
		}
		
		private void detach_integration_sms_smslinks(integration_sms_smslink entity)
		{
			this.SendPropertyChanging();
			entity.integration_sm = null;
		}

        public void populateFromUL(SMSProviderSettings ms)
        {
            // The flag and type byte are written before the switch, so if the switch throws, these
            // two properties keep their new values. Each call adds a new child row and leaves
            // earlier children in place.
            enable_sms = ms.EnableSMS;
            sms_provider_type = EnumSerializer<enumSMSProviderType>.convertEnum(ms.ProviderType);

            switch (ms.ProviderType)
            {
                case enumSMSProviderType.PsWinCom:
                    // The cast throws InvalidCastException when ms is not this provider's
                    // subclass, for example ProviderType PsWinCom on an object of another settings
                    // class.
                    ULSMSProviderSettingsPsWinCom psspw = (ULSMSProviderSettingsPsWinCom)ms;
                    integration_sms_psw isp = new integration_sms_psw();
                    isp.populateFromUL(psspw);
                    this.integration_sms_psws.Add(isp);
                    break;
                case enumSMSProviderType.SMSLink:
                    SMSLinkSettings ssp = (SMSLinkSettings)ms;
                    integration_sms_smslink iss = new integration_sms_smslink();
                    iss.populateFromUL(ssp);
                    this.integration_sms_smslinks.Add(iss);
                    break;
                case enumSMSProviderType.Airtouch:
                    ULSMSProviderSettingsAirtouch saa = (ULSMSProviderSettingsAirtouch)ms;
                    integration_sms_airtouch isa = new integration_sms_airtouch();
                    isa.populateFromUL(saa);
                    this.integration_sms_airtouches.Add(isa);
                    break;
                default:
                    // Any provider type outside the three handled cases is rejected, after
                    // enable_sms and sms_provider_type have already been set.
                    throw new ArgumentOutOfRangeException();
            }
        }
        public SMSProviderSettings populateToUL()
        {
            SMSProviderSettings retval;
            // The stored byte is turned back into the enum to pick which child collection to read.
            enumSMSProviderType providerType = EnumSerializer<enumSMSProviderType>.convertEnum(this.sms_provider_type);
            switch (providerType)
            {
                case enumSMSProviderType.PsWinCom:
                    // Only the child at index 0 is used; an empty set throws
                    // MissingPrimaryKeyException, as does an unrecognised type in the default
                    // branch.
                    if (this.integration_sms_psws.Count == 0) throw new MissingPrimaryKeyException();
                    retval = IPopulateHelper.toUL<integration_sms_psw, ULSMSProviderSettingsPsWinCom>(this.integration_sms_psws[0]);
                    break;
                case enumSMSProviderType.SMSLink:
                    if (this.integration_sms_smslinks.Count == 0) throw new MissingPrimaryKeyException();
                    retval = IPopulateHelper.toUL<integration_sms_smslink, SMSLinkSettings>(this.integration_sms_smslinks[0]);
                    break;
                case enumSMSProviderType.Airtouch:
                    if (this.integration_sms_airtouches.Count == 0) throw new MissingPrimaryKeyException();
                    retval = IPopulateHelper.toUL<integration_sms_airtouch, ULSMSProviderSettingsAirtouch>(this.integration_sms_airtouches[0]);
                    break;
                default:
                    throw new MissingPrimaryKeyException();
            }
            // EnableSMS always comes from this row, not from the child, and is applied after the
            // provider-specific object is built.
            retval.EnableSMS = this.enable_sms;
            return retval;
        }
	}
}
