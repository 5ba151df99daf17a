using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse.XmlClasses {
	///<summary>
	///<para>Warning! DO NOT CHANGE THIS FILE</para>
	///<para>Format: 3.0</para>
	///<para>Generated: 26.08.2010 08:51:22</para>
	///<para>Parameters: LanguageSyntax=CS, NameSpaceId=HendelseResponse, RootClass=HendelseResponse, AdjustForCrossVersionMerge=True, Sort=False, NullableTypes=False, EnumTruncated=False</para>
	///</summary>
	[Serializable()]
	[XmlRootAttribute(ElementName="HendelseResponse", IsNullable=false)]
	public class HendelseResponse : ConvertToTypeBase, IBehandlingsresultatParent {
		#region ===== Properties =====

		/// <summary>
		/// <para>Corresponds to XML Element: 'Behandlingsresultat' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para>Datastructure to use as output from Messages-class. It wrap informations about result of procesing, and one or more value for the result.</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(Behandlingsresultat), ElementName="Behandlingsresultat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Behandlingsresultat __Behandlingsresultat; 

		/// <summary>
		/// Unlike the other wrappers, this getter returns null when nothing is set rather than
		/// creating an instance, so callers must test for null before reading the processing
		/// result.
		/// </summary>
		[XmlIgnoreAttribute()]
		public Behandlingsresultat Behandlingsresultat {
			get { return __Behandlingsresultat; }
			set { __Behandlingsresultat=value; }
		}

		/// <summary>
		/// <para>Corresponds to XML Element: 'VaksinandIdent' with MaxOccurs = 1, MinOccurs = 1 (Required)</para>
		/// <para>Placeholder</para>
		/// </summary>
		[EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElementAttribute(typeof(Ident), ElementName="VaksinandIdent", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public Ident __VaksinandIdent; 


		#endregion ===== Properties =====

		#region ===== Constructors =====

		/// <summary>
		/// __VaksinandIdent has no wrapper and stays null until set directly; it is required by the
		/// schema, so leaving it null omits a required element.
		/// </summary>
		public HendelseResponse() {
		}

		#endregion ===== Constructors =====
	}
}
