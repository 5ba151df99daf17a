/*
 * Holds an identifier as a type code plus an ident value, serializable by data contract and
 * raising change notifications only when a value actually changes. Instances are built from
 * external or ebXML identifiers through implicit conversions and validated through IDataErrorInfo.
 * They compare in two ways: the == operator loosely, Equals and GetHashCode exactly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using Microsoft.Win32;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes.Properties;

using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULident : NotifyPropertyChangedBase, IDataErrorInfo
	{
		public const string HerIdTypeId = "HER";
		public const string OrgIdTypeId = "ENH";

		private string __typeId;
		private string __ident;

		[DataMember]
		public string TypeId
		{
			get { return __typeId; }
			set
			{
				if (__typeId != value)
				{
					__typeId = value;
					NotifyPropertyChanged("TypeId");
				}
			}
		}

		[DataMember]
		public string Ident
		{
			get { return __ident; }
			set
			{
				if (__ident != value)
				{
					__ident = value;
					NotifyPropertyChanged("Ident");
				}
			}
		}

		/// <summary>
		/// Type codes match ignoring case, and idents match ignoring case and all spaces, so "her"
		/// with " 12 34" equals "HER" with "1234"; two null idents match, a null against a value
		/// does not.
		/// </summary>
		public static bool operator ==(ULident lh, ULident rh)
		{
			if (ReferenceEquals(lh, rh))
				return true;
			if (ReferenceEquals(null, lh))
				return false;
			if (ReferenceEquals(null, rh))
				return false;
			return (String.Compare(lh.__typeId, rh.__typeId, true) == 0)
				&&
					(String.Compare(lh.Ident == null ? null : lh.Ident.Trim().Replace(" ", ""), rh.Ident == null ? null : rh.Ident.Trim().Replace(" ", ""), true) == 0);
		}

		public static bool operator !=(ULident lh, ULident rh)
		{
			return !(lh == rh);
		}

		public static implicit operator ULident(ExternalClientIdent id1)
		{
			return new ULident { Ident = id1.Ident, TypeId = id1.TypeId };
		}

		public static implicit operator ULident(EbXmlIdent id1)
		{
			return new ULident { Ident = id1.Ident, TypeId = id1.TypeId };
		}


		/// <summary>
		/// Each element goes through the implicit EbXmlIdent conversion, giving new instances in
		/// source order; a null list throws at the foreach.
		/// </summary>
		public static ObservableCollection<ULident> ConvertList(IList<EbXmlIdent> lh)
		{
			var ret = new ObservableCollection<ULident>();
			foreach (var l in lh)
				ret.Add(l);
			return ret;
		}

		#region IDataErrorInfo Members

		public string Error
		{
			get { return null; }
		}

        [DoNotAutoTestMe]
		public string this[string columnName]
		{
			get
			{
				string returnValue = null;

				// When Ident is empty, the empty-value message wins over the length check through
				// the null-coalescing chain; TypeId only has to be non-null; any other column name
				// returns null, meaning valid.
				switch (columnName)
				{
					case "Ident":
						returnValue = ValidationHelper.StringNullOrEmpty(__ident)
						              ?? ValidationHelper.StringMaxLength(__ident, DataCommon.DefaultColumnLengthNvarchar255Unicode);
						break;
					case "TypeId":
						if (columnName == "TypeId" && __typeId == null)
						{
                            returnValue = Resources.Validation_SelectItemInList;
						}
						break;
				}
				return returnValue;
			}
		}

		#endregion

		#region equality

		/// <summary>
		/// Unlike ==, both fields must match exactly, so differences in case or spacing make
		/// instances unequal here.
		/// </summary>
		public bool Equals(ULident obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			return Equals(obj.__typeId, __typeId) && Equals(obj.__ident, __ident);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != typeof (ULident)) return false;
			return Equals((ULident) obj);
		}

		/// <summary>
		/// Hashes the same exact fields Equals compares; unchecked lets the multiplication wrap on
		/// overflow instead of throwing.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return ((__typeId != null ? __typeId.GetHashCode() : 0)*397) ^ (__ident != null ? __ident.GetHashCode() : 0);
			}
		}

		#endregion
	}
}
