/*
 * Exposes a LINQ to SQL data context over one database, with a Table<T> property for each mapped
 * entity class through which callers query, insert and delete rows. Every constructor gives the
 * base DataContext a connection and a mapping source, then calls the OnCreated hook so another
 * part of the partial class can finish setup. The shared attribute-based mapping reads table and
 * column names from attributes on the entity classes, so those classes and this context must
 * agree. A context tracks loaded entities and pending changes until SubmitChanges, so one instance
 * suits one unit of work and must not be shared across threads.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="GalbemexLink")]
	public partial class linqUniqueLinkDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Built once and shared by every instance made through the constructors that take no
		/// mapping source. The mapping source caches the metadata model it derives from the
		/// attributes, so sharing it saves each new context from reflecting over all the entity
		/// classes again.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
    #region Extensibility Method Definitions
    /// <summary>
    /// Optional hook run at the end of every constructor. When no part of the partial class gives
    /// it a body, the declaration and all its calls drop out. Giving it a body is the place for
    /// options such as LoadOptions, which must be set before the first query runs.
    /// </summary>
    partial void OnCreated();
    #endregion
		/// <summary>
		/// Uses the connection string from the project's application settings, so a context made
		/// this way connects wherever configuration points, and changing the target database means
		/// changing configuration rather than code.
		/// </summary>
		public linqUniqueLinkDataContext() : 
				base(global::Galbemex.Samhandling.Link.LinkBusiness.Properties.Settings.Default.GalbemexLinkConnectionString1, mappingSource)
		{
			// Runs after the base constructor has stored the connection and mapping, so the hook
			// can already use the context's Connection and Mapping.
			OnCreated();
		}
		
		/// <summary>
		/// Takes either a connection string or a path to a database file, both of which the base
		/// DataContext accepts in this one parameter. The shared attribute mapping is used.
		/// </summary>
		public linqUniqueLinkDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Reuses a connection the caller already holds, so this context and other ADO.NET code can
		/// work over the same connection.
		/// </summary>
		public linqUniqueLinkDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Lets a caller supply a different mapping, such as one loaded from an XML mapping file,
		/// in place of the attributes. The parameter hides the static field of the same name, so
		/// this overload never uses the shared attribute mapping. The supplied mapping must
		/// describe the same entity types, or the table properties below cannot resolve them.
		/// </summary>
		public linqUniqueLinkDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Combines an existing connection with a caller's own mapping. As in the overload above,
		/// the parameter name hides the static field.
		/// </summary>
		public linqUniqueLinkDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Each property calls GetTable for its entity type, which throws if that type has no table
		/// mapping in the context's mapping source. The returned Table is bound to this context,
		/// and reading it only builds a query: nothing reaches the database until the query is
		/// enumerated.
		/// </summary>
		public System.Data.Linq.Table<access_log> access_logs
		{
			get
			{
				return this.GetTable<access_log>();
			}
		}
		
		/// <summary>
		/// Rows read through the same context come back as the same object for the same primary
		/// key. Two queries that reach one row therefore share an instance and see each other's
		/// unsaved edits.
		/// </summary>
		public System.Data.Linq.Table<version> versions
		{
			get
			{
				return this.GetTable<version>();
			}
		}
		
		/// <summary>
		/// InsertOnSubmit and DeleteOnSubmit on a table only queue changes. Nothing is written
		/// until SubmitChanges runs on this context.
		/// </summary>
		public System.Data.Linq.Table<adapter> adapters
		{
			get
			{
				return this.GetTable<adapter>();
			}
		}
		
		public System.Data.Linq.Table<adapter_external_client> adapter_external_clients
		{
			get
			{
				return this.GetTable<adapter_external_client>();
			}
		}
		
		/// <summary>
		/// Entities loaded by another context must be attached with Attach before this context can
		/// update them, and an entity can be tracked by only one context at a time.
		/// </summary>
		public System.Data.Linq.Table<adapter_hdd> adapter_hdds
		{
			get
			{
				return this.GetTable<adapter_hdd>();
			}
		}
		
		public System.Data.Linq.Table<adapter_noark> adapter_noarks
		{
			get
			{
				return this.GetTable<adapter_noark>();
			}
		}
		
		public System.Data.Linq.Table<adapter_pop3> adapter_pop3s
		{
			get
			{
				return this.GetTable<adapter_pop3>();
			}
		}
		
		public System.Data.Linq.Table<adapter_smtp> adapter_smtps
		{
			get
			{
				return this.GetTable<adapter_smtp>();
			}
		}
		
		public System.Data.Linq.Table<adapter_xml> adapter_xmls
		{
			get
			{
				return this.GetTable<adapter_xml>();
			}
		}
		
		public System.Data.Linq.Table<ca> cas
		{
			get
			{
				return this.GetTable<ca>();
			}
		}
		
		/// <summary>
		/// When no transaction is already active, SubmitChanges sends all queued inserts, updates
		/// and deletes across every table in one transaction, so a failure rolls back the whole
		/// batch.
		/// </summary>
		public System.Data.Linq.Table<integration> integrations
		{
			get
			{
				return this.GetTable<integration>();
			}
		}
		
		public System.Data.Linq.Table<integration_attachment_setting> integration_attachment_settings
		{
			get
			{
				return this.GetTable<integration_attachment_setting>();
			}
		}
		
		public System.Data.Linq.Table<integration_ident> integration_idents
		{
			get
			{
				return this.GetTable<integration_ident>();
			}
		}
		
		public System.Data.Linq.Table<integration_sm> integration_sms
		{
			get
			{
				return this.GetTable<integration_sm>();
			}
		}
		
		public System.Data.Linq.Table<integration_sms_airtouch> integration_sms_airtouches
		{
			get
			{
				return this.GetTable<integration_sms_airtouch>();
			}
		}
		
		public System.Data.Linq.Table<integration_sms_psw> integration_sms_psws
		{
			get
			{
				return this.GetTable<integration_sms_psw>();
			}
		}
		
		public System.Data.Linq.Table<integration_sms_smslink> integration_sms_smslinks
		{
			get
			{
				return this.GetTable<integration_sms_smslink>();
			}
		}
		
		public System.Data.Linq.Table<log_service_startup> log_service_startups
		{
			get
			{
				return this.GetTable<log_service_startup>();
			}
		}
		
		/// <summary>
		/// Updates are checked against the values read earlier for columns marked for update
		/// checks. If the row changed in the meantime, SubmitChanges throws
		/// ChangeConflictException.
		/// </summary>
		public System.Data.Linq.Table<message> messages
		{
			get
			{
				return this.GetTable<message>();
			}
		}
		
		public System.Data.Linq.Table<message_has_message_store> message_has_message_stores
		{
			get
			{
				return this.GetTable<message_has_message_store>();
			}
		}
		
		public System.Data.Linq.Table<message_info> message_infos
		{
			get
			{
				return this.GetTable<message_info>();
			}
		}
		
		public System.Data.Linq.Table<message_info_adapter> message_info_adapters
		{
			get
			{
				return this.GetTable<message_info_adapter>();
			}
		}
		
		public System.Data.Linq.Table<message_info_adapter_metadata> message_info_adapter_metadatas
		{
			get
			{
				return this.GetTable<message_info_adapter_metadata>();
			}
		}
		
		public System.Data.Linq.Table<message_info_adapter_metadata_ident> message_info_adapter_metadata_idents
		{
			get
			{
				return this.GetTable<message_info_adapter_metadata_ident>();
			}
		}
		
		public System.Data.Linq.Table<message_info_attachment> message_info_attachments
		{
			get
			{
				return this.GetTable<message_info_attachment>();
			}
		}
		
		public System.Data.Linq.Table<message_info_attachment_data> message_info_attachment_datas
		{
			get
			{
				return this.GetTable<message_info_attachment_data>();
			}
		}
		
		public System.Data.Linq.Table<message_info_ebxml> message_info_ebxmls
		{
			get
			{
				return this.GetTable<message_info_ebxml>();
			}
		}
		
		public System.Data.Linq.Table<message_info_envelope> message_info_envelopes
		{
			get
			{
				return this.GetTable<message_info_envelope>();
			}
		}
		
		public System.Data.Linq.Table<message_info_integration> message_info_integrations
		{
			get
			{
				return this.GetTable<message_info_integration>();
			}
		}
		
		public System.Data.Linq.Table<message_info_integration_ident> message_info_integration_idents
		{
			get
			{
				return this.GetTable<message_info_integration_ident>();
			}
		}
		
		public System.Data.Linq.Table<message_info_link> message_info_links
		{
			get
			{
				return this.GetTable<message_info_link>();
			}
		}
		
		public System.Data.Linq.Table<message_info_message_detail> message_info_message_details
		{
			get
			{
				return this.GetTable<message_info_message_detail>();
			}
		}
		
		public System.Data.Linq.Table<message_info_metadata> message_info_metadatas
		{
			get
			{
				return this.GetTable<message_info_metadata>();
			}
		}
		
		public System.Data.Linq.Table<message_info_org> message_info_orgs
		{
			get
			{
				return this.GetTable<message_info_org>();
			}
		}
		
		public System.Data.Linq.Table<message_info_org_ident> message_info_org_idents
		{
			get
			{
				return this.GetTable<message_info_org_ident>();
			}
		}
		
		public System.Data.Linq.Table<message_info_outbox> message_info_outboxes
		{
			get
			{
				return this.GetTable<message_info_outbox>();
			}
		}
		
		public System.Data.Linq.Table<message_info_partner> message_info_partners
		{
			get
			{
				return this.GetTable<message_info_partner>();
			}
		}
		
		public System.Data.Linq.Table<message_info_partner_ident> message_info_partner_idents
		{
			get
			{
				return this.GetTable<message_info_partner_ident>();
			}
		}
		
		public System.Data.Linq.Table<message_info_receipt> message_info_receipts
		{
			get
			{
				return this.GetTable<message_info_receipt>();
			}
		}
		
		public System.Data.Linq.Table<message_info_sms_psw> message_info_sms_psws
		{
			get
			{
				return this.GetTable<message_info_sms_psw>();
			}
		}
		
		public System.Data.Linq.Table<message_info_smslink> message_info_smslinks
		{
			get
			{
				return this.GetTable<message_info_smslink>();
			}
		}
		
		public System.Data.Linq.Table<message_info_transport> message_info_transports
		{
			get
			{
				return this.GetTable<message_info_transport>();
			}
		}
		
		/// <summary>
		/// A filter on a table is turned from the LINQ expression into SQL. Methods the provider
		/// cannot translate raise NotSupportedException when the query runs, so filters must stick
		/// to translatable calls.
		/// </summary>
		public System.Data.Linq.Table<message_log> message_logs
		{
			get
			{
				return this.GetTable<message_log>();
			}
		}
		
		public System.Data.Linq.Table<message_log_adapter> message_log_adapters
		{
			get
			{
				return this.GetTable<message_log_adapter>();
			}
		}
		
		public System.Data.Linq.Table<message_log_adapter_external_client> message_log_adapter_external_clients
		{
			get
			{
				return this.GetTable<message_log_adapter_external_client>();
			}
		}
		
		public System.Data.Linq.Table<message_log_adapter_hdd> message_log_adapter_hdds
		{
			get
			{
				return this.GetTable<message_log_adapter_hdd>();
			}
		}
		
		public System.Data.Linq.Table<message_log_adapter_noark> message_log_adapter_noarks
		{
			get
			{
				return this.GetTable<message_log_adapter_noark>();
			}
		}
		
		public System.Data.Linq.Table<message_log_adapter_pop3> message_log_adapter_pop3s
		{
			get
			{
				return this.GetTable<message_log_adapter_pop3>();
			}
		}
		
		public System.Data.Linq.Table<message_log_adapter_smtp> message_log_adapter_smtps
		{
			get
			{
				return this.GetTable<message_log_adapter_smtp>();
			}
		}
		
		public System.Data.Linq.Table<message_log_adapter_xml> message_log_adapter_xmls
		{
			get
			{
				return this.GetTable<message_log_adapter_xml>();
			}
		}
		
		public System.Data.Linq.Table<message_log_envelope> message_log_envelopes
		{
			get
			{
				return this.GetTable<message_log_envelope>();
			}
		}
		
		public System.Data.Linq.Table<message_log_envelope_ebxml> message_log_envelope_ebxmls
		{
			get
			{
				return this.GetTable<message_log_envelope_ebxml>();
			}
		}
		
		public System.Data.Linq.Table<message_log_envelope_ebxml_ident> message_log_envelope_ebxml_idents
		{
			get
			{
				return this.GetTable<message_log_envelope_ebxml_ident>();
			}
		}
		
		public System.Data.Linq.Table<message_log_envelope_ebxml_incoming> message_log_envelope_ebxml_incomings
		{
			get
			{
				return this.GetTable<message_log_envelope_ebxml_incoming>();
			}
		}
		
		public System.Data.Linq.Table<message_log_envelope_ebxml_outgoing> message_log_envelope_ebxml_outgoings
		{
			get
			{
				return this.GetTable<message_log_envelope_ebxml_outgoing>();
			}
		}
		
		public System.Data.Linq.Table<message_log_envelope_edistor> message_log_envelope_edistors
		{
			get
			{
				return this.GetTable<message_log_envelope_edistor>();
			}
		}
		
		public System.Data.Linq.Table<message_log_envelope_mime> message_log_envelope_mimes
		{
			get
			{
				return this.GetTable<message_log_envelope_mime>();
			}
		}
		
		public System.Data.Linq.Table<message_log_envelope_mime_attachment> message_log_envelope_mime_attachments
		{
			get
			{
				return this.GetTable<message_log_envelope_mime_attachment>();
			}
		}
		
		public System.Data.Linq.Table<message_log_envelope_mime_recipient> message_log_envelope_mime_recipients
		{
			get
			{
				return this.GetTable<message_log_envelope_mime_recipient>();
			}
		}
		
		public System.Data.Linq.Table<message_log_partner_agreement> message_log_partner_agreements
		{
			get
			{
				return this.GetTable<message_log_partner_agreement>();
			}
		}
		
		public System.Data.Linq.Table<message_log_partner_agreement_double_signing> message_log_partner_agreement_double_signings
		{
			get
			{
				return this.GetTable<message_log_partner_agreement_double_signing>();
			}
		}
		
		public System.Data.Linq.Table<message_log_partner_agreement_ebxml> message_log_partner_agreement_ebxmls
		{
			get
			{
				return this.GetTable<message_log_partner_agreement_ebxml>();
			}
		}
		
		public System.Data.Linq.Table<message_log_partner_agreement_msg> message_log_partner_agreement_msgs
		{
			get
			{
				return this.GetTable<message_log_partner_agreement_msg>();
			}
		}
		
		public System.Data.Linq.Table<message_log_partner_agreement_symcrypt> message_log_partner_agreement_symcrypts
		{
			get
			{
				return this.GetTable<message_log_partner_agreement_symcrypt>();
			}
		}
		
		public System.Data.Linq.Table<message_log_partner_agreement_symcrypt_de> message_log_partner_agreement_symcrypt_des
		{
			get
			{
				return this.GetTable<message_log_partner_agreement_symcrypt_de>();
			}
		}
		
		/// <summary>
		/// Repeated access to a table property within one context returns the table object the
		/// context keeps for that entity type, so calling the property often costs little.
		/// </summary>
		public System.Data.Linq.Table<message_master> message_masters
		{
			get
			{
				return this.GetTable<message_master>();
			}
		}
		
		public System.Data.Linq.Table<message_process> message_processes
		{
			get
			{
				return this.GetTable<message_process>();
			}
		}
		
		public System.Data.Linq.Table<message_store> message_stores
		{
			get
			{
				return this.GetTable<message_store>();
			}
		}
		
		public System.Data.Linq.Table<message_store_data> message_store_datas
		{
			get
			{
				return this.GetTable<message_store_data>();
			}
		}
		
		public System.Data.Linq.Table<message_store_part> message_store_parts
		{
			get
			{
				return this.GetTable<message_store_part>();
			}
		}
		
		public System.Data.Linq.Table<notification_rule> notification_rules
		{
			get
			{
				return this.GetTable<notification_rule>();
			}
		}
		
		public System.Data.Linq.Table<Notification_store> Notification_stores
		{
			get
			{
				return this.GetTable<Notification_store>();
			}
		}
		
		public System.Data.Linq.Table<org> orgs
		{
			get
			{
				return this.GetTable<org>();
			}
		}
		
		public System.Data.Linq.Table<org_ident> org_idents
		{
			get
			{
				return this.GetTable<org_ident>();
			}
		}
		
		public System.Data.Linq.Table<outserver> outservers
		{
			get
			{
				return this.GetTable<outserver>();
			}
		}
		
		public System.Data.Linq.Table<partner> partners
		{
			get
			{
				return this.GetTable<partner>();
			}
		}
		
		/// <summary>
		/// Where entity classes declare associations, related rows load lazily by default on first
		/// access, each costing a query, unless DataLoadOptions set before the first query ask for
		/// them eagerly.
		/// </summary>
		public System.Data.Linq.Table<partner_agreement> partner_agreements
		{
			get
			{
				return this.GetTable<partner_agreement>();
			}
		}
		
		public System.Data.Linq.Table<partner_agreement_double_signing> partner_agreement_double_signings
		{
			get
			{
				return this.GetTable<partner_agreement_double_signing>();
			}
		}
		
		public System.Data.Linq.Table<partner_agreement_ebxml> partner_agreement_ebxmls
		{
			get
			{
				return this.GetTable<partner_agreement_ebxml>();
			}
		}
		
		public System.Data.Linq.Table<partner_agreement_msg_override> partner_agreement_msg_overrides
		{
			get
			{
				return this.GetTable<partner_agreement_msg_override>();
			}
		}
		
		public System.Data.Linq.Table<partner_agreement_symcrypt> partner_agreement_symcrypts
		{
			get
			{
				return this.GetTable<partner_agreement_symcrypt>();
			}
		}
		
		public System.Data.Linq.Table<partner_agreement_symcrypt_de> partner_agreement_symcrypt_des
		{
			get
			{
				return this.GetTable<partner_agreement_symcrypt_de>();
			}
		}
		
		public System.Data.Linq.Table<postbox> postboxes
		{
			get
			{
				return this.GetTable<postbox>();
			}
		}
		
		/// <summary>
		/// Count, Any and similar aggregate operators on a table run as SQL on the server, whereas
		/// calling ToList first pulls every row into memory.
		/// </summary>
		public System.Data.Linq.Table<routing> routings
		{
			get
			{
				return this.GetTable<routing>();
			}
		}
		
		public System.Data.Linq.Table<routing_endpoint> routing_endpoints
		{
			get
			{
				return this.GetTable<routing_endpoint>();
			}
		}
		
		public System.Data.Linq.Table<routing_endpoint_integration> routing_endpoint_integrations
		{
			get
			{
				return this.GetTable<routing_endpoint_integration>();
			}
		}
		
		public System.Data.Linq.Table<routing_endpoint_partner> routing_endpoint_partners
		{
			get
			{
				return this.GetTable<routing_endpoint_partner>();
			}
		}
		
		public System.Data.Linq.Table<routing_master> routing_masters
		{
			get
			{
				return this.GetTable<routing_master>();
			}
		}
		
		public System.Data.Linq.Table<routing_node> routing_nodes
		{
			get
			{
				return this.GetTable<routing_node>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_apprec_originalmessage> routing_node_apprec_originalmessages
		{
			get
			{
				return this.GetTable<routing_node_apprec_originalmessage>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_apprec_originalmessage_entry> routing_node_apprec_originalmessage_entries
		{
			get
			{
				return this.GetTable<routing_node_apprec_originalmessage_entry>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_cpa> routing_node_cpas
		{
			get
			{
				return this.GetTable<routing_node_cpa>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_default> routing_node_defaults
		{
			get
			{
				return this.GetTable<routing_node_default>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_messagetype> routing_node_messagetypes
		{
			get
			{
				return this.GetTable<routing_node_messagetype>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_messagetype_entry> routing_node_messagetype_entries
		{
			get
			{
				return this.GetTable<routing_node_messagetype_entry>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_partner> routing_node_partners
		{
			get
			{
				return this.GetTable<routing_node_partner>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_partner_entry> routing_node_partner_entries
		{
			get
			{
				return this.GetTable<routing_node_partner_entry>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_postbox> routing_node_postboxes
		{
			get
			{
				return this.GetTable<routing_node_postbox>();
			}
		}
		
		public System.Data.Linq.Table<routing_node_sender> routing_node_senders
		{
			get
			{
				return this.GetTable<routing_node_sender>();
			}
		}
		
		public System.Data.Linq.Table<schedule> schedules
		{
			get
			{
				return this.GetTable<schedule>();
			}
		}
		
		public System.Data.Linq.Table<scheduled_certificate_change> scheduled_certificate_changes
		{
			get
			{
				return this.GetTable<scheduled_certificate_change>();
			}
		}
		
		/// <summary>
		/// When ObjectTrackingEnabled is set to false before the first query, rows read are not
		/// tracked. This saves memory for read-only use, but makes SubmitChanges throw.
		/// </summary>
		public System.Data.Linq.Table<service> services
		{
			get
			{
				return this.GetTable<service>();
			}
		}
		
		public System.Data.Linq.Table<service_config> service_configs
		{
			get
			{
				return this.GetTable<service_config>();
			}
		}
		
		public System.Data.Linq.Table<service_info> service_infos
		{
			get
			{
				return this.GetTable<service_info>();
			}
		}
		
		/// <summary>
		/// Refresh reloads a tracked row from the database, which is needed when another process
		/// may have changed the row after this context first read it.
		/// </summary>
		public System.Data.Linq.Table<service_lock> service_locks
		{
			get
			{
				return this.GetTable<service_lock>();
			}
		}
		
		/// <summary>
		/// Because the context caches tracked rows, a long-lived instance keeps returning the
		/// values it first read; a fresh context picks up rows changed elsewhere.
		/// </summary>
		public System.Data.Linq.Table<setting> settings
		{
			get
			{
				return this.GetTable<setting>();
			}
		}
		
		public System.Data.Linq.Table<setting_module> setting_modules
		{
			get
			{
				return this.GetTable<setting_module>();
			}
		}
		
		public System.Data.Linq.Table<template_ebxml_cpp> template_ebxml_cpps
		{
			get
			{
				return this.GetTable<template_ebxml_cpp>();
			}
		}
		
		/// <summary>
		/// Disposing the context ends its tracking. Entities read earlier stay usable as plain
		/// objects, but can no longer lazily load related rows.
		/// </summary>
		public System.Data.Linq.Table<user> users
		{
			get
			{
				return this.GetTable<user>();
			}
		}
		
		public System.Data.Linq.Table<user_has_integration> user_has_integrations
		{
			get
			{
				return this.GetTable<user_has_integration>();
			}
		}
	}
}
