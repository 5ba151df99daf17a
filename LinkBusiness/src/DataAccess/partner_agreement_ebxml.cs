/*
 * Maps one row of dbo.partner_agreement_ebxml, the ebXML settings of a partner agreement: a CPA
 * id, party names, the CPA kept as Base64 text, a process code and an optional CPP template key.
 * It uses the same change-notification pattern as the other entities, with two foreign-key
 * references, the parent agreement and a template_ebxml_cpp, each keeping its key field in step
 * when assigned. partner_agreement.populateFromUL adds the row to its set before calling
 * populateFromUL here. partner_agreement.populateToUL passes its ULPartnerAgreementEbxml to
 * populateToUL here so the row fills the ebXML-specific fields.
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


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.partner_agreement_ebxml")]
	public partial class partner_agreement_ebxml : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared args for every PropertyChanging this entity raises, as no property name is
		/// passed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _partner_agreement_ebxml_id;
		
		private int _partner_agreement_id;
		
		/// <summary>
		/// Nullable key to template_ebxml_cpp; null means the row refers to no template.
		/// </summary>
		private System.Nullable<int> _template_ebxml_cpp_id;
		
		private string _cpa_id;
		
		private string _xml_cpa_base64;
		
		private byte _process_id;
		
		private string _party_name_partner;
		
		private string _party_name_org;
		
		/// <summary>
		/// Parent reference; once it is loaded or assigned, partner_agreement_id can change only
		/// through the partner_agreement property.
		/// </summary>
		private EntityRef<partner_agreement> _partner_agreement;
		
		/// <summary>
		/// Template reference; once it is loaded or assigned, template_ebxml_cpp_id can change only
		/// through the template_ebxml_cpp property.
		/// </summary>
		private EntityRef<template_ebxml_cpp> _template_ebxml_cpp;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onpartner_agreement_ebxml_idChanging(int value);
    partial void Onpartner_agreement_ebxml_idChanged();
    partial void Onpartner_agreement_idChanging(int value);
    partial void Onpartner_agreement_idChanged();
    partial void Ontemplate_ebxml_cpp_idChanging(System.Nullable<int> value);
    partial void Ontemplate_ebxml_cpp_idChanged();
    partial void Oncpa_idChanging(string value);
    partial void Oncpa_idChanged();
    partial void Onxml_cpa_base64Changing(string value);
    partial void Onxml_cpa_base64Changed();
    partial void Onprocess_idChanging(byte value);
    partial void Onprocess_idChanged();
    partial void Onparty_name_partnerChanging(string value);
    partial void Onparty_name_partnerChanged();
    partial void Onparty_name_orgChanging(string value);
    partial void Onparty_name_orgChanged();
    #endregion
		
		public partner_agreement_ebxml()
		{
			this._partner_agreement = default(EntityRef<partner_agreement>);
			this._template_ebxml_cpp = default(EntityRef<template_ebxml_cpp>);
			OnCreated();
		}
		
		/// <summary>
		/// Database identity, filled in after insert through AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partner_agreement_ebxml_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int partner_agreement_ebxml_id
		{
			get
			{
				return this._partner_agreement_ebxml_id;
			}
			set
			{
				if ((this._partner_agreement_ebxml_id != value))
				{
					this.Onpartner_agreement_ebxml_idChanging(value);
					this.SendPropertyChanging();
					this._partner_agreement_ebxml_id = value;
					this.SendPropertyChanged("partner_agreement_ebxml_id");
					this.Onpartner_agreement_ebxml_idChanged();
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
					// Guard against changing the key while the parent reference is loaded or
					// assigned, so key and reference cannot disagree.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_template_ebxml_cpp_id", DbType="Int")]
		public System.Nullable<int> template_ebxml_cpp_id
		{
			get
			{
				return this._template_ebxml_cpp_id;
			}
			set
			{
				if ((this._template_ebxml_cpp_id != value))
				{
					// For example, after template_ebxml_cpp is set to a template with id 3,
					// writing 5 throws, while writing 3 again is ignored because equal values
					// return early.
					if (this._template_ebxml_cpp.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Ontemplate_ebxml_cpp_idChanging(value);
					this.SendPropertyChanging();
					this._template_ebxml_cpp_id = value;
					this.SendPropertyChanged("template_ebxml_cpp_id");
					this.Ontemplate_ebxml_cpp_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cpa_id", DbType="NVarChar(255)")]
		public string cpa_id
		{
			get
			{
				return this._cpa_id;
			}
			set
			{
				if ((this._cpa_id != value))
				{
					this.Oncpa_idChanging(value);
					this.SendPropertyChanging();
					this._cpa_id = value;
					this.SendPropertyChanged("cpa_id");
					this.Oncpa_idChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this NVarChar(MAX) column out of the optimistic concurrency
		/// check, so large CPA text is not compared with the stored value on update or delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xml_cpa_base64", DbType="NVarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string xml_cpa_base64
		{
			get
			{
				return this._xml_cpa_base64;
			}
			set
			{
				if ((this._xml_cpa_base64 != value))
				{
					this.Onxml_cpa_base64Changing(value);
					this.SendPropertyChanging();
					this._xml_cpa_base64 = value;
					this.SendPropertyChanged("xml_cpa_base64");
					this.Onxml_cpa_base64Changed();
				}
			}
		}
		
		/// <summary>
		/// Stored as a byte; the populate methods convert it to and from enumEbxmlProcess through
		/// EnumSerializer.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_process_id", DbType="TinyInt NOT NULL")]
		public byte process_id
		{
			get
			{
				return this._process_id;
			}
			set
			{
				if ((this._process_id != value))
				{
					this.Onprocess_idChanging(value);
					this.SendPropertyChanging();
					this._process_id = value;
					this.SendPropertyChanged("process_id");
					this.Onprocess_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_party_name_partner", DbType="NVarChar(255)")]
		public string party_name_partner
		{
			get
			{
				return this._party_name_partner;
			}
			set
			{
				if ((this._party_name_partner != value))
				{
					this.Onparty_name_partnerChanging(value);
					this.SendPropertyChanging();
					this._party_name_partner = value;
					this.SendPropertyChanged("party_name_partner");
					this.Onparty_name_partnerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_party_name_org", DbType="NVarChar(255)")]
		public string party_name_org
		{
			get
			{
				return this._party_name_org;
			}
			set
			{
				if ((this._party_name_org != value))
				{
					this.Onparty_name_orgChanging(value);
					this.SendPropertyChanging();
					this._party_name_org = value;
					this.SendPropertyChanged("party_name_org");
					this.Onparty_name_orgChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull with a cascade rule: setting the parent to null turns a tracked row into a
		/// deletion on submit, which is what Clear on the parent's set leads to.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="partner_agreement_partner_agreement_ebxml", Storage="_partner_agreement", ThisKey="partner_agreement_id", OtherKey="partner_agreement_id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
						// Clearing the reference before Remove means the parent's detach callback,
						// which sets this property to null, finds nothing to change.
						this._partner_agreement.Entity = null;
						previousValue.partner_agreement_ebxmls.Remove(this);
					}
					this._partner_agreement.Entity = value;
					if ((value != null))
					{
						// Adding runs the parent's attach callback, which assigns this property
						// again and is a no-op; the parent's key is then copied in, or 0 when the
						// parent is null.
						value.partner_agreement_ebxmls.Add(this);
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
		
		/// <summary>
		/// No DeleteOnNull here, so clearing the template only clears its key and leaves this row
		/// in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="template_ebxml_cpp_partner_agreement_ebxml", Storage="_template_ebxml_cpp", ThisKey="template_ebxml_cpp_id", OtherKey="template_ebxml_cpp_id", IsForeignKey=true)]
		public template_ebxml_cpp template_ebxml_cpp
		{
			get
			{
				return this._template_ebxml_cpp.Entity;
			}
			set
			{
				template_ebxml_cpp previousValue = this._template_ebxml_cpp.Entity;
				if (((previousValue != value) 
							|| (this._template_ebxml_cpp.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Same order as for the parent: unlink locally first, then remove this row
						// from the old template's partner_agreement_ebxmls set.
						this._template_ebxml_cpp.Entity = null;
						previousValue.partner_agreement_ebxmls.Remove(this);
					}
					this._template_ebxml_cpp.Entity = value;
					if ((value != null))
					{
						value.partner_agreement_ebxmls.Add(this);
						this._template_ebxml_cpp_id = value.template_ebxml_cpp_id;
					}
					else
					{
						// Unlike the int keys elsewhere, clearing sets the key to null rather than
						// 0, since the column allows null.
						this._template_ebxml_cpp_id = default(Nullable<int>);
					}
					this.SendPropertyChanged("template_ebxml_cpp");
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
		/// A defined CPP template is referred to by its key; the CPA itself is kept as Base64.
		/// </summary>
		public void populateFromUL(ULPartnerAgreementEbxml ms)
		{
			// The identity key is taken from EbxmlCpaId; for a new row the database replaces it on
			// insert through AutoSync.
			partner_agreement_ebxml_id = ms.EbxmlCpaId;
			cpa_id = ms.CpaId;
			party_name_partner = ms.PartyNamePartner;
			party_name_org = ms.PartyNameOrg;
			// Without a Cppa, xml_cpa_base64, process_id and template_ebxml_cpp_id keep their
			// current values, which on a new row are null, 0 and null.
			if (ms.Cppa != null)
			{
				xml_cpa_base64 = ms.Cppa.XmlCpaBase64;
				process_id = EnumSerializer<enumEbxmlProcess>.convertEnum(ms.Cppa.Process);
				// A CppTemplate yields its CppTemplateId, otherwise null; this goes through the
				// guarded setter, so it throws if a different template reference is already loaded
				// or assigned.
				template_ebxml_cpp_id = ms.Cppa.CppTemplate == null ? (int?)null : ms.Cppa.CppTemplate.CppTemplateId;
			}
		}

		public void populateToUL(ULPartnerAgreementEbxml ms)
		{
			ms.EbxmlCpaId = partner_agreement_ebxml_id;
			ms.CpaId = cpa_id;
			ms.PartyNamePartner = party_name_partner;
			ms.PartyNameOrg = party_name_org;
			// A new ULCppa is always built, even when the Base64 text is null, so callers can read
			// Cppa without a null check.
			ms.Cppa = new ULCppa { XmlCpaBase64 = xml_cpa_base64, Process = EnumSerializer<enumEbxmlProcess>.convertEnum(process_id) };
			// A loaded or assigned template fills a full template object; if only the key is
			// known, the template carries just CppTemplateId; with neither, CppTemplate is left
			// unset.
			if (this.template_ebxml_cpp != null)
			{
				ms.Cppa.CppTemplate = new ULPartnerAgreementEbxmlTemplate();
				this.template_ebxml_cpp.populateToUL(ms.Cppa.CppTemplate);
			}
			else if (template_ebxml_cpp_id.HasValue)
				ms.Cppa.CppTemplate = new ULPartnerAgreementEbxmlTemplate { CppTemplateId = template_ebxml_cpp_id.Value };
		}
	}
}
