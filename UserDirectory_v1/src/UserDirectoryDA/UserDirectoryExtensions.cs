/*
 * Copies values between the business classes Org and OrgData and the entity classes in both
 * directions, overwriting the target's fields and rebuilding its child list from the source.
 */
namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data.Common;
	using System.Linq.Expressions;
	using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;




	public partial class xUD_org
	{
		/// <summary>
		/// Both arguments must be non-null, or a plain Exception is thrown. The existing rows in
		/// rh.xUD_org_datas are cleared and replaced with new entities, so child keys come from the
		/// attach callback rather than from the source.
		/// </summary>
		public static void ToDAL(Org lh, xUD_org rh)
		{
			if (lh == null || rh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			rh.org_id = lh.OrgId;
			rh.org_name = lh.Name;
			rh.org_guid = lh.OrgGuid;


			rh.xUD_org_datas.Clear();
			foreach (var item in lh.OrgData)
			{
				var tmp = new xUD_org_data();
				xUD_org_data.ToDAL(item, tmp);
				rh.xUD_org_datas.Add(tmp);
			}
		}
		
		public static void ToBL(xUD_org lh, Org rh)
		{
			if (rh == null || lh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			rh.OrgId = lh.org_id;
			rh.Name = lh.org_name;
			rh.OrgGuid = lh.org_guid;

			rh.OrgData.Clear();
			foreach (var item in lh.xUD_org_datas)
			{
				var tmp = new OrgData();
				xUD_org_data.ToBL(item, tmp);
				rh.OrgData.Add(tmp);
			}
		}
	}


	public partial class xUD_org_data
	{
		/// <summary>
		/// Only value and type are copied; org_data_id stays at its default and org_id is left to
		/// the association.
		/// </summary>
		public static void ToDAL(OrgData lh, xUD_org_data rh)
		{
			if (lh == null || rh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			rh.data_value = lh.Value;
			rh.data_type = lh.Type;
		}

		public static void ToBL(xUD_org_data lh, OrgData rh)
		{
			if (rh == null || lh == null)
			{
				throw new Exception("Input parameter lh or rh was null in data access to business class transform.");
			}
			rh.Value = lh.data_value;
			rh.Type = lh.data_type;
		}
	}

}
