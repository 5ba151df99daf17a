/*
 * Stores one symmetric encryption setting of a partner agreement in dbo.partner_agreement_symcrypt
 * and converts it to and from a ULSymCryptSetting. Column properties raise PropertyChanging before
 * and PropertyChanged after each real change. The partner_agreement reference and
 * partner_agreement_id are kept in step, and the child rows in partner_agreement_symcrypt_des stay
 * linked through the attach and detach callbacks. populateFromUL replaces those child rows with at
 * most one, built from the optional DES part, and populateToUL reads them back, so a round trip
 * keeps one DES setting or none.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.partner_agreement_symcrypt")]
	public partial class partner_agreement_symcrypt : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _partner_agreement_symcrypt_id;
		
		private int _partner_agreement_id;
		
		/// <summary>
		/// Enum value stored as a byte; populateFromUL and populateToUL convert it through
		/// EnumSerializer&lt;enumSymCryptAlgorithm&gt;.
		/// </summary>
		private byte _algorithm;
		
		private string _key;
		
		private bool _do_key_hash;
		
		private byte _key_hash_algorithm;
		
		/// <summary>
		/// Child rows keyed by partner_agreement_symcrypt_id; adding or removing one runs attach_
		/// or detach_partner_agreement_symcrypt_des, which set the child's back reference.
		/// </summary>
		private EntitySet<partner_agreement_symcrypt_de> _partner_agreement_symcrypt_des;
		
		private EntityRef<partner_agreement> _partner_agreement;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onpartner_agreement_symcrypt_idChanging(int value);
    partial void Onpartner_agreement_symcrypt_idChanged();
    partial void Onpartner_agreement_idChanging(int value);
    partial void Onpartner_agreement_idChanged();
    partial void OnalgorithmChanging(byte value);
    partial void OnalgorithmChanged();
    partial void OnkeyChanging(string value);
    partial void OnkeyChanged();
    partial void Ondo_key_hashChanging(bool value);
    partial void Ondo_key_hashChanged();
    partial void Onkey_hash_algorithmChanging(byte value);
    partial void Onkey_hash_algorithmChanged();
    #endregion
		
		public partner_agreement_symcrypt()
		{
			// The set receives its callbacks here, before OnCreated runs, so every later Add or
			// Remove keeps each child's partner_agreement_symcrypt in step.
			this._partner_agreement_symcrypt_des = new EntitySet<partner_agreement_symcrypt_de>(new Action<partner_agreement_symcrypt_de>(this.attach_partner_agreement_symcrypt_des), new Action<partner_agreement_symcrypt_de>(this.detach_partner_agreement_symcrypt_des));
			this._partner_agreement = default(EntityRef<partner_agreement>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_agreement_symcrypt_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int partner_agreement_symcrypt_id
		{
			get
			{
				return this._partner_agreement_symcrypt_id;
			}
			set
			{
				if ((this._partner_agreement_symcrypt_id != value))
				{
					this.Onpartner_agreement_symcrypt_idChanging(value);
					this.SendPropertyChanging();
					this._partner_agreement_symcrypt_id = value;
					this.SendPropertyChanged("partner_agreement_symcrypt_id");
					this.Onpartner_agreement_symcrypt_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_agreement_id", DbType="Int NOT NULL")]
		public int partner_agreement_id
		{
			get
			{
				return this._partner_agreement_id;
			}
			set
			{
				if ((this._partner_agreement_id != value))
				{
					// While the parent object is present, the id must change through
					// partner_agreement instead; a direct write throws
					// ForeignKeyReferenceAlreadyHasValueException.
					if (this._partner_agreement.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onpartner_agreement_idChanging(value);
					this.SendPropertyChanging();
					this._partner_agreement_id = value;
					this.SendPropertyChanged("partner_agreement_id");
					this.Onpartner_agreement_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_algorithm", DbType="TinyInt NOT NULL")]
		public byte algorithm
		{
			get
			{
				return this._algorithm;
			}
			set
			{
				if ((this._algorithm != value))
				{
					this.OnalgorithmChanging(value);
					this.SendPropertyChanging();
					this._algorithm = value;
					this.SendPropertyChanged("algorithm");
					this.OnalgorithmChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this MAX column out of the optimistic concurrency check when
		/// the row is updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_key", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string key
		{
			get
			{
				return this._key;
			}
			set
			{
				if ((this._key != value))
				{
					this.OnkeyChanging(value);
					this.SendPropertyChanging();
					this._key = value;
					this.SendPropertyChanged("key");
					this.OnkeyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_do_key_hash", DbType="Bit NOT NULL")]
		public bool do_key_hash
		{
			get
			{
				return this._do_key_hash;
			}
			set
			{
				if ((this._do_key_hash != value))
				{
					this.Ondo_key_hashChanging(value);
					this.SendPropertyChanging();
					this._do_key_hash = value;
					this.SendPropertyChanged("do_key_hash");
					this.Ondo_key_hashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_key_hash_algorithm", DbType="TinyInt NOT NULL")]
		public byte key_hash_algorithm
		{
			get
			{
				return this._key_hash_algorithm;
			}
			set
			{
				if ((this._key_hash_algorithm != value))
				{
					this.Onkey_hash_algorithmChanging(value);
					this.SendPropertyChanging();
					this._key_hash_algorithm = value;
					this.SendPropertyChanged("key_hash_algorithm");
					this.Onkey_hash_algorithmChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_agreement_symcrypt_partner_agreement_symcrypt_de", Storage="_partner_agreement_symcrypt_des", ThisKey="partner_agreement_symcrypt_id", OtherKey="partner_agreement_symcrypt_id")]
		public EntitySet<partner_agreement_symcrypt_de> partner_agreement_symcrypt_des
		{
			get
			{
				return this._partner_agreement_symcrypt_des;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet rather than swapping the
				// set object, so the callbacks wired in the constructor stay attached.
				this._partner_agreement_symcrypt_des.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_agreement_partner_agreement_symcrypt", Storage="_partner_agreement", ThisKey="partner_agreement_id", OtherKey="partner_agreement_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public partner_agreement partner_agreement
		{
			get
			{
				return this._partner_agreement.Entity;
			}
			set
			{
				partner_agreement previousValue = this._partner_agreement.Entity;
				if (((previousValue != value) 
							|| (this._partner_agreement.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._partner_agreement.Entity = null;
						previousValue.partner_agreement_symcrypts.Remove(this);
					}
					this._partner_agreement.Entity = value;
					if ((value != null))
					{
						value.partner_agreement_symcrypts.Add(this);
						this._partner_agreement_id = value.partner_agreement_id;
					}
					else
					{
						this._partner_agreement_id = default(int);
					}
					this.SendPropertyChanged("partner_agreement");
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
		
		private void attach_partner_agreement_symcrypt_des(partner_agreement_symcrypt_de entity)
		{
			// Raised before the child changes, so this row is reported as changing too.
			this.SendPropertyChanging();
			// The child's setter records this row as its parent and copies
			// partner_agreement_symcrypt_id from it.
			entity.partner_agreement_symcrypt = this;
		}
		
		private void detach_partner_agreement_symcrypt_des(partner_agreement_symcrypt_de entity)
		{
			this.SendPropertyChanging();
			// Clearing the child's reference triggers DeleteOnNull on that association, so a
			// removed DES row is deleted on the next submit rather than left without a parent.
			entity.partner_agreement_symcrypt = null;
		}

		/// <summary>
		/// Copies ms into this row through the property setters, so only values that differ raise
		/// change notices.
		/// </summary>
		public void populateFromUL(ULSymCryptSetting ms)
		{
			// EnumSerializer turns the UL enum into the byte stored in the column; populateToUL
			// converts it back the other way.
			algorithm = EnumSerializer<enumSymCryptAlgorithm>.convertEnum(ms.Algorithm);
			key = ms.Key;
			do_key_hash = ms.DoKeyHash;
			key_hash_algorithm = EnumSerializer<enumKeyHashAlgorithm>.convertEnum(ms.KeyHashAlgorithm);
			// Clear detaches every existing DES row, and each detached row is deleted on submit,
			// so afterward the set holds only what ms brings.
			partner_agreement_symcrypt_des.Clear();
			// With no DESSetting the set stays empty; otherwise exactly one new row is added, and
			// Add links it to this row through attach_partner_agreement_symcrypt_des.
			if (ms.DESSetting != null)
				partner_agreement_symcrypt_des.Add(new partner_agreement_symcrypt_de
					{
						iv = ms.DESSetting.IV,
						cipher_mode = (byte)ms.DESSetting.CipherMode,
						padding_algorithm = EnumSerializer<enumPaddingAlgorithm>.convertEnum(ms.DESSetting.PaddingAlgorithm)
					});
		}

		/// <summary>
		/// Builds a new ULSymCryptSetting from the columns and takes the DES part from the child
		/// rows.
		/// </summary>
		public ULSymCryptSetting populateToUL()
		{
			var ms = new ULSymCryptSetting
				{
					Algorithm = EnumSerializer<enumSymCryptAlgorithm>.convertEnum(algorithm),
					Key = key,
					DoKeyHash = do_key_hash,
					KeyHashAlgorithm = EnumSerializer<enumKeyHashAlgorithm>.convertEnum(key_hash_algorithm)
				};
			// Each row overwrites DESSetting, so with several rows the last one enumerated wins,
			// and with none DESSetting is not assigned here. ToArray copies the bytes out of the
			// Binary value, a null iv stays null, and the byte cipher_mode is cast back to
			// CipherMode.
			foreach (var de in partner_agreement_symcrypt_des)
				ms.DESSetting = new ULSymCryptDESSetting
					{
						IV = de.iv == null ? null : de.iv.ToArray(),
						CipherMode = (System.Security.Cryptography.CipherMode)de.cipher_mode,
						PaddingAlgorithm = EnumSerializer<enumPaddingAlgorithm>.convertEnum(de.padding_algorithm)
					};
			return ms;
		}
	}
}
