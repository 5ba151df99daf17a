/*
 * Maps a copy-destination element holding a role code, a list of roles written as repeated
 * CopyDestRole elements, and one HCP, each serialized through its public double-underscore field.
 */
using System.Collections;
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
	[Serializable]
	[XmlRoot( ElementName="CopyDest", IsNullable=false)]
	public class CopyDest : IHCPParent
	{
		#region Fields
		/// <summary>
		/// Cache for CopyDestRoleEnum, so repeated reads share one enumerator and its position.
		/// </summary>
		private IEnumerator _copyDestRoleEnum;
		#endregion
		#region Externals
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(CS), ElementName="Role", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public CS __Role;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(CopyDestRole), ElementName="CopyDestRole", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public CopyDestRoleCollection __CopyDestRoleCollection;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[XmlElement( Type=typeof(HCP), ElementName="HCP", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		public HCP __HCP;
		#endregion
		#region Properties
		public IEnumerator CopyDestRoleEnum
		{
			// Reads the raw field rather than the lazy property, so it does not create an empty
			// role list; the cache field goes in by ref so the helper can fill it.
			get{ return CollectionHelper.GetEnumerator( __CopyDestRoleCollection, ref _copyDestRoleEnum ); }
		}

		[XmlIgnore]
		public HCP Hcp
		{
			// Hcp and HCP share __HCP: Hcp may return null, while HCP below creates an empty HCP
			// on read, which then gets serialized.
			get{ return __HCP; }
			set{ __HCP = value; }
		}

		[XmlIgnore]
		public CS Role
		{
			get
			{
				if( __Role == null ) __Role = new CS();
				return __Role;
			}
			set{ __Role = value; }
		}

		[XmlIgnore]
		public CopyDestRoleCollection CopyDestRoleCollection
		{
			get
			{
				if( __CopyDestRoleCollection == null ) __CopyDestRoleCollection = new CopyDestRoleCollection();
				return __CopyDestRoleCollection;
			}
			set{ __CopyDestRoleCollection = value; }
		}

		[XmlIgnore]
		public HCP HCP
		{
			get
			{
				if( __HCP == null ) __HCP = new HCP();
				return __HCP;
			}
			set{ __HCP = value; }
		}

		#endregion
	}
}
