/*
 * Holds the DES details of one symmetric encryption setting in dbo.partner_agreement_symcrypt_de:
 * the initialization vector, the cipher mode and the padding algorithm, with the mode and the
 * padding stored as bytes. The row is a child of partner_agreement_symcrypt. The
 * partner_agreement_symcrypt property keeps partner_agreement_symcrypt_id equal to the assigned
 * parent, and assigning or clearing the parent also adds this row to or removes it from that
 * parent's partner_agreement_symcrypt_des set. Column setters raise change notices only when the
 * new value differs.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.partner_agreement_symcrypt_de")]
	public partial class partner_agreement_symcrypt_de : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key; it stays 0 until the database assigns one on insert.
		/// </summary>
		private int _partner_agreement_symcrypt_de_id;
		
		private int _partner_agreement_symcrypt_id;
		
		/// <summary>
		/// Binary wraps the VarBinary(MAX) bytes and may be null, which
		/// partner_agreement_symcrypt.populateToUL passes on as a null IV.
		/// </summary>
		private System.Data.Linq.Binary _iv;
		
		/// <summary>
		/// Numeric value of System.Security.Cryptography.CipherMode, written and read by
		/// partner_agreement_symcrypt through byte casts.
		/// </summary>
		private byte _cipher_mode;
		
		private byte _padding_algorithm;
		
		private EntityRef<partner_agreement_symcrypt> _partner_agreement_symcrypt;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onpartner_agreement_symcrypt_de_idChanging(int value);
    partial void Onpartner_agreement_symcrypt_de_idChanged();
    partial void Onpartner_agreement_symcrypt_idChanging(int value);
    partial void Onpartner_agreement_symcrypt_idChanged();
    partial void OnivChanging(System.Data.Linq.Binary value);
    partial void OnivChanged();
    partial void Oncipher_modeChanging(byte value);
    partial void Oncipher_modeChanged();
    partial void Onpadding_algorithmChanging(byte value);
    partial void Onpadding_algorithmChanged();
    #endregion
		
		public partner_agreement_symcrypt_de()
		{
			this._partner_agreement_symcrypt = default(EntityRef<partner_agreement_symcrypt>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_agreement_symcrypt_de_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int partner_agreement_symcrypt_de_id
		{
			get
			{
				return this._partner_agreement_symcrypt_de_id;
			}
			set
			{
				if ((this._partner_agreement_symcrypt_de_id != value))
				{
					this.Onpartner_agreement_symcrypt_de_idChanging(value);
					this.SendPropertyChanging();
					this._partner_agreement_symcrypt_de_id = value;
					this.SendPropertyChanged("partner_agreement_symcrypt_de_id");
					this.Onpartner_agreement_symcrypt_de_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_agreement_symcrypt_id", DbType="Int NOT NULL")]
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
					// While a parent is loaded or assigned, this setter throws instead of changing
					// the id; change the partner_agreement_symcrypt property, which rewrites the
					// id itself.
					if (this._partner_agreement_symcrypt.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onpartner_agreement_symcrypt_idChanging(value);
					this.SendPropertyChanging();
					this._partner_agreement_symcrypt_id = value;
					this.SendPropertyChanged("partner_agreement_symcrypt_id");
					this.Onpartner_agreement_symcrypt_idChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps the MAX-sized iv out of the optimistic concurrency comparison on
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iv", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary iv
		{
			get
			{
				return this._iv;
			}
			set
			{
				// Binary values are compared by their bytes, so an IV with the same bytes counts
				// as unchanged and raises no notices.
				if ((this._iv != value))
				{
					this.OnivChanging(value);
					this.SendPropertyChanging();
					this._iv = value;
					this.SendPropertyChanged("iv");
					this.OnivChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cipher_mode", DbType="TinyInt NOT NULL")]
		public byte cipher_mode
		{
			get
			{
				return this._cipher_mode;
			}
			set
			{
				if ((this._cipher_mode != value))
				{
					this.Oncipher_modeChanging(value);
					this.SendPropertyChanging();
					this._cipher_mode = value;
					this.SendPropertyChanged("cipher_mode");
					this.Oncipher_modeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_padding_algorithm", DbType="TinyInt NOT NULL")]
		public byte padding_algorithm
		{
			get
			{
				return this._padding_algorithm;
			}
			set
			{
				if ((this._padding_algorithm != value))
				{
					this.Onpadding_algorithmChanging(value);
					this.SendPropertyChanging();
					this._padding_algorithm = value;
					this.SendPropertyChanged("padding_algorithm");
					this.Onpadding_algorithmChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull: when this reference is set to null, as
		/// detach_partner_agreement_symcrypt_des does, the row is deleted on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_agreement_symcrypt_partner_agreement_symcrypt_de", Storage="_partner_agreement_symcrypt", ThisKey="partner_agreement_symcrypt_id", OtherKey="partner_agreement_symcrypt_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public partner_agreement_symcrypt partner_agreement_symcrypt
		{
			get
			{
				return this._partner_agreement_symcrypt.Entity;
			}
			set
			{
				partner_agreement_symcrypt previousValue = this._partner_agreement_symcrypt.Entity;
				// Proceeds on a real change, and also on the first assignment even if it repeats
				// the current null.
				if (((previousValue != value) 
							|| (this._partner_agreement_symcrypt.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove, so the parent's detach callback, which sets this
						// property to null, finds it already null and assigned and returns without
						// recursing.
						this._partner_agreement_symcrypt.Entity = null;
						previousValue.partner_agreement_symcrypt_des.Remove(this);
					}
					// Set before Add, so the parent's attach callback, which assigns this same
					// parent, finds nothing to change.
					this._partner_agreement_symcrypt.Entity = value;
					if ((value != null))
					{
						value.partner_agreement_symcrypt_des.Add(this);
						// The id comes from the parent as it is now, for example 0 while the
						// parent has not been inserted.
						this._partner_agreement_symcrypt_id = value.partner_agreement_symcrypt_id;
					}
					else
					{
						// With no parent, the NOT NULL id column holds 0.
						this._partner_agreement_symcrypt_id = default(int);
					}
					this.SendPropertyChanged("partner_agreement_symcrypt");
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
