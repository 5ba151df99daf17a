-- The Link database, version 1.0.68: every table of linqUniqueLinkDataContext as its entity classes map it,
-- with their keys and the foreign keys of their associations (ON DELETE CASCADE where the mapping says so).
CREATE TABLE [dbo].[Notification_store] (
    [Notification_store_id] INT IDENTITY(1,1) NOT NULL,
    [Notification_category] NVARCHAR(255) NOT NULL,
    [Notified] DATETIME NULL,
    [Unit_Id] INT NOT NULL,
    [Provider] NVARCHAR(45) NOT NULL,
    [Rule_Id] INT NULL,
    CONSTRAINT [PK_Notification_store] PRIMARY KEY ([Notification_store_id])
)
GO
CREATE TABLE [dbo].[access_log] (
    [access_log_id] INT IDENTITY(1,1) NOT NULL,
    [date_accessed] DATETIME NOT NULL,
    [message_master_id] INT NOT NULL,
    [windows_username] NVARCHAR(255) NOT NULL,
    [given_reason] NVARCHAR(MAX) NULL,
    [link_username] NVARCHAR(255) NULL,
    CONSTRAINT [PK_access_log] PRIMARY KEY ([access_log_id])
)
GO
CREATE TABLE [dbo].[adapter] (
    [adapter_id] INT IDENTITY(1,1) NOT NULL,
    [adapter_type] TINYINT NOT NULL,
    CONSTRAINT [PK_adapter] PRIMARY KEY ([adapter_id])
)
GO
CREATE TABLE [dbo].[adapter_external_client] (
    [adapter_external_client_id] INT IDENTITY(1,1) NOT NULL,
    [adapter_id] INT NOT NULL,
    [username] NVARCHAR(255) NULL,
    [password] NVARCHAR(255) NULL,
    CONSTRAINT [PK_adapter_external_client] PRIMARY KEY ([adapter_external_client_id])
)
GO
CREATE TABLE [dbo].[adapter_hdd] (
    [adapter_hdd_id] INT IDENTITY(1,1) NOT NULL,
    [adapter_id] INT NOT NULL,
    [directory] NVARCHAR(1024) NULL,
    [is_override_message_type] BIT NOT NULL,
    [override_message_type] NVARCHAR(255) NULL,
    [is_store_on_disk] BIT NOT NULL,
    [store_on_disk_directory] NVARCHAR(1024) NULL,
    CONSTRAINT [PK_adapter_hdd] PRIMARY KEY ([adapter_hdd_id])
)
GO
CREATE TABLE [dbo].[adapter_noark] (
    [adapter_noark_id] INT IDENTITY(1,1) NOT NULL,
    [adapter_id] INT NOT NULL,
    [server] NVARCHAR(255) NULL,
    [port] INT NOT NULL,
    [path] NVARCHAR(255) NULL,
    CONSTRAINT [PK_adapter_noark] PRIMARY KEY ([adapter_noark_id])
)
GO
CREATE TABLE [dbo].[adapter_pop3] (
    [adapter_pop3_id] INT IDENTITY(1,1) NOT NULL,
    [adapter_id] INT NOT NULL,
    [server] NVARCHAR(255) NULL,
    [port] INT NOT NULL,
    [username] NVARCHAR(255) NULL,
    [password] NVARCHAR(255) NULL,
    CONSTRAINT [PK_adapter_pop3] PRIMARY KEY ([adapter_pop3_id])
)
GO
CREATE TABLE [dbo].[adapter_smtp] (
    [adapter_smtp_id] INT IDENTITY(1,1) NOT NULL,
    [adapter_id] INT NOT NULL,
    [server] NVARCHAR(255) NULL,
    [port] INT NOT NULL,
    [username] NVARCHAR(255) NULL,
    [password] NVARCHAR(255) NULL,
    [enable_ssl] BIT NOT NULL,
    CONSTRAINT [PK_adapter_smtp] PRIMARY KEY ([adapter_smtp_id])
)
GO
CREATE TABLE [dbo].[adapter_xml] (
    [adapter_xml_id] INT IDENTITY(1,1) NOT NULL,
    [adapter_id] INT NOT NULL,
    [xmldocument] NVARCHAR(MAX) NOT NULL,
    CONSTRAINT [PK_adapter_xml] PRIMARY KEY ([adapter_xml_id])
)
GO
CREATE TABLE [dbo].[ca] (
    [ca_id] INT IDENTITY(1,1) NOT NULL,
    [ca_cn] NVARCHAR(255) NOT NULL,
    [ca_cert] NVARCHAR(MAX) NOT NULL,
    [ca_cache_ttl_minutes] INT NOT NULL,
    CONSTRAINT [PK_ca] PRIMARY KEY ([ca_id])
)
GO
CREATE TABLE [dbo].[integration] (
    [integration_id] INT IDENTITY(1,1) NOT NULL,
    [org_id] INT NOT NULL,
    [schedule_id] INT NOT NULL,
    [routing_id] INT NULL,
    [in_adapter] INT NULL,
    [out_adapter] INT NULL,
    [name] NVARCHAR(255) NOT NULL,
    [email_address_override] BIT NOT NULL,
    [email_address] NVARCHAR(255) NULL,
    [email_subject_override] BIT NOT NULL,
    [email_subject] NVARCHAR(255) NULL,
    [enable_incoming_attachment] BIT NOT NULL,
    [auto_username] NVARCHAR(255) NULL,
    [auto_password] NVARCHAR(255) NULL,
    [accept_invalid_ssn] BIT NULL,
    [create_partner_byOutgoing] BIT NULL,
    CONSTRAINT [PK_integration] PRIMARY KEY ([integration_id])
)
GO
CREATE TABLE [dbo].[integration_attachment_setting] (
    [integration_attachment_setting_id] INT IDENTITY(1,1) NOT NULL,
    [integration_id] INT NOT NULL,
    [attachment_setting_xml] NVARCHAR(MAX) NOT NULL,
    CONSTRAINT [PK_integration_attachment_setting] PRIMARY KEY ([integration_attachment_setting_id])
)
GO
CREATE TABLE [dbo].[integration_ident] (
    [integration_ident_id] INT IDENTITY(1,1) NOT NULL,
    [integration_id] INT NOT NULL,
    [type_id] NVARCHAR(255) NOT NULL,
    [ident] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_integration_ident] PRIMARY KEY ([integration_ident_id])
)
GO
CREATE TABLE [dbo].[integration_sms] (
    [integration_sms_id] INT IDENTITY(1,1) NOT NULL,
    [integration_id] INT NOT NULL,
    [sms_provider_type] TINYINT NOT NULL,
    [enable_sms] BIT NOT NULL,
    CONSTRAINT [PK_integration_sms] PRIMARY KEY ([integration_sms_id])
)
GO
CREATE TABLE [dbo].[integration_sms_airtouch] (
    [integration_sms_airtouch_id] INT IDENTITY(1,1) NOT NULL,
    [integration_sms_id] INT NOT NULL,
    [primary_gateway] NVARCHAR(255) NOT NULL,
    [username] NVARCHAR(255) NOT NULL,
    [password] NVARCHAR(255) NOT NULL,
    [receipt_request_receipt] BIT NOT NULL,
    [receipt_port] INT NOT NULL,
    [timeout_seconds] INT NOT NULL,
    [proxy_use_proxy] BIT NOT NULL,
    [proxy_host] NVARCHAR(255) NULL,
    [proxy_port] INT NULL,
    [proxy_username] NVARCHAR(255) NULL,
    [proxy_password] NVARCHAR(255) NULL,
    CONSTRAINT [PK_integration_sms_airtouch] PRIMARY KEY ([integration_sms_airtouch_id])
)
GO
CREATE TABLE [dbo].[integration_sms_psw] (
    [integration_sms_psw_id] INT IDENTITY(1,1) NOT NULL,
    [integration_sms_id] INT NOT NULL,
    [primary_gateway] NVARCHAR(255) NULL,
    [secondary_gateway] NVARCHAR(255) NULL,
    [username] NVARCHAR(255) NULL,
    [password] NVARCHAR(255) NULL,
    [receipt_request_receipt] BIT NOT NULL,
    [receipt_port] INT NOT NULL,
    [timeout_seconds] INT NOT NULL,
    [proxy_use_proxy] BIT NOT NULL,
    [proxy_host] NVARCHAR(255) NULL,
    [proxy_port] INT NULL,
    [proxy_username] NVARCHAR(255) NULL,
    [proxy_password] NVARCHAR(255) NULL,
    CONSTRAINT [PK_integration_sms_psw] PRIMARY KEY ([integration_sms_psw_id])
)
GO
CREATE TABLE [dbo].[integration_sms_smslink] (
    [integration_sms_smslink_id] INT IDENTITY(1,1) NOT NULL,
    [integration_sms_id] INT NOT NULL,
    [host] NVARCHAR(255) NULL,
    [port] INT NOT NULL,
    [username] NVARCHAR(255) NULL,
    [password] NVARCHAR(255) NULL,
    [timeout_seconds] INT NOT NULL,
    [proxy_use_proxy] BIT NOT NULL,
    [proxy_host] NVARCHAR(255) NULL,
    [proxy_port] INT NULL,
    [proxy_username] NVARCHAR(255) NULL,
    [proxy_password] NVARCHAR(255) NULL,
    CONSTRAINT [PK_integration_sms_smslink] PRIMARY KEY ([integration_sms_smslink_id])
)
GO
CREATE TABLE [dbo].[log_service_startup] (
    [log_service_startup_id] INT IDENTITY(1,1) NOT NULL,
    [date_created] DATETIME NOT NULL,
    [action_type] INT NOT NULL,
    [action_description] NVARCHAR(255) NULL,
    CONSTRAINT [PK_log_service_startup] PRIMARY KEY ([log_service_startup_id])
)
GO
CREATE TABLE [dbo].[message] (
    [message_id] INT IDENTITY(1,1) NOT NULL,
    [message_master_id] INT NOT NULL,
    [parent_message_id] INT NULL,
    [first_process_stage] TINYINT NOT NULL,
    [next_process_stage] TINYINT NOT NULL,
    [created_time] DATETIME NOT NULL,
    [last_modified] DATETIME NOT NULL,
    [date_next_process_stage_changed] DATETIME NOT NULL,
    [date_processing_paused_until] DATETIME NULL,
    [date_sent] DATETIME NULL,
    [is_attention_needed] BIT NOT NULL,
    [is_deleted] BIT NOT NULL,
    [is_error_occured] BIT NOT NULL,
    [is_incoming_message] BIT NOT NULL,
    [is_outgoing_message] BIT NOT NULL,
    [cache_status] TINYINT NOT NULL,
    [cache_to] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message] PRIMARY KEY ([message_id])
)
GO
CREATE TABLE [dbo].[message_has_message_store] (
    [message_has_message_store_id] INT IDENTITY(1,1) NOT NULL,
    [message_id] INT NOT NULL,
    [message_store_id] INT NOT NULL,
    [message_stage] TINYINT NOT NULL,
    [is_locked] BIT NOT NULL,
    [is_deleted] BIT NOT NULL,
    CONSTRAINT [PK_message_has_message_store] PRIMARY KEY ([message_has_message_store_id])
)
GO
CREATE TABLE [dbo].[message_info] (
    [message_info_id] INT IDENTITY(1,1) NOT NULL,
    [message_id] INT NOT NULL,
    [message_info_type] INT NOT NULL,
    [created_time] DATETIME NOT NULL,
    [last_modified] DATETIME NOT NULL,
    [is_locked] BIT NOT NULL,
    [is_deleted] BIT NOT NULL,
    [is_deleted_time] DATETIME NULL,
    CONSTRAINT [PK_message_info] PRIMARY KEY ([message_info_id])
)
GO
CREATE TABLE [dbo].[message_info_adapter] (
    [message_info_adapter_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [input_type] TINYINT NOT NULL,
    [input_id] INT NOT NULL,
    [input_name] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_info_adapter] PRIMARY KEY ([message_info_adapter_id])
)
GO
CREATE TABLE [dbo].[message_info_adapter_metadata] (
    [message_info_adapter_metadata_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_adapter_id] INT NOT NULL,
    [sender_name] NVARCHAR(255) NULL,
    [receiver_name] NVARCHAR(255) NULL,
    [message_type] NVARCHAR(255) NULL,
    [conversation_id] NVARCHAR(255) NULL,
    [receipt_for_message_id] INT NULL,
    [ebxml_process] NVARCHAR(255) NULL,
    [ebxml_service] NVARCHAR(255) NULL,
    [ebxml_action] NVARCHAR(255) NULL,
    [ebxml_role_sender] NVARCHAR(255) NULL,
    [ebxml_role_receiver] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message_info_adapter_metadata] PRIMARY KEY ([message_info_adapter_metadata_id])
)
GO
CREATE TABLE [dbo].[message_info_adapter_metadata_ident] (
    [message_info_adapter_metadata_ident_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_adapter_metadata_id] INT NOT NULL,
    [type_id] NVARCHAR(255) NOT NULL,
    [ident] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_info_adapter_metadata_ident] PRIMARY KEY ([message_info_adapter_metadata_ident_id])
)
GO
CREATE TABLE [dbo].[message_info_attachment] (
    [message_info_attachment_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [message_attachment_status] TINYINT NOT NULL,
    [attachment_setting_xml] NVARCHAR(MAX) NOT NULL,
    CONSTRAINT [PK_message_info_attachment] PRIMARY KEY ([message_info_attachment_id])
)
GO
CREATE TABLE [dbo].[message_info_attachment_data] (
    [message_info_attachment_data_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_attachment_id] INT NOT NULL,
    [data_key] NVARCHAR(255) NOT NULL,
    [data_value] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_info_attachment_data] PRIMARY KEY ([message_info_attachment_data_id])
)
GO
CREATE TABLE [dbo].[message_info_ebxml] (
    [message_info_ebxml_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [is_signed] BIT NOT NULL,
    [is_encrypted] BIT NOT NULL,
    [is_duplicate_elimination] BIT NOT NULL,
    [is_request_acknowledgement] BIT NOT NULL,
    [is_request_signed_acknowledgement] BIT NOT NULL,
    [max_number_retries] INT NOT NULL,
    [retry_wait_time_seconds] INT NOT NULL,
    CONSTRAINT [PK_message_info_ebxml] PRIMARY KEY ([message_info_ebxml_id])
)
GO
CREATE TABLE [dbo].[message_info_envelope] (
    [message_info_envelope_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    CONSTRAINT [PK_message_info_envelope] PRIMARY KEY ([message_info_envelope_id])
)
GO
CREATE TABLE [dbo].[message_info_integration] (
    [message_info_integration_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [integration_id] INT NOT NULL,
    [integration_name] NVARCHAR(255) NOT NULL,
    [email_address_override] BIT NOT NULL,
    [email_address] NVARCHAR(255) NULL,
    [email_subject_override] BIT NOT NULL,
    [email_subject] NVARCHAR(255) NULL,
    [accept_invalid_ssn] BIT NULL,
    CONSTRAINT [PK_message_info_integration] PRIMARY KEY ([message_info_integration_id])
)
GO
CREATE TABLE [dbo].[message_info_integration_ident] (
    [message_info_integration_ident_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_integration_id] INT NOT NULL,
    [type_id] NVARCHAR(255) NOT NULL,
    [ident] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_info_integration_ident] PRIMARY KEY ([message_info_integration_ident_id])
)
GO
CREATE TABLE [dbo].[message_info_link] (
    [message_info_link_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [link_type] TINYINT NOT NULL,
    [message_id] INT NULL,
    [message_part_number] INT NULL,
    CONSTRAINT [PK_message_info_link] PRIMARY KEY ([message_info_link_id])
)
GO
CREATE TABLE [dbo].[message_info_message_detail] (
    [message_info_message_detail_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [message_type] NVARCHAR(255) NULL,
    [payload_message_id] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message_info_message_detail] PRIMARY KEY ([message_info_message_detail_id])
)
GO
CREATE TABLE [dbo].[message_info_metadata] (
    [message_info_metadata_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [message_info_type] INT NOT NULL,
    [metadata_key] NVARCHAR(500) NOT NULL,
    [metadata_data_type] INT NOT NULL,
    [metadata_data_base64] NVARCHAR(MAX) NOT NULL,
    CONSTRAINT [PK_message_info_metadata] PRIMARY KEY ([message_info_metadata_id])
)
GO
CREATE TABLE [dbo].[message_info_org] (
    [message_info_org_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [org_id] INT NOT NULL,
    [name] NVARCHAR(255) NOT NULL,
    [email_address] NVARCHAR(255) NULL,
    [certificate] NVARCHAR(MAX) NULL,
    [certificate_signing] NVARCHAR(MAX) NULL,
    [private_key] NVARCHAR(MAX) NULL,
    [private_key_signing] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_message_info_org] PRIMARY KEY ([message_info_org_id])
)
GO
CREATE TABLE [dbo].[message_info_org_ident] (
    [message_info_org_ident_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_org_id] INT NOT NULL,
    [type_id] NVARCHAR(255) NOT NULL,
    [ident] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_info_org_ident] PRIMARY KEY ([message_info_org_ident_id])
)
GO
CREATE TABLE [dbo].[message_info_outbox] (
    [message_info_outbox_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [integration_id] INT NOT NULL,
    [partner_id] INT NOT NULL,
    [is_downloaded] BIT NOT NULL,
    [is_downloaded_time] DATETIME NULL,
    CONSTRAINT [PK_message_info_outbox] PRIMARY KEY ([message_info_outbox_id])
)
GO
CREATE TABLE [dbo].[message_info_partner] (
    [message_info_partner_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [partner_id] INT NOT NULL,
    [partner_name] NVARCHAR(255) NULL,
    [partner_email_address] NVARCHAR(255) NULL,
    [certificate] NVARCHAR(MAX) NULL,
    [certificate_signing] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_message_info_partner] PRIMARY KEY ([message_info_partner_id])
)
GO
CREATE TABLE [dbo].[message_info_partner_ident] (
    [message_info_partner_ident_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_partner_id] INT NOT NULL,
    [type_id] NVARCHAR(255) NOT NULL,
    [ident] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_info_partner_ident] PRIMARY KEY ([message_info_partner_ident_id])
)
GO
CREATE TABLE [dbo].[message_info_receipt] (
    [message_info_receipt_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [is_receipt_required] BIT NULL,
    [receipt_type] TINYINT NOT NULL,
    [receipt_context] TINYINT NOT NULL,
    [receipt_status] TINYINT NOT NULL,
    [receipt_message_id] INT NULL,
    [receipt_for_message_id] INT NOT NULL,
    [receipt_description] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_message_info_receipt] PRIMARY KEY ([message_info_receipt_id])
)
GO
CREATE TABLE [dbo].[message_info_sms_psw] (
    [message_info_sms_psw_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [sender] NVARCHAR(255) NOT NULL,
    [receiver] NVARCHAR(255) NOT NULL,
    [message] NVARCHAR(MAX) NOT NULL,
    [sent_time] DATETIME NOT NULL,
    [status] TINYINT NOT NULL,
    [status_text] NVARCHAR(255) NULL,
    [status_time] DATETIME NULL,
    [receipt_request_receipt] BIT NOT NULL,
    [reference] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_info_sms_psw] PRIMARY KEY ([message_info_sms_psw_id])
)
GO
CREATE TABLE [dbo].[message_info_smslink] (
    [message_info_smslink_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [receiver] NVARCHAR(20) NOT NULL,
    [message] NVARCHAR(MAX) NOT NULL,
    [send_time] DATETIME NULL,
    [message_header_remote_id] NVARCHAR(255) NOT NULL,
    [message_data_remote_id] NVARCHAR(255) NOT NULL,
    [receiver_tax_class] INT NOT NULL,
    [sender_price] FLOAT NOT NULL,
    [sms_daemon_id] INT NOT NULL,
    [sms_outgoing_id] INT NOT NULL,
    [smslink_user_id] INT NOT NULL,
    [status] TINYINT NOT NULL,
    [status_time] DATETIME NULL,
    CONSTRAINT [PK_message_info_smslink] PRIMARY KEY ([message_info_smslink_id])
)
GO
CREATE TABLE [dbo].[message_info_transport] (
    [message_info_transport_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [max_number_retries] INT NOT NULL,
    [counter_retries] INT NOT NULL,
    [retry_wait_time_seconds] INT NOT NULL,
    [receipt_type] TINYINT NOT NULL,
    [is_transport_done] BIT NOT NULL,
    [date_last_resent] DATETIME NULL,
    [date_processing_paused_until] DATETIME NULL,
    CONSTRAINT [PK_message_info_transport] PRIMARY KEY ([message_info_transport_id])
)
GO
CREATE TABLE [dbo].[message_log] (
    [message_log_id] INT IDENTITY(1,1) NOT NULL,
    [message_process_id] INT NOT NULL,
    [created_time] DATETIME NOT NULL,
    [log_text] NVARCHAR(MAX) NULL,
    [is_error_entry] BIT NOT NULL,
    CONSTRAINT [PK_message_log] PRIMARY KEY ([message_log_id])
)
GO
CREATE TABLE [dbo].[message_log_adapter] (
    [message_log_adapter_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_adapter_id] INT NOT NULL,
    [original_adapter_id] INT NOT NULL,
    [protocol_type] TINYINT NOT NULL,
    CONSTRAINT [PK_message_log_adapter] PRIMARY KEY ([message_log_adapter_id])
)
GO
CREATE TABLE [dbo].[message_log_adapter_external_client] (
    [message_log_adapter_external_client_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_adapter_id] INT NOT NULL,
    [username] NVARCHAR(255) NULL,
    [password] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message_log_adapter_external_client] PRIMARY KEY ([message_log_adapter_external_client_id])
)
GO
CREATE TABLE [dbo].[message_log_adapter_hdd] (
    [message_log_adapter_hdd_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_adapter_id] INT NOT NULL,
    [directory] NVARCHAR(1024) NULL,
    [is_override_message_type] BIT NOT NULL,
    [override_message_type] NVARCHAR(255) NULL,
    [file_fname] NVARCHAR(1024) NULL,
    [file_created_time] DATETIME NULL,
    CONSTRAINT [PK_message_log_adapter_hdd] PRIMARY KEY ([message_log_adapter_hdd_id])
)
GO
CREATE TABLE [dbo].[message_log_adapter_noark] (
    [message_log_adapter_noark_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_adapter_id] INT NOT NULL,
    [url] NVARCHAR(1024) NULL,
    [port] INT NOT NULL,
    CONSTRAINT [PK_message_log_adapter_noark] PRIMARY KEY ([message_log_adapter_noark_id])
)
GO
CREATE TABLE [dbo].[message_log_adapter_pop3] (
    [message_log_adapter_pop3_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_adapter_id] INT NOT NULL,
    [server] NVARCHAR(255) NULL,
    [port] INT NOT NULL,
    [username] NVARCHAR(255) NULL,
    [password] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message_log_adapter_pop3] PRIMARY KEY ([message_log_adapter_pop3_id])
)
GO
CREATE TABLE [dbo].[message_log_adapter_smtp] (
    [message_log_adapter_smtp_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_adapter_id] INT NOT NULL,
    [server] NVARCHAR(255) NULL,
    [port] INT NOT NULL,
    [username] NVARCHAR(255) NULL,
    [password] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message_log_adapter_smtp] PRIMARY KEY ([message_log_adapter_smtp_id])
)
GO
CREATE TABLE [dbo].[message_log_adapter_xml] (
    [message_log_adapter_xml_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_adapter_id] INT NOT NULL,
    [xmldocument] NVARCHAR(MAX) NOT NULL,
    CONSTRAINT [PK_message_log_adapter_xml] PRIMARY KEY ([message_log_adapter_xml_id])
)
GO
CREATE TABLE [dbo].[message_log_envelope] (
    [message_log_envelope_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_envelope_id] INT NOT NULL,
    [envelope_type] TINYINT NOT NULL,
    CONSTRAINT [PK_message_log_envelope] PRIMARY KEY ([message_log_envelope_id])
)
GO
CREATE TABLE [dbo].[message_log_envelope_ebxml] (
    [message_log_envelope_ebxml_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_envelope_id] INT NOT NULL,
    [cpa_id] NVARCHAR(255) NULL,
    [service] NVARCHAR(255) NULL,
    [service_type] NVARCHAR(255) NULL,
    [action] NVARCHAR(255) NULL,
    [ebxml_message_id] NVARCHAR(255) NULL,
    [ebxml_conversation_id] NVARCHAR(255) NULL,
    [ref_to_ebxml_message_id] NVARCHAR(255) NULL,
    [raw] NVARCHAR(MAX) NULL,
    [enable_duplicate_elimination] BIT NOT NULL,
    [request_acknowledgement] BIT NOT NULL,
    [request_signed_acknowledgement] BIT NOT NULL,
    [has_payload] BIT NOT NULL,
    [has_acknowledgment] BIT NOT NULL,
    [is_error] BIT NOT NULL,
    [is_soap_fault] BIT NOT NULL,
    [is_signed] BIT NOT NULL,
    CONSTRAINT [PK_message_log_envelope_ebxml] PRIMARY KEY ([message_log_envelope_ebxml_id])
)
GO
CREATE TABLE [dbo].[message_log_envelope_ebxml_ident] (
    [message_log_envelope_incoming_ident_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_envelope_ebxml_id] INT NOT NULL,
    [ebxml_ident_type] TINYINT NOT NULL,
    [type_id] NVARCHAR(255) NOT NULL,
    [ident] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_log_envelope_ebxml_ident] PRIMARY KEY ([message_log_envelope_incoming_ident_id])
)
GO
CREATE TABLE [dbo].[message_log_envelope_ebxml_incoming] (
    [message_log_envelope_ebxml_incoming_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_envelope_ebxml_id] INT NOT NULL,
    [their_sender_role] NVARCHAR(255) NULL,
    [our_receiver_role] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message_log_envelope_ebxml_incoming] PRIMARY KEY ([message_log_envelope_ebxml_incoming_id])
)
GO
CREATE TABLE [dbo].[message_log_envelope_ebxml_outgoing] (
    [message_log_envelope_ebxml_outgoing_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_envelope_ebxml_id] INT NOT NULL,
    [our_sender_role] NVARCHAR(255) NULL,
    [their_receiver_role] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message_log_envelope_ebxml_outgoing] PRIMARY KEY ([message_log_envelope_ebxml_outgoing_id])
)
GO
CREATE TABLE [dbo].[message_log_envelope_edistor] (
    [message_log_envelope_edistor_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_envelope_id] INT NOT NULL,
    [edistor_id] NVARCHAR(255) NULL,
    [address] NVARCHAR(255) NULL,
    [description] NVARCHAR(255) NULL,
    [filename] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message_log_envelope_edistor] PRIMARY KEY ([message_log_envelope_edistor_id])
)
GO
CREATE TABLE [dbo].[message_log_envelope_mime] (
    [message_log_envelope_mime_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_envelope_id] INT NOT NULL,
    [subject] NVARCHAR(255) NULL,
    [from_txt] NVARCHAR(255) NULL,
    [raw] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_message_log_envelope_mime] PRIMARY KEY ([message_log_envelope_mime_id])
)
GO
CREATE TABLE [dbo].[message_log_envelope_mime_attachment] (
    [message_log_envelope_mime_attachment_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_envelope_mime_id] INT NOT NULL,
    [part_number] INT NOT NULL,
    [content_id] NVARCHAR(255) NULL,
    [content_type] NVARCHAR(255) NULL,
    [raw] NVARCHAR(MAX) NULL,
    CONSTRAINT [PK_message_log_envelope_mime_attachment] PRIMARY KEY ([message_log_envelope_mime_attachment_id])
)
GO
CREATE TABLE [dbo].[message_log_envelope_mime_recipient] (
    [message_log_envelope_mime_recipient_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_envelope_mime_id] INT NOT NULL,
    [receipient] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_log_envelope_mime_recipient] PRIMARY KEY ([message_log_envelope_mime_recipient_id])
)
GO
CREATE TABLE [dbo].[message_log_partner_agreement] (
    [message_log_partner_agreement_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_partner_id] INT NOT NULL,
    [partner_agreement_id] INT NOT NULL,
    [agreement_type] TINYINT NOT NULL,
    CONSTRAINT [PK_message_log_partner_agreement] PRIMARY KEY ([message_log_partner_agreement_id])
)
GO
CREATE TABLE [dbo].[message_log_partner_agreement_double_signing] (
    [message_log_partner_agreement_double_signing_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_partner_agreement_id] INT NOT NULL,
    [message_type] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_log_partner_agreement_double_signing] PRIMARY KEY ([message_log_partner_agreement_double_signing_id])
)
GO
CREATE TABLE [dbo].[message_log_partner_agreement_ebxml] (
    [message_log_partner_agreement_ebxml_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_partner_agreement_id] INT NOT NULL,
    [cpa_id] NVARCHAR(255) NULL,
    CONSTRAINT [PK_message_log_partner_agreement_ebxml] PRIMARY KEY ([message_log_partner_agreement_ebxml_id])
)
GO
CREATE TABLE [dbo].[message_log_partner_agreement_msg] (
    [message_log_partner_agreement_msg_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_partner_agreement_id] INT NOT NULL,
    [outserver_id] INT NOT NULL,
    [message_type] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_message_log_partner_agreement_msg] PRIMARY KEY ([message_log_partner_agreement_msg_id])
)
GO
CREATE TABLE [dbo].[message_log_partner_agreement_symcrypt] (
    [message_log_partner_agreement_symcrypt_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_partner_agreement_id] INT NOT NULL,
    [algorithm] TINYINT NOT NULL,
    [key] NVARCHAR(MAX) NULL,
    [do_key_hash] BIT NOT NULL,
    [key_hash_algorithm] TINYINT NOT NULL,
    CONSTRAINT [PK_message_log_partner_agreement_symcrypt] PRIMARY KEY ([message_log_partner_agreement_symcrypt_id])
)
GO
CREATE TABLE [dbo].[message_log_partner_agreement_symcrypt_de] (
    [message_log_partner_agreement_symcrypt_de_id] INT IDENTITY(1,1) NOT NULL,
    [message_log_partner_agreement_symcrypt_id] INT NOT NULL,
    [iv] VARBINARY(MAX) NULL,
    [cipher_mode] TINYINT NOT NULL,
    [padding_algorithm] TINYINT NOT NULL,
    CONSTRAINT [PK_message_log_partner_agreement_symcrypt_de] PRIMARY KEY ([message_log_partner_agreement_symcrypt_de_id])
)
GO
CREATE TABLE [dbo].[message_master] (
    [message_master_id] INT IDENTITY(1,1) NOT NULL,
    [cache_box] TINYINT NOT NULL,
    [cache_status] TINYINT NOT NULL,
    [cache_from] NVARCHAR(255) NULL,
    [cache_to] NVARCHAR(255) NULL,
    [cache_message_type] NVARCHAR(255) NULL,
    [cache_payload_message_id] NVARCHAR(255) NULL,
    [cache_ebxml_conversation_id] NVARCHAR(255) NULL,
    [cache_integration_id] INT NULL,
    [cache_leaf_count] INT NOT NULL,
    [cache_attachment_count] INT NOT NULL,
    [is_duplicate_of_message_id] INT NULL,
    [is_hidden] BIT NOT NULL,
    [is_transport_message] BIT NOT NULL,
    [created_time] DATETIME NOT NULL,
    [last_modified] DATETIME NOT NULL,
    [is_deleted] BIT NOT NULL,
    [is_deleted_time] DATETIME NULL,
    CONSTRAINT [PK_message_master] PRIMARY KEY ([message_master_id])
)
GO
CREATE TABLE [dbo].[message_process] (
    [message_process_id] INT IDENTITY(1,1) NOT NULL,
    [message_info_id] INT NOT NULL,
    [process_stage] TINYINT NOT NULL,
    [process_status] TINYINT NOT NULL,
    CONSTRAINT [PK_message_process] PRIMARY KEY ([message_process_id])
)
GO
CREATE TABLE [dbo].[message_store] (
    [message_store_id] INT IDENTITY(1,1) NOT NULL,
    [message_master_id] INT NOT NULL,
    [counter_parts] INT NOT NULL,
    [counter_size] INT NULL,
    [sum_md5] NVARCHAR(30) NULL,
    [created_time] DATETIME NOT NULL,
    CONSTRAINT [PK_message_store] PRIMARY KEY ([message_store_id])
)
GO
CREATE TABLE [dbo].[message_store_data] (
    [message_data_id] INT IDENTITY(1,1) NOT NULL,
    [message_part_id] INT NOT NULL,
    [data_part_number] INT NOT NULL,
    [data_base64_deprecated] NVARCHAR(MAX) NULL,
    [data_binary] VARBINARY(MAX) NULL,
    CONSTRAINT [PK_message_store_data] PRIMARY KEY ([message_data_id])
)
GO
CREATE TABLE [dbo].[message_store_part] (
    [message_part_id] INT IDENTITY(1,1) NOT NULL,
    [message_store_id] INT NOT NULL,
    [message_part_number] INT NOT NULL,
    [message_part_size] BIGINT NOT NULL,
    [sum_md5] NVARCHAR(30) NULL,
    [message_type] NVARCHAR(255) NULL,
    [disk_store_filename] NVARCHAR(1024) NULL,
    CONSTRAINT [PK_message_store_part] PRIMARY KEY ([message_part_id])
)
GO
CREATE TABLE [dbo].[notification_rules] (
    [rule_id] INT IDENTITY(1,1) NOT NULL,
    [rule_type] NVARCHAR(255) NOT NULL,
    [rule_version] INT NOT NULL,
    [rule_settings_xml] NVARCHAR(4000) NULL,
    [rule_name] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_notification_rules] PRIMARY KEY ([rule_id])
)
GO
CREATE TABLE [dbo].[org] (
    [org_id] INT IDENTITY(1,1) NOT NULL,
    [org_name] NVARCHAR(255) NOT NULL,
    [email_address] NVARCHAR(255) NULL,
    [certificate] NVARCHAR(MAX) NULL,
    [certificate_signing] NVARCHAR(MAX) NULL,
    [private_key] NVARCHAR(MAX) NULL,
    [private_key_signing] NVARCHAR(MAX) NULL,
    [routing_id] INT NULL,
    [her_registry_username] NVARCHAR(255) NULL,
    [her_registry_password] NVARCHAR(255) NULL,
    CONSTRAINT [PK_org] PRIMARY KEY ([org_id])
)
GO
CREATE TABLE [dbo].[org_ident] (
    [org_ident_id] INT IDENTITY(1,1) NOT NULL,
    [org_id] INT NOT NULL,
    [type_id] NVARCHAR(255) NOT NULL,
    [ident] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_org_ident] PRIMARY KEY ([org_ident_id])
)
GO
CREATE TABLE [dbo].[outserver] (
    [outserver_id] INT IDENTITY(1,1) NOT NULL,
    [name] NVARCHAR(255) NOT NULL,
    [adapter_id] INT NOT NULL,
    [is_default_outserver] BIT NOT NULL,
    CONSTRAINT [PK_outserver] PRIMARY KEY ([outserver_id])
)
GO
CREATE TABLE [dbo].[partner] (
    [partner_id] INT IDENTITY(1,1) NOT NULL,
    [name] NVARCHAR(255) NOT NULL,
    [email_address] NVARCHAR(255) NULL,
    [certificate] NVARCHAR(MAX) NULL,
    [certificate_signing] NVARCHAR(MAX) NULL,
    [partner_guid] NVARCHAR(64) NULL,
    [public_name] NVARCHAR(255) NULL,
    [ldap_url] NVARCHAR(255) NULL,
    [ext_address] NVARCHAR(255) NULL,
    [ext_zip] NVARCHAR(45) NULL,
    [ext_county] NVARCHAR(255) NULL,
    [ext_phone] NVARCHAR(45) NULL,
    [ext_fax] NVARCHAR(45) NULL,
    [ext_contact_person] NVARCHAR(255) NULL,
    [ext_notes] NVARCHAR(MAX) NULL,
    [last_updated] DATETIME NULL,
    [auto_update] BIT NULL,
    [auto_created] TINYINT NULL,
    CONSTRAINT [PK_partner] PRIMARY KEY ([partner_id])
)
GO
CREATE TABLE [dbo].[partner_agreement] (
    [partner_agreement_id] INT IDENTITY(1,1) NOT NULL,
    [partner_id] INT NOT NULL,
    [org_id] INT NOT NULL,
    [outserver_id] INT NULL,
    [agreement_type] TINYINT NOT NULL,
    [is_default_outgoing] BIT NOT NULL,
    [created] DATETIME NULL,
    [created_by] TINYINT NULL,
    CONSTRAINT [PK_partner_agreement] PRIMARY KEY ([partner_agreement_id])
)
GO
CREATE TABLE [dbo].[partner_agreement_double_signing] (
    [partner_agreement_double_signing_id] INT IDENTITY(1,1) NOT NULL,
    [partner_agreement_id] INT NOT NULL,
    [message_type] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_partner_agreement_double_signing] PRIMARY KEY ([partner_agreement_double_signing_id])
)
GO
CREATE TABLE [dbo].[partner_agreement_ebxml] (
    [partner_agreement_ebxml_id] INT IDENTITY(1,1) NOT NULL,
    [partner_agreement_id] INT NOT NULL,
    [template_ebxml_cpp_id] INT NULL,
    [cpa_id] NVARCHAR(255) NULL,
    [xml_cpa_base64] NVARCHAR(MAX) NULL,
    [process_id] TINYINT NOT NULL,
    [party_name_partner] NVARCHAR(255) NULL,
    [party_name_org] NVARCHAR(255) NULL,
    CONSTRAINT [PK_partner_agreement_ebxml] PRIMARY KEY ([partner_agreement_ebxml_id])
)
GO
CREATE TABLE [dbo].[partner_agreement_msg_override] (
    [partner_agreement_msg_override_id] INT IDENTITY(1,1) NOT NULL,
    [partner_agreement_id] INT NOT NULL,
    [outserver_id] INT NOT NULL,
    [message_type] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_partner_agreement_msg_override] PRIMARY KEY ([partner_agreement_msg_override_id])
)
GO
CREATE TABLE [dbo].[partner_agreement_symcrypt] (
    [partner_agreement_symcrypt_id] INT IDENTITY(1,1) NOT NULL,
    [partner_agreement_id] INT NOT NULL,
    [algorithm] TINYINT NOT NULL,
    [key] NVARCHAR(MAX) NULL,
    [do_key_hash] BIT NOT NULL,
    [key_hash_algorithm] TINYINT NOT NULL,
    CONSTRAINT [PK_partner_agreement_symcrypt] PRIMARY KEY ([partner_agreement_symcrypt_id])
)
GO
CREATE TABLE [dbo].[partner_agreement_symcrypt_de] (
    [partner_agreement_symcrypt_de_id] INT IDENTITY(1,1) NOT NULL,
    [partner_agreement_symcrypt_id] INT NOT NULL,
    [iv] VARBINARY(MAX) NULL,
    [cipher_mode] TINYINT NOT NULL,
    [padding_algorithm] TINYINT NOT NULL,
    CONSTRAINT [PK_partner_agreement_symcrypt_de] PRIMARY KEY ([partner_agreement_symcrypt_de_id])
)
GO
CREATE TABLE [dbo].[postbox] (
    [postbox_id] INT IDENTITY(1,1) NOT NULL,
    [name] NVARCHAR(255) NOT NULL,
    [adapter_id] INT NOT NULL,
    [schedule_id] INT NOT NULL,
    [routing_id] INT NULL,
    [create_partner_byIncoming] BIT NULL,
    CONSTRAINT [PK_postbox] PRIMARY KEY ([postbox_id])
)
GO
CREATE TABLE [dbo].[routing] (
    [routing_id] INT IDENTITY(1,1) NOT NULL,
    [routing_type] TINYINT NOT NULL,
    CONSTRAINT [PK_routing] PRIMARY KEY ([routing_id])
)
GO
CREATE TABLE [dbo].[routing_endpoint] (
    [routing_endpoint_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_id] INT NOT NULL,
    [endpoint_type] TINYINT NOT NULL,
    CONSTRAINT [PK_routing_endpoint] PRIMARY KEY ([routing_endpoint_id])
)
GO
CREATE TABLE [dbo].[routing_endpoint_integration] (
    [routing_endpoint_integration_id] INT IDENTITY(1,1) NOT NULL,
    [routing_endpoint_id] INT NOT NULL,
    [integration_id] INT NOT NULL,
    CONSTRAINT [PK_routing_endpoint_integration] PRIMARY KEY ([routing_endpoint_integration_id])
)
GO
CREATE TABLE [dbo].[routing_endpoint_partner] (
    [routing_endpoint_partner_id] INT IDENTITY(1,1) NOT NULL,
    [routing_endpoint_id] INT NOT NULL,
    [partner_id] INT NOT NULL,
    [partner_agreement_id] INT NULL,
    CONSTRAINT [PK_routing_endpoint_partner] PRIMARY KEY ([routing_endpoint_partner_id])
)
GO
CREATE TABLE [dbo].[routing_master] (
    [routing_master_id] INT IDENTITY(1,1) NOT NULL,
    [routing_id] INT NOT NULL,
    [top_routing_id] INT NOT NULL,
    CONSTRAINT [PK_routing_master] PRIMARY KEY ([routing_master_id])
)
GO
CREATE TABLE [dbo].[routing_node] (
    [routing_node_id] INT IDENTITY(1,1) NOT NULL,
    [routing_id] INT NOT NULL,
    [routing_type] TINYINT NOT NULL,
    [child_routing_id] INT NULL,
    CONSTRAINT [PK_routing_node] PRIMARY KEY ([routing_node_id])
)
GO
CREATE TABLE [dbo].[routing_node_apprec_originalmessage] (
    [routing_node_apprec_originalmessage_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_id] INT NOT NULL,
    CONSTRAINT [PK_routing_node_apprec_originalmessage] PRIMARY KEY ([routing_node_apprec_originalmessage_id])
)
GO
CREATE TABLE [dbo].[routing_node_apprec_originalmessage_entry] (
    [routing_node_apprec_originalmessage_entry_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_apprec_originalmessage_id] INT NOT NULL,
    [messagetype] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_routing_node_apprec_originalmessage_entry] PRIMARY KEY ([routing_node_apprec_originalmessage_entry_id])
)
GO
CREATE TABLE [dbo].[routing_node_cpa] (
    [routing_node_cpa_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_id] INT NOT NULL,
    [cpa_id] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_routing_node_cpa] PRIMARY KEY ([routing_node_cpa_id])
)
GO
CREATE TABLE [dbo].[routing_node_default] (
    [routing_node_default_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_id] INT NOT NULL,
    [fail] BIT NOT NULL,
    CONSTRAINT [PK_routing_node_default] PRIMARY KEY ([routing_node_default_id])
)
GO
CREATE TABLE [dbo].[routing_node_messagetype] (
    [routing_node_messagetype_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_id] INT NOT NULL,
    CONSTRAINT [PK_routing_node_messagetype] PRIMARY KEY ([routing_node_messagetype_id])
)
GO
CREATE TABLE [dbo].[routing_node_messagetype_entry] (
    [routing_node_messagetype_entry_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_messagetype_id] INT NOT NULL,
    [messagetype] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_routing_node_messagetype_entry] PRIMARY KEY ([routing_node_messagetype_entry_id])
)
GO
CREATE TABLE [dbo].[routing_node_partner] (
    [routing_node_partner_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_id] INT NOT NULL,
    CONSTRAINT [PK_routing_node_partner] PRIMARY KEY ([routing_node_partner_id])
)
GO
CREATE TABLE [dbo].[routing_node_partner_entry] (
    [routing_node_partner_entry_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_partner_id] INT NOT NULL,
    [partner_id] INT NOT NULL,
    CONSTRAINT [PK_routing_node_partner_entry] PRIMARY KEY ([routing_node_partner_entry_id])
)
GO
CREATE TABLE [dbo].[routing_node_postbox] (
    [routing_node_postbox_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_id] INT NOT NULL,
    [postbox_id] INT NOT NULL,
    CONSTRAINT [PK_routing_node_postbox] PRIMARY KEY ([routing_node_postbox_id])
)
GO
CREATE TABLE [dbo].[routing_node_sender] (
    [routing_node_sender_id] INT IDENTITY(1,1) NOT NULL,
    [routing_node_id] INT NOT NULL,
    [sender_address] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_routing_node_sender] PRIMARY KEY ([routing_node_sender_id])
)
GO
CREATE TABLE [dbo].[schedule] (
    [schedule_id] INT IDENTITY(1,1) NOT NULL,
    [last_run] DATETIME NULL,
    [run_interval] INT NOT NULL,
    [active] BIT NOT NULL,
    [task_desc] NVARCHAR(255) NULL,
    [task_type] TINYINT NOT NULL,
    [error_on_last_run] BIT NULL,
    CONSTRAINT [PK_schedule] PRIMARY KEY ([schedule_id])
)
GO
CREATE TABLE [dbo].[scheduled_certificate_change] (
    [scheduled_certificate_change_id] INT IDENTITY(1,1) NOT NULL,
    [org_id] INT NOT NULL,
    [certificate_to] NVARCHAR(MAX) NULL,
    [certificate_signing_to] NVARCHAR(MAX) NULL,
    [private_key_to] NVARCHAR(MAX) NULL,
    [private_key_signing_to] NVARCHAR(MAX) NULL,
    [certificate_from] NVARCHAR(MAX) NULL,
    [certificate_signing_from] NVARCHAR(MAX) NULL,
    [private_key_from] NVARCHAR(MAX) NULL,
    [private_key_signing_from] NVARCHAR(MAX) NULL,
    [scheduled_change] DATETIME NULL,
    [performed_change] DATETIME NULL,
    [org_type] NVARCHAR(64) NULL,
    CONSTRAINT [PK_scheduled_certificate_change] PRIMARY KEY ([scheduled_certificate_change_id])
)
GO
CREATE TABLE [dbo].[service] (
    [service_id] INT IDENTITY(1,1) NOT NULL,
    [counter_restart_service] INT NOT NULL,
    CONSTRAINT [PK_service] PRIMARY KEY ([service_id])
)
GO
CREATE TABLE [dbo].[service_config] (
    [service_config_id] INT IDENTITY(1,1) NOT NULL,
    [master_computer_name] NVARCHAR(255) NULL,
    CONSTRAINT [PK_service_config] PRIMARY KEY ([service_config_id])
)
GO
CREATE TABLE [dbo].[service_info] (
    [service_info_id] INT IDENTITY(1,1) NOT NULL,
    [date_updated] DATETIME NOT NULL,
    [computer_name] NVARCHAR(255) NOT NULL,
    [max_threads] INT NOT NULL,
    [counter_msg_in] INT NOT NULL,
    [counter_msg_out] INT NOT NULL,
    [counter_msg_process_complete] INT NOT NULL,
    CONSTRAINT [PK_service_info] PRIMARY KEY ([service_info_id])
)
GO
CREATE TABLE [dbo].[service_lock] (
    [service_lock_id] INT IDENTITY(1,1) NOT NULL,
    [resource_type] INT NOT NULL,
    [resource_id] INT NOT NULL,
    [date_acquired] DATETIME NOT NULL,
    [date_expires] DATETIME NOT NULL,
    CONSTRAINT [PK_service_lock] PRIMARY KEY ([service_lock_id])
)
GO
CREATE TABLE [dbo].[setting] (
    [setting_id] INT IDENTITY(1,1) NOT NULL,
    [serialkey] NVARCHAR(MAX) NULL,
    [her_registry_url] NVARCHAR(MAX) NULL,
    [cleanup_days_duplicate] INT NULL,
    [cleanup_days_ok] INT NULL,
    [cleanup_days_all] INT NULL,
    [cleanup_days_deleted] INT NULL,
    [disk_store_treshold_bytes] INT NULL,
    [disk_store_directory] NVARCHAR(1024) NULL,
    [disable_accesslog_popup] BIT NULL,
    CONSTRAINT [PK_setting] PRIMARY KEY ([setting_id])
)
GO
CREATE TABLE [dbo].[setting_module] (
    [setting_module_id] INT IDENTITY(1,1) NOT NULL,
    [module_type] TINYINT NOT NULL,
    [is_enabled] BIT NOT NULL,
    [last_modified] DATETIME NOT NULL,
    CONSTRAINT [PK_setting_module] PRIMARY KEY ([setting_module_id])
)
GO
CREATE TABLE [dbo].[template_ebxml_cpp] (
    [template_ebxml_cpp_id] INT NOT NULL,
    [name] NVARCHAR(255) NOT NULL,
    [process_id] TINYINT NOT NULL,
    [xml_cpp_base64] NVARCHAR(MAX) NOT NULL,
    CONSTRAINT [PK_template_ebxml_cpp] PRIMARY KEY ([template_ebxml_cpp_id])
)
GO
CREATE TABLE [dbo].[user] (
    [user_id] INT IDENTITY(1,1) NOT NULL,
    [firstname] NVARCHAR(255) NOT NULL,
    [lastname] NVARCHAR(255) NOT NULL,
    [username] NVARCHAR(255) NOT NULL,
    [password] NVARCHAR(255) NOT NULL,
    [is_administrator] BIT NOT NULL,
    [last_login] DATETIME NULL,
    [auto_logoff_time] INT NULL,
    CONSTRAINT [PK_user] PRIMARY KEY ([user_id])
)
GO
CREATE TABLE [dbo].[user_has_integration] (
    [user_has_integration_id] INT IDENTITY(1,1) NOT NULL,
    [user_id] INT NOT NULL,
    [integration_id] INT NOT NULL,
    CONSTRAINT [PK_user_has_integration] PRIMARY KEY ([user_has_integration_id])
)
GO
CREATE TABLE [dbo].[version] (
    [version] NVARCHAR(255) NOT NULL,
    CONSTRAINT [PK_version] PRIMARY KEY ([version])
)
GO
ALTER TABLE [dbo].[adapter_external_client] ADD CONSTRAINT [FK_adapter_adapter_external_client] FOREIGN KEY ([adapter_id]) REFERENCES [dbo].[adapter] ([adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[adapter_hdd] ADD CONSTRAINT [FK_adapter_adapter_hdd] FOREIGN KEY ([adapter_id]) REFERENCES [dbo].[adapter] ([adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[adapter_noark] ADD CONSTRAINT [FK_adapter_adapter_noark] FOREIGN KEY ([adapter_id]) REFERENCES [dbo].[adapter] ([adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[adapter_pop3] ADD CONSTRAINT [FK_adapter_adapter_pop3] FOREIGN KEY ([adapter_id]) REFERENCES [dbo].[adapter] ([adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[adapter_smtp] ADD CONSTRAINT [FK_adapter_adapter_smtp] FOREIGN KEY ([adapter_id]) REFERENCES [dbo].[adapter] ([adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[adapter_xml] ADD CONSTRAINT [FK_adapter_adapter_xml] FOREIGN KEY ([adapter_id]) REFERENCES [dbo].[adapter] ([adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[integration] ADD CONSTRAINT [FK_adapter_integration] FOREIGN KEY ([in_adapter]) REFERENCES [dbo].[adapter] ([adapter_id])
GO
ALTER TABLE [dbo].[integration] ADD CONSTRAINT [FK_adapter_integration1] FOREIGN KEY ([out_adapter]) REFERENCES [dbo].[adapter] ([adapter_id])
GO
ALTER TABLE [dbo].[integration] ADD CONSTRAINT [FK_org_integration] FOREIGN KEY ([org_id]) REFERENCES [dbo].[org] ([org_id])
GO
ALTER TABLE [dbo].[integration] ADD CONSTRAINT [FK_routing_integration] FOREIGN KEY ([routing_id]) REFERENCES [dbo].[routing] ([routing_id])
GO
ALTER TABLE [dbo].[integration] ADD CONSTRAINT [FK_schedule_integration] FOREIGN KEY ([schedule_id]) REFERENCES [dbo].[schedule] ([schedule_id])
GO
ALTER TABLE [dbo].[integration_attachment_setting] ADD CONSTRAINT [FK_integration_integration_attachment_setting] FOREIGN KEY ([integration_id]) REFERENCES [dbo].[integration] ([integration_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[integration_ident] ADD CONSTRAINT [FK_integration_integration_ident] FOREIGN KEY ([integration_id]) REFERENCES [dbo].[integration] ([integration_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[integration_sms] ADD CONSTRAINT [FK_integration_integration_sm] FOREIGN KEY ([integration_id]) REFERENCES [dbo].[integration] ([integration_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[integration_sms_airtouch] ADD CONSTRAINT [FK_integration_sm_integration_sms_airtouch] FOREIGN KEY ([integration_sms_id]) REFERENCES [dbo].[integration_sms] ([integration_sms_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[integration_sms_psw] ADD CONSTRAINT [FK_integration_sm_integration_sms_psw] FOREIGN KEY ([integration_sms_id]) REFERENCES [dbo].[integration_sms] ([integration_sms_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[integration_sms_smslink] ADD CONSTRAINT [FK_integration_sm_integration_sms_smslink] FOREIGN KEY ([integration_sms_id]) REFERENCES [dbo].[integration_sms] ([integration_sms_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message] ADD CONSTRAINT [FK_message_master_message] FOREIGN KEY ([message_master_id]) REFERENCES [dbo].[message_master] ([message_master_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message] ADD CONSTRAINT [FK_message_message] FOREIGN KEY ([parent_message_id]) REFERENCES [dbo].[message] ([message_id])
GO
ALTER TABLE [dbo].[message_has_message_store] ADD CONSTRAINT [FK_message_message_has_message_store] FOREIGN KEY ([message_id]) REFERENCES [dbo].[message] ([message_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_has_message_store] ADD CONSTRAINT [FK_message_store_message_has_message_store] FOREIGN KEY ([message_store_id]) REFERENCES [dbo].[message_store] ([message_store_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info] ADD CONSTRAINT [FK_message_message_info] FOREIGN KEY ([message_id]) REFERENCES [dbo].[message] ([message_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_adapter] ADD CONSTRAINT [FK_message_info_message_info_adapter] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_adapter_metadata] ADD CONSTRAINT [FK_message_info_adapter_message_info_adapter_metadata] FOREIGN KEY ([message_info_adapter_id]) REFERENCES [dbo].[message_info_adapter] ([message_info_adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_adapter_metadata_ident] ADD CONSTRAINT [FK_message_info_adapter_metadata_message_info_adapter_metadata_ident] FOREIGN KEY ([message_info_adapter_metadata_id]) REFERENCES [dbo].[message_info_adapter_metadata] ([message_info_adapter_metadata_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_attachment] ADD CONSTRAINT [FK_message_info_message_info_attachment] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_attachment_data] ADD CONSTRAINT [FK_message_info_attachment_message_info_attachment_data] FOREIGN KEY ([message_info_attachment_id]) REFERENCES [dbo].[message_info_attachment] ([message_info_attachment_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_ebxml] ADD CONSTRAINT [FK_message_info_message_info_ebxml] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_envelope] ADD CONSTRAINT [FK_message_info_message_info_envelope] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_integration] ADD CONSTRAINT [FK_message_info_message_info_integration] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_integration_ident] ADD CONSTRAINT [FK_message_info_integration_message_info_integration_ident] FOREIGN KEY ([message_info_integration_id]) REFERENCES [dbo].[message_info_integration] ([message_info_integration_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_link] ADD CONSTRAINT [FK_message_info_message_info_link] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_message_detail] ADD CONSTRAINT [FK_message_info_message_info_message_detail] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_metadata] ADD CONSTRAINT [FK_message_info_message_info_metadata] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_org] ADD CONSTRAINT [FK_message_info_message_info_org] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_org_ident] ADD CONSTRAINT [FK_message_info_org_message_info_org_ident] FOREIGN KEY ([message_info_org_id]) REFERENCES [dbo].[message_info_org] ([message_info_org_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_outbox] ADD CONSTRAINT [FK_message_info_message_info_outbox] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_partner] ADD CONSTRAINT [FK_message_info_message_info_partner] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_partner_ident] ADD CONSTRAINT [FK_message_info_partner_message_info_partner_ident] FOREIGN KEY ([message_info_partner_id]) REFERENCES [dbo].[message_info_partner] ([message_info_partner_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_receipt] ADD CONSTRAINT [FK_message_info_message_info_receipt] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_sms_psw] ADD CONSTRAINT [FK_message_info_message_info_sms_psw] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_smslink] ADD CONSTRAINT [FK_message_info_message_info_smslink] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_info_transport] ADD CONSTRAINT [FK_message_info_message_info_transport] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log] ADD CONSTRAINT [FK_message_process_message_log] FOREIGN KEY ([message_process_id]) REFERENCES [dbo].[message_process] ([message_process_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_adapter] ADD CONSTRAINT [FK_message_info_adapter_message_log_adapter] FOREIGN KEY ([message_info_adapter_id]) REFERENCES [dbo].[message_info_adapter] ([message_info_adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_adapter_external_client] ADD CONSTRAINT [FK_message_log_adapter_message_log_adapter_external_client] FOREIGN KEY ([message_log_adapter_id]) REFERENCES [dbo].[message_log_adapter] ([message_log_adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_adapter_hdd] ADD CONSTRAINT [FK_message_log_adapter_message_log_adapter_hdd] FOREIGN KEY ([message_log_adapter_id]) REFERENCES [dbo].[message_log_adapter] ([message_log_adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_adapter_noark] ADD CONSTRAINT [FK_message_log_adapter_message_log_adapter_noark] FOREIGN KEY ([message_log_adapter_id]) REFERENCES [dbo].[message_log_adapter] ([message_log_adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_adapter_pop3] ADD CONSTRAINT [FK_message_log_adapter_message_log_adapter_pop3] FOREIGN KEY ([message_log_adapter_id]) REFERENCES [dbo].[message_log_adapter] ([message_log_adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_adapter_smtp] ADD CONSTRAINT [FK_message_log_adapter_message_log_adapter_smtp] FOREIGN KEY ([message_log_adapter_id]) REFERENCES [dbo].[message_log_adapter] ([message_log_adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_adapter_xml] ADD CONSTRAINT [FK_message_log_adapter_message_log_adapter_xml] FOREIGN KEY ([message_log_adapter_id]) REFERENCES [dbo].[message_log_adapter] ([message_log_adapter_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_envelope] ADD CONSTRAINT [FK_message_info_envelope_message_log_envelope] FOREIGN KEY ([message_info_envelope_id]) REFERENCES [dbo].[message_info_envelope] ([message_info_envelope_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_envelope_ebxml] ADD CONSTRAINT [FK_message_log_envelope_message_log_envelope_ebxml] FOREIGN KEY ([message_log_envelope_id]) REFERENCES [dbo].[message_log_envelope] ([message_log_envelope_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_envelope_ebxml_ident] ADD CONSTRAINT [FK_message_log_envelope_ebxml_message_log_envelope_ebxml_ident] FOREIGN KEY ([message_log_envelope_ebxml_id]) REFERENCES [dbo].[message_log_envelope_ebxml] ([message_log_envelope_ebxml_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_envelope_ebxml_incoming] ADD CONSTRAINT [FK_message_log_envelope_ebxml_message_log_envelope_ebxml_incoming] FOREIGN KEY ([message_log_envelope_ebxml_id]) REFERENCES [dbo].[message_log_envelope_ebxml] ([message_log_envelope_ebxml_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_envelope_ebxml_outgoing] ADD CONSTRAINT [FK_message_log_envelope_ebxml_message_log_envelope_ebxml_outgoing] FOREIGN KEY ([message_log_envelope_ebxml_id]) REFERENCES [dbo].[message_log_envelope_ebxml] ([message_log_envelope_ebxml_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_envelope_edistor] ADD CONSTRAINT [FK_message_log_envelope_message_log_envelope_edistor] FOREIGN KEY ([message_log_envelope_id]) REFERENCES [dbo].[message_log_envelope] ([message_log_envelope_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_envelope_mime] ADD CONSTRAINT [FK_message_log_envelope_message_log_envelope_mime] FOREIGN KEY ([message_log_envelope_id]) REFERENCES [dbo].[message_log_envelope] ([message_log_envelope_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_envelope_mime_attachment] ADD CONSTRAINT [FK_message_log_envelope_mime_message_log_envelope_mime_attachment] FOREIGN KEY ([message_log_envelope_mime_id]) REFERENCES [dbo].[message_log_envelope_mime] ([message_log_envelope_mime_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_envelope_mime_recipient] ADD CONSTRAINT [FK_message_log_envelope_mime_message_log_envelope_mime_recipient] FOREIGN KEY ([message_log_envelope_mime_id]) REFERENCES [dbo].[message_log_envelope_mime] ([message_log_envelope_mime_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_partner_agreement] ADD CONSTRAINT [FK_message_info_partner_message_log_partner_agreement] FOREIGN KEY ([message_info_partner_id]) REFERENCES [dbo].[message_info_partner] ([message_info_partner_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_partner_agreement_double_signing] ADD CONSTRAINT [FK_message_log_partner_agreement_message_log_partner_agreement_double_signing] FOREIGN KEY ([message_log_partner_agreement_id]) REFERENCES [dbo].[message_log_partner_agreement] ([message_log_partner_agreement_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_partner_agreement_ebxml] ADD CONSTRAINT [FK_message_log_partner_agreement_message_log_partner_agreement_ebxml] FOREIGN KEY ([message_log_partner_agreement_id]) REFERENCES [dbo].[message_log_partner_agreement] ([message_log_partner_agreement_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_partner_agreement_msg] ADD CONSTRAINT [FK_message_log_partner_agreement_message_log_partner_agreement_msg] FOREIGN KEY ([message_log_partner_agreement_id]) REFERENCES [dbo].[message_log_partner_agreement] ([message_log_partner_agreement_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_partner_agreement_symcrypt] ADD CONSTRAINT [FK_message_log_partner_agreement_message_log_partner_agreement_symcrypt] FOREIGN KEY ([message_log_partner_agreement_id]) REFERENCES [dbo].[message_log_partner_agreement] ([message_log_partner_agreement_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_log_partner_agreement_symcrypt_de] ADD CONSTRAINT [FK_message_log_partner_agreement_symcrypt_message_log_partner_agreement_symcrypt_de] FOREIGN KEY ([message_log_partner_agreement_symcrypt_id]) REFERENCES [dbo].[message_log_partner_agreement_symcrypt] ([message_log_partner_agreement_symcrypt_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_process] ADD CONSTRAINT [FK_message_info_message_process] FOREIGN KEY ([message_info_id]) REFERENCES [dbo].[message_info] ([message_info_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_store] ADD CONSTRAINT [FK_message_master_message_store] FOREIGN KEY ([message_master_id]) REFERENCES [dbo].[message_master] ([message_master_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_store_data] ADD CONSTRAINT [FK_message_store_part_message_store_data] FOREIGN KEY ([message_part_id]) REFERENCES [dbo].[message_store_part] ([message_part_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[message_store_part] ADD CONSTRAINT [FK_message_store_message_store_part] FOREIGN KEY ([message_store_id]) REFERENCES [dbo].[message_store] ([message_store_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[org] ADD CONSTRAINT [FK_routing_org] FOREIGN KEY ([routing_id]) REFERENCES [dbo].[routing] ([routing_id])
GO
ALTER TABLE [dbo].[org_ident] ADD CONSTRAINT [FK_org_org_ident] FOREIGN KEY ([org_id]) REFERENCES [dbo].[org] ([org_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[outserver] ADD CONSTRAINT [FK_adapter_outserver] FOREIGN KEY ([adapter_id]) REFERENCES [dbo].[adapter] ([adapter_id])
GO
ALTER TABLE [dbo].[partner_agreement] ADD CONSTRAINT [FK_partner_partner_agreement] FOREIGN KEY ([partner_id]) REFERENCES [dbo].[partner] ([partner_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[partner_agreement] ADD CONSTRAINT [FK_org_partner_agreement] FOREIGN KEY ([org_id]) REFERENCES [dbo].[org] ([org_id])
GO
ALTER TABLE [dbo].[partner_agreement_double_signing] ADD CONSTRAINT [FK_partner_agreement_partner_agreement_double_signing] FOREIGN KEY ([partner_agreement_id]) REFERENCES [dbo].[partner_agreement] ([partner_agreement_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[partner_agreement_ebxml] ADD CONSTRAINT [FK_partner_agreement_partner_agreement_ebxml] FOREIGN KEY ([partner_agreement_id]) REFERENCES [dbo].[partner_agreement] ([partner_agreement_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[partner_agreement_ebxml] ADD CONSTRAINT [FK_template_ebxml_cpp_partner_agreement_ebxml] FOREIGN KEY ([template_ebxml_cpp_id]) REFERENCES [dbo].[template_ebxml_cpp] ([template_ebxml_cpp_id])
GO
ALTER TABLE [dbo].[partner_agreement_msg_override] ADD CONSTRAINT [FK_partner_agreement_partner_agreement_msg_override] FOREIGN KEY ([partner_agreement_id]) REFERENCES [dbo].[partner_agreement] ([partner_agreement_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[partner_agreement_symcrypt] ADD CONSTRAINT [FK_partner_agreement_partner_agreement_symcrypt] FOREIGN KEY ([partner_agreement_id]) REFERENCES [dbo].[partner_agreement] ([partner_agreement_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[partner_agreement_symcrypt_de] ADD CONSTRAINT [FK_partner_agreement_symcrypt_partner_agreement_symcrypt_de] FOREIGN KEY ([partner_agreement_symcrypt_id]) REFERENCES [dbo].[partner_agreement_symcrypt] ([partner_agreement_symcrypt_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[postbox] ADD CONSTRAINT [FK_adapter_postbox] FOREIGN KEY ([adapter_id]) REFERENCES [dbo].[adapter] ([adapter_id])
GO
ALTER TABLE [dbo].[postbox] ADD CONSTRAINT [FK_schedule_postbox] FOREIGN KEY ([schedule_id]) REFERENCES [dbo].[schedule] ([schedule_id])
GO
ALTER TABLE [dbo].[postbox] ADD CONSTRAINT [FK_routing_postbox] FOREIGN KEY ([routing_id]) REFERENCES [dbo].[routing] ([routing_id])
GO
ALTER TABLE [dbo].[routing_endpoint] ADD CONSTRAINT [FK_routing_node_routing_endpoint] FOREIGN KEY ([routing_node_id]) REFERENCES [dbo].[routing_node] ([routing_node_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_endpoint_integration] ADD CONSTRAINT [FK_routing_endpoint_routing_endpoint_integration] FOREIGN KEY ([routing_endpoint_id]) REFERENCES [dbo].[routing_endpoint] ([routing_endpoint_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_endpoint_integration] ADD CONSTRAINT [FK_integration_routing_endpoint_integration] FOREIGN KEY ([integration_id]) REFERENCES [dbo].[integration] ([integration_id])
GO
ALTER TABLE [dbo].[routing_endpoint_partner] ADD CONSTRAINT [FK_routing_endpoint_routing_endpoint_partner] FOREIGN KEY ([routing_endpoint_id]) REFERENCES [dbo].[routing_endpoint] ([routing_endpoint_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_endpoint_partner] ADD CONSTRAINT [FK_partner_routing_endpoint_partner] FOREIGN KEY ([partner_id]) REFERENCES [dbo].[partner] ([partner_id])
GO
ALTER TABLE [dbo].[routing_master] ADD CONSTRAINT [FK_routing_routing_master] FOREIGN KEY ([routing_id]) REFERENCES [dbo].[routing] ([routing_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node] ADD CONSTRAINT [FK_routing_routing_node] FOREIGN KEY ([routing_id]) REFERENCES [dbo].[routing] ([routing_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node] ADD CONSTRAINT [FK_routing_routing_node1] FOREIGN KEY ([child_routing_id]) REFERENCES [dbo].[routing] ([routing_id])
GO
ALTER TABLE [dbo].[routing_node_apprec_originalmessage] ADD CONSTRAINT [FK_routing_node_routing_node_apprec_originalmessage] FOREIGN KEY ([routing_node_id]) REFERENCES [dbo].[routing_node] ([routing_node_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node_apprec_originalmessage_entry] ADD CONSTRAINT [FK_routing_node_apprec_originalmessage_routing_node_apprec_originalmessage_entry] FOREIGN KEY ([routing_node_apprec_originalmessage_id]) REFERENCES [dbo].[routing_node_apprec_originalmessage] ([routing_node_apprec_originalmessage_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node_cpa] ADD CONSTRAINT [FK_routing_node_routing_node_cpa] FOREIGN KEY ([routing_node_id]) REFERENCES [dbo].[routing_node] ([routing_node_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node_default] ADD CONSTRAINT [FK_routing_node_routing_node_default] FOREIGN KEY ([routing_node_id]) REFERENCES [dbo].[routing_node] ([routing_node_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node_messagetype] ADD CONSTRAINT [FK_routing_node_routing_node_messagetype] FOREIGN KEY ([routing_node_id]) REFERENCES [dbo].[routing_node] ([routing_node_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node_messagetype_entry] ADD CONSTRAINT [FK_routing_node_messagetype_routing_node_messagetype_entry] FOREIGN KEY ([routing_node_messagetype_id]) REFERENCES [dbo].[routing_node_messagetype] ([routing_node_messagetype_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node_partner] ADD CONSTRAINT [FK_routing_node_routing_node_partner] FOREIGN KEY ([routing_node_id]) REFERENCES [dbo].[routing_node] ([routing_node_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node_partner_entry] ADD CONSTRAINT [FK_partner_routing_node_partner_entry] FOREIGN KEY ([partner_id]) REFERENCES [dbo].[partner] ([partner_id])
GO
ALTER TABLE [dbo].[routing_node_partner_entry] ADD CONSTRAINT [FK_routing_node_partner_routing_node_partner_entry] FOREIGN KEY ([routing_node_partner_id]) REFERENCES [dbo].[routing_node_partner] ([routing_node_partner_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node_postbox] ADD CONSTRAINT [FK_postbox_routing_node_postbox] FOREIGN KEY ([postbox_id]) REFERENCES [dbo].[postbox] ([postbox_id])
GO
ALTER TABLE [dbo].[routing_node_postbox] ADD CONSTRAINT [FK_routing_node_routing_node_postbox] FOREIGN KEY ([routing_node_id]) REFERENCES [dbo].[routing_node] ([routing_node_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[routing_node_sender] ADD CONSTRAINT [FK_routing_node_routing_node_sender] FOREIGN KEY ([routing_node_id]) REFERENCES [dbo].[routing_node] ([routing_node_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[user_has_integration] ADD CONSTRAINT [FK_user_user_has_integration] FOREIGN KEY ([user_id]) REFERENCES [dbo].[user] ([user_id]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[user_has_integration] ADD CONSTRAINT [FK_integration_user_has_integration] FOREIGN KEY ([integration_id]) REFERENCES [dbo].[integration] ([integration_id]) ON DELETE CASCADE
GO
INSERT INTO [dbo].[template_ebxml_cpp] ([template_ebxml_cpp_id], [name], [process_id], [xml_cpp_base64]) VALUES (1, 'Kith', 1, 'PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiPz48dHA6Q29sbGFib3JhdGlvblByb3RvY29sUHJvZmlsZSB4bWxuczp0cD0iaHR0cDovL3d3dy5vYXNpcy1vcGVuLm9yZy9jb21taXR0ZWVzL2VieG1sLWNwcGEvc2NoZW1hL2NwcC1jcGEtMl8wLnhzZCIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiIHRwOmNwcGlkPSJLaXRoIiB0cDp2ZXJzaW9uPSIyXzBiIj48dHA6UGFydHlJbmZvIHRwOnBhcnR5TmFtZT0iQ29tcGFueUEiIHRwOmRlZmF1bHRNc2hDaGFubmVsSWQ9ImNoYW5uZWwiIHRwOmRlZmF1bHRNc2hQYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpQYXJ0eUlkPkNvbXBhbnlBPC90cDpQYXJ0eUlkPjx0cDpQYXJ0eVJlZiB4bGluazp0eXBlPSJzaW1wbGUiIHhsaW5rOmhyZWY9InVybjpDb21wYW55QSIvPjx0cDpDb2xsYWJvcmF0aW9uUm9sZT48dHA6UHJvY2Vzc1NwZWNpZmljYXRpb24gdHA6bmFtZT0iUy1FUiIgdHA6dmVyc2lvbj0iMS4wIiB4bGluazp0eXBlPSJzaW1wbGUiIHhsaW5rOmhyZWY9InVybjpTLUVSIi8+PHRwOlJvbGUgdHA6bmFtZT0iUy1FUiIgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46Uy1FUiIvPjx0cDpTZXJ2aWNlQmluZGluZz48dHA6U2VydmljZT5TLUVSPC90cDpTZXJ2aWNlPjx0cDpDYW5TZW5kPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJzZW5kMSIgdHA6YWN0aW9uPSJFUiIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuU2VuZD48dHA6Q2FuUmVjZWl2ZT48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0icmVjZWl2ZTEiIHRwOmFjdGlvbj0iRVIiIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblJlY2VpdmU+PC90cDpTZXJ2aWNlQmluZGluZz48L3RwOkNvbGxhYm9yYXRpb25Sb2xlPjx0cDpEZWxpdmVyeUNoYW5uZWwgdHA6Y2hhbm5lbElkPSJjaGFubmVsIiB0cDp0cmFuc3BvcnRJZD0ic210cCIgdHA6ZG9jRXhjaGFuZ2VJZD0iZG9jZXhjaGFuZ2UiPjx0cDpNZXNzYWdpbmdDaGFyYWN0ZXJpc3RpY3MgdHA6c3luY1JlcGx5TW9kZT0ibm9uZSIgdHA6YWNrUmVxdWVzdGVkPSJhbHdheXMiIHRwOmFja1NpZ25hdHVyZVJlcXVlc3RlZD0iYWx3YXlzIiB0cDpkdXBsaWNhdGVFbGltaW5hdGlvbj0iYWx3YXlzIiB0cDphY3Rvcj0idXJuOm9hc2lzOm5hbWVzOnRjOmVieG1sLW1zZzphY3Rvcjp0b1BhcnR5TVNIIi8+PC90cDpEZWxpdmVyeUNoYW5uZWw+PHRwOlRyYW5zcG9ydCB0cDp0cmFuc3BvcnRJZD0ic210cCI+PHRwOlRyYW5zcG9ydFNlbmRlcj48dHA6VHJhbnNwb3J0UHJvdG9jb2wgdHA6dmVyc2lvbj0iMS4wIj5TTVRQPC90cDpUcmFuc3BvcnRQcm90b2NvbD48L3RwOlRyYW5zcG9ydFNlbmRlcj48dHA6VHJhbnNwb3J0UmVjZWl2ZXI+PHRwOlRyYW5zcG9ydFByb3RvY29sIHRwOnZlcnNpb249IjEuMCI+U01UUDwvdHA6VHJhbnNwb3J0UHJvdG9jb2w+PHRwOkVuZHBvaW50IHRwOnVyaT0ibWFpbHRvOkNvbXBhbnlBIi8+PC90cDpUcmFuc3BvcnRSZWNlaXZlcj48L3RwOlRyYW5zcG9ydD48dHA6RG9jRXhjaGFuZ2UgdHA6ZG9jRXhjaGFuZ2VJZD0iZG9jZXhjaGFuZ2UiPjx0cDplYlhNTFNlbmRlckJpbmRpbmcgdHA6dmVyc2lvbj0iMi4wIj48dHA6UmVsaWFibGVNZXNzYWdpbmc+PHRwOlJldHJpZXM+NTwvdHA6UmV0cmllcz48dHA6UmV0cnlJbnRlcnZhbD5QVDEySDwvdHA6UmV0cnlJbnRlcnZhbD48dHA6TWVzc2FnZU9yZGVyU2VtYW50aWNzPk5vdEd1YXJhbnRlZWQ8L3RwOk1lc3NhZ2VPcmRlclNlbWFudGljcz48L3RwOlJlbGlhYmxlTWVzc2FnaW5nPjwvdHA6ZWJYTUxTZW5kZXJCaW5kaW5nPjx0cDplYlhNTFJlY2VpdmVyQmluZGluZyB0cDp2ZXJzaW9uPSIyLjAiPjx0cDpSZWxpYWJsZU1lc3NhZ2luZz48dHA6UmV0cmllcz41PC90cDpSZXRyaWVzPjx0cDpSZXRyeUludGVydmFsPlBUMTJIPC90cDpSZXRyeUludGVydmFsPjx0cDpNZXNzYWdlT3JkZXJTZW1hbnRpY3M+Tm90R3VhcmFudGVlZDwvdHA6TWVzc2FnZU9yZGVyU2VtYW50aWNzPjwvdHA6UmVsaWFibGVNZXNzYWdpbmc+PC90cDplYlhNTFJlY2VpdmVyQmluZGluZz48L3RwOkRvY0V4Y2hhbmdlPjwvdHA6UGFydHlJbmZvPjx0cDpTaW1wbGVQYXJ0IHRwOmlkPSJwYXJ0IiB0cDptaW1ldHlwZT0idGV4dC94bWwiLz48dHA6UGFja2FnaW5nIHRwOmlkPSJwYWNrYWdlIi8+PC90cDpDb2xsYWJvcmF0aW9uUHJvdG9jb2xQcm9maWxlPg==')
GO
INSERT INTO [dbo].[template_ebxml_cpp] ([template_ebxml_cpp_id], [name], [process_id], [xml_cpp_base64]) VALUES (2, 'Noark', 2, 'PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiPz48dHA6Q29sbGFib3JhdGlvblByb3RvY29sUHJvZmlsZSB4bWxuczp0cD0iaHR0cDovL3d3dy5vYXNpcy1vcGVuLm9yZy9jb21taXR0ZWVzL2VieG1sLWNwcGEvc2NoZW1hL2NwcC1jcGEtMl8wLnhzZCIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiIHRwOmNwcGlkPSJOb2FyayIgdHA6dmVyc2lvbj0iMl8wYiI+PHRwOlBhcnR5SW5mbyB0cDpwYXJ0eU5hbWU9IkNvbXBhbnlBIiB0cDpkZWZhdWx0TXNoQ2hhbm5lbElkPSJjaGFubmVsIiB0cDpkZWZhdWx0TXNoUGFja2FnZUlkPSJwYWNrYWdlIj48dHA6UGFydHlJZD5Db21wYW55QTwvdHA6UGFydHlJZD48dHA6UGFydHlSZWYgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46Q29tcGFueUEiLz48dHA6Q29sbGFib3JhdGlvblJvbGU+PHRwOlByb2Nlc3NTcGVjaWZpY2F0aW9uIHRwOm5hbWU9InNOb2Fya0V4Y2hhbmdlIiB0cDp2ZXJzaW9uPSIxLjAiIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOnNOb2Fya0V4Y2hhbmdlIi8+PHRwOlJvbGUgdHA6bmFtZT0ic05vYXJrRXhjaGFuZ2UiIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOnNOb2Fya0V4Y2hhbmdlIi8+PHRwOlNlcnZpY2VCaW5kaW5nPjx0cDpTZXJ2aWNlPnNOb2Fya0V4Y2hhbmdlPC90cDpTZXJ2aWNlPjx0cDpDYW5TZW5kPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJzZW5kMSIgdHA6YWN0aW9uPSJodHRwOi8vd3d3LmFya2l2dmVya2V0Lm5vL05vYXJrNC0xLVdTLVdEL3R5cGVzIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5TZW5kPjx0cDpDYW5SZWNlaXZlPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJyZWNlaXZlMSIgdHA6YWN0aW9uPSJodHRwOi8vd3d3LmFya2l2dmVya2V0Lm5vL05vYXJrNC0xLVdTLVdEL3R5cGVzIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5SZWNlaXZlPjx0cDpDYW5TZW5kPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJzZW5kMiIgdHA6YWN0aW9uPSJodHRwOi8vd3d3LmFya2l2dmVya2V0Lm5vL05vYXJrL0V4Y2hhbmdlL3R5cGVzIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5TZW5kPjx0cDpDYW5SZWNlaXZlPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJyZWNlaXZlMiIgdHA6YWN0aW9uPSJodHRwOi8vd3d3LmFya2l2dmVya2V0Lm5vL05vYXJrL0V4Y2hhbmdlL3R5cGVzIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5SZWNlaXZlPjwvdHA6U2VydmljZUJpbmRpbmc+PC90cDpDb2xsYWJvcmF0aW9uUm9sZT48dHA6RGVsaXZlcnlDaGFubmVsIHRwOmNoYW5uZWxJZD0iY2hhbm5lbCIgdHA6dHJhbnNwb3J0SWQ9InNtdHAiIHRwOmRvY0V4Y2hhbmdlSWQ9ImRvY2V4Y2hhbmdlIj48dHA6TWVzc2FnaW5nQ2hhcmFjdGVyaXN0aWNzIHRwOnN5bmNSZXBseU1vZGU9Im5vbmUiIHRwOmFja1JlcXVlc3RlZD0iYWx3YXlzIiB0cDphY2tTaWduYXR1cmVSZXF1ZXN0ZWQ9ImFsd2F5cyIgdHA6ZHVwbGljYXRlRWxpbWluYXRpb249ImFsd2F5cyIgdHA6YWN0b3I9InVybjpvYXNpczpuYW1lczp0YzplYnhtbC1tc2c6YWN0b3I6dG9QYXJ0eU1TSCIvPjwvdHA6RGVsaXZlcnlDaGFubmVsPjx0cDpUcmFuc3BvcnQgdHA6dHJhbnNwb3J0SWQ9InNtdHAiPjx0cDpUcmFuc3BvcnRTZW5kZXI+PHRwOlRyYW5zcG9ydFByb3RvY29sIHRwOnZlcnNpb249IjEuMCI+U01UUDwvdHA6VHJhbnNwb3J0UHJvdG9jb2w+PC90cDpUcmFuc3BvcnRTZW5kZXI+PHRwOlRyYW5zcG9ydFJlY2VpdmVyPjx0cDpUcmFuc3BvcnRQcm90b2NvbCB0cDp2ZXJzaW9uPSIxLjAiPlNNVFA8L3RwOlRyYW5zcG9ydFByb3RvY29sPjx0cDpFbmRwb2ludCB0cDp1cmk9Im1haWx0bzpDb21wYW55QSIvPjwvdHA6VHJhbnNwb3J0UmVjZWl2ZXI+PC90cDpUcmFuc3BvcnQ+PHRwOkRvY0V4Y2hhbmdlIHRwOmRvY0V4Y2hhbmdlSWQ9ImRvY2V4Y2hhbmdlIj48dHA6ZWJYTUxTZW5kZXJCaW5kaW5nIHRwOnZlcnNpb249IjIuMCI+PHRwOlJlbGlhYmxlTWVzc2FnaW5nPjx0cDpSZXRyaWVzPjU8L3RwOlJldHJpZXM+PHRwOlJldHJ5SW50ZXJ2YWw+UFQxMkg8L3RwOlJldHJ5SW50ZXJ2YWw+PHRwOk1lc3NhZ2VPcmRlclNlbWFudGljcz5Ob3RHdWFyYW50ZWVkPC90cDpNZXNzYWdlT3JkZXJTZW1hbnRpY3M+PC90cDpSZWxpYWJsZU1lc3NhZ2luZz48L3RwOmViWE1MU2VuZGVyQmluZGluZz48dHA6ZWJYTUxSZWNlaXZlckJpbmRpbmcgdHA6dmVyc2lvbj0iMi4wIj48dHA6UmVsaWFibGVNZXNzYWdpbmc+PHRwOlJldHJpZXM+NTwvdHA6UmV0cmllcz48dHA6UmV0cnlJbnRlcnZhbD5QVDEySDwvdHA6UmV0cnlJbnRlcnZhbD48dHA6TWVzc2FnZU9yZGVyU2VtYW50aWNzPk5vdEd1YXJhbnRlZWQ8L3RwOk1lc3NhZ2VPcmRlclNlbWFudGljcz48L3RwOlJlbGlhYmxlTWVzc2FnaW5nPjwvdHA6ZWJYTUxSZWNlaXZlckJpbmRpbmc+PC90cDpEb2NFeGNoYW5nZT48L3RwOlBhcnR5SW5mbz48dHA6U2ltcGxlUGFydCB0cDppZD0icGFydCIgdHA6bWltZXR5cGU9InRleHQveG1sIi8+PHRwOlBhY2thZ2luZyB0cDppZD0icGFja2FnZSIvPjwvdHA6Q29sbGFib3JhdGlvblByb3RvY29sUHJvZmlsZT4=')
GO
INSERT INTO [dbo].[template_ebxml_cpp] ([template_ebxml_cpp_id], [name], [process_id], [xml_cpp_base64]) VALUES (3, 'NAVEdifact', 3, 'PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiPz48dHA6Q29sbGFib3JhdGlvblByb3RvY29sUHJvZmlsZSB4bWxuczp0cD0iaHR0cDovL3d3dy5vYXNpcy1vcGVuLm9yZy9jb21taXR0ZWVzL2VieG1sLWNwcGEvc2NoZW1hL2NwcC1jcGEtMl8wLnhzZCIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiIHRwOmNwcGlkPSJOQVZFZGlmYWN0IiB0cDp2ZXJzaW9uPSIyXzBiIj48dHA6UGFydHlJbmZvIHRwOnBhcnR5TmFtZT0iQ29tcGFueUEiIHRwOmRlZmF1bHRNc2hDaGFubmVsSWQ9ImNoYW5uZWwiIHRwOmRlZmF1bHRNc2hQYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpQYXJ0eUlkPkNvbXBhbnlBPC90cDpQYXJ0eUlkPjx0cDpQYXJ0eVJlZiB4bGluazp0eXBlPSJzaW1wbGUiIHhsaW5rOmhyZWY9InVybjpDb21wYW55QSIvPjx0cDpDb2xsYWJvcmF0aW9uUm9sZT48dHA6UHJvY2Vzc1NwZWNpZmljYXRpb24gdHA6bmFtZT0iUE9MS09wcGdqb3IiIHRwOnZlcnNpb249IjEuMCIgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46UE9MS09wcGdqb3IiLz48dHA6Um9sZSB0cDpuYW1lPSJQT0xLT3BwZ2pvciIgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46UE9MS09wcGdqb3IiLz48dHA6U2VydmljZUJpbmRpbmc+PHRwOlNlcnZpY2U+UE9MS09wcGdqb3I8L3RwOlNlcnZpY2U+PHRwOkNhblNlbmQ+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InNlbmQxIiB0cDphY3Rpb249Ik9wcGdqb3Jza3JhdkVkaWZhY3QiIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblNlbmQ+PHRwOkNhblJlY2VpdmU+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InJlY2VpdmUxIiB0cDphY3Rpb249Ik9wcGdqb3Jza3JhdkVkaWZhY3QiIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblJlY2VpdmU+PHRwOkNhblNlbmQ+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InNlbmQyIiB0cDphY3Rpb249IlN2YXJtZWxkaW5nIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5TZW5kPjx0cDpDYW5SZWNlaXZlPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJyZWNlaXZlMiIgdHA6YWN0aW9uPSJTdmFybWVsZGluZyIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuUmVjZWl2ZT48L3RwOlNlcnZpY2VCaW5kaW5nPjwvdHA6Q29sbGFib3JhdGlvblJvbGU+PHRwOkNvbGxhYm9yYXRpb25Sb2xlPjx0cDpQcm9jZXNzU3BlY2lmaWNhdGlvbiB0cDpuYW1lPSJCZWhhbmRsZXJLcmF2IiB0cDp2ZXJzaW9uPSIxLjAiIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOkJlaGFuZGxlcktyYXYiLz48dHA6Um9sZSB0cDpuYW1lPSJCZWhhbmRsZXJLcmF2IiB4bGluazp0eXBlPSJzaW1wbGUiIHhsaW5rOmhyZWY9InVybjpCZWhhbmRsZXJLcmF2Ii8+PHRwOlNlcnZpY2VCaW5kaW5nPjx0cDpTZXJ2aWNlPkJlaGFuZGxlcktyYXY8L3RwOlNlcnZpY2U+PHRwOkNhblNlbmQ+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InNlbmQzIiB0cDphY3Rpb249Ik9wcGdqb3JzTWVsZGluZyIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuU2VuZD48dHA6Q2FuUmVjZWl2ZT48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0icmVjZWl2ZTMiIHRwOmFjdGlvbj0iT3BwZ2pvcnNNZWxkaW5nIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5SZWNlaXZlPjwvdHA6U2VydmljZUJpbmRpbmc+PC90cDpDb2xsYWJvcmF0aW9uUm9sZT48dHA6Q29sbGFib3JhdGlvblJvbGU+PHRwOlByb2Nlc3NTcGVjaWZpY2F0aW9uIHRwOm5hbWU9IlRyZWtrb3BwbHlzbmluZyIgdHA6dmVyc2lvbj0iMS4wIiB4bGluazp0eXBlPSJzaW1wbGUiIHhsaW5rOmhyZWY9InVybjpUcmVra29wcGx5c25pbmciLz48dHA6Um9sZSB0cDpuYW1lPSJUcmVra29wcGx5c25pbmciIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOlRyZWtrb3BwbHlzbmluZyIvPjx0cDpTZXJ2aWNlQmluZGluZz48dHA6U2VydmljZT5UcmVra29wcGx5c25pbmc8L3RwOlNlcnZpY2U+PHRwOkNhblNlbmQ+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InNlbmQ0IiB0cDphY3Rpb249Iklubm1lbGRpbmciIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblNlbmQ+PHRwOkNhblJlY2VpdmU+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InJlY2VpdmU0IiB0cDphY3Rpb249Iklubm1lbGRpbmciIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblJlY2VpdmU+PHRwOkNhblNlbmQ+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InNlbmQ1IiB0cDphY3Rpb249IkF2dmlzbmluZyIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuU2VuZD48dHA6Q2FuUmVjZWl2ZT48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0icmVjZWl2ZTUiIHRwOmFjdGlvbj0iQXZ2aXNuaW5nIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5SZWNlaXZlPjx0cDpDYW5TZW5kPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJzZW5kNiIgdHA6YWN0aW9uPSJTdmFybWVsZGluZyIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuU2VuZD48dHA6Q2FuUmVjZWl2ZT48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0icmVjZWl2ZTYiIHRwOmFjdGlvbj0iU3Zhcm1lbGRpbmciIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblJlY2VpdmU+PC90cDpTZXJ2aWNlQmluZGluZz48L3RwOkNvbGxhYm9yYXRpb25Sb2xlPjx0cDpDb2xsYWJvcmF0aW9uUm9sZT48dHA6UHJvY2Vzc1NwZWNpZmljYXRpb24gdHA6bmFtZT0iU3lrbWVsZGluZyIgdHA6dmVyc2lvbj0iMS4wIiB4bGluazp0eXBlPSJzaW1wbGUiIHhsaW5rOmhyZWY9InVybjpTeWttZWxkaW5nIi8+PHRwOlJvbGUgdHA6bmFtZT0iU3lrbWVsZGluZyIgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46U3lrbWVsZGluZyIvPjx0cDpTZXJ2aWNlQmluZGluZz48dHA6U2VydmljZT5TeWttZWxkaW5nPC90cDpTZXJ2aWNlPjx0cDpDYW5TZW5kPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJzZW5kNyIgdHA6YWN0aW9uPSJSZWdpc3RyZXJpbmciIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblNlbmQ+PHRwOkNhblJlY2VpdmU+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InJlY2VpdmU3IiB0cDphY3Rpb249IlJlZ2lzdHJlcmluZyIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuUmVjZWl2ZT48L3RwOlNlcnZpY2VCaW5kaW5nPjwvdHA6Q29sbGFib3JhdGlvblJvbGU+PHRwOkRlbGl2ZXJ5Q2hhbm5lbCB0cDpjaGFubmVsSWQ9ImNoYW5uZWwiIHRwOnRyYW5zcG9ydElkPSJzbXRwIiB0cDpkb2NFeGNoYW5nZUlkPSJkb2NleGNoYW5nZSI+PHRwOk1lc3NhZ2luZ0NoYXJhY3RlcmlzdGljcyB0cDpzeW5jUmVwbHlNb2RlPSJub25lIiB0cDphY2tSZXF1ZXN0ZWQ9ImFsd2F5cyIgdHA6YWNrU2lnbmF0dXJlUmVxdWVzdGVkPSJhbHdheXMiIHRwOmR1cGxpY2F0ZUVsaW1pbmF0aW9uPSJhbHdheXMiIHRwOmFjdG9yPSJ1cm46b2FzaXM6bmFtZXM6dGM6ZWJ4bWwtbXNnOmFjdG9yOnRvUGFydHlNU0giLz48L3RwOkRlbGl2ZXJ5Q2hhbm5lbD48dHA6VHJhbnNwb3J0IHRwOnRyYW5zcG9ydElkPSJzbXRwIj48dHA6VHJhbnNwb3J0U2VuZGVyPjx0cDpUcmFuc3BvcnRQcm90b2NvbCB0cDp2ZXJzaW9uPSIxLjAiPlNNVFA8L3RwOlRyYW5zcG9ydFByb3RvY29sPjwvdHA6VHJhbnNwb3J0U2VuZGVyPjx0cDpUcmFuc3BvcnRSZWNlaXZlcj48dHA6VHJhbnNwb3J0UHJvdG9jb2wgdHA6dmVyc2lvbj0iMS4wIj5TTVRQPC90cDpUcmFuc3BvcnRQcm90b2NvbD48dHA6RW5kcG9pbnQgdHA6dXJpPSJtYWlsdG86Q29tcGFueUEiLz48L3RwOlRyYW5zcG9ydFJlY2VpdmVyPjwvdHA6VHJhbnNwb3J0Pjx0cDpEb2NFeGNoYW5nZSB0cDpkb2NFeGNoYW5nZUlkPSJkb2NleGNoYW5nZSI+PHRwOmViWE1MU2VuZGVyQmluZGluZyB0cDp2ZXJzaW9uPSIyLjAiPjx0cDpSZWxpYWJsZU1lc3NhZ2luZz48dHA6UmV0cmllcz41PC90cDpSZXRyaWVzPjx0cDpSZXRyeUludGVydmFsPlBUMTJIPC90cDpSZXRyeUludGVydmFsPjx0cDpNZXNzYWdlT3JkZXJTZW1hbnRpY3M+Tm90R3VhcmFudGVlZDwvdHA6TWVzc2FnZU9yZGVyU2VtYW50aWNzPjwvdHA6UmVsaWFibGVNZXNzYWdpbmc+PC90cDplYlhNTFNlbmRlckJpbmRpbmc+PHRwOmViWE1MUmVjZWl2ZXJCaW5kaW5nIHRwOnZlcnNpb249IjIuMCI+PHRwOlJlbGlhYmxlTWVzc2FnaW5nPjx0cDpSZXRyaWVzPjU8L3RwOlJldHJpZXM+PHRwOlJldHJ5SW50ZXJ2YWw+UFQxMkg8L3RwOlJldHJ5SW50ZXJ2YWw+PHRwOk1lc3NhZ2VPcmRlclNlbWFudGljcz5Ob3RHdWFyYW50ZWVkPC90cDpNZXNzYWdlT3JkZXJTZW1hbnRpY3M+PC90cDpSZWxpYWJsZU1lc3NhZ2luZz48L3RwOmViWE1MUmVjZWl2ZXJCaW5kaW5nPjwvdHA6RG9jRXhjaGFuZ2U+PC90cDpQYXJ0eUluZm8+PHRwOlNpbXBsZVBhcnQgdHA6aWQ9InBhcnQiIHRwOm1pbWV0eXBlPSJ0ZXh0L3htbCIvPjx0cDpQYWNrYWdpbmcgdHA6aWQ9InBhY2thZ2UiLz48L3RwOkNvbGxhYm9yYXRpb25Qcm90b2NvbFByb2ZpbGU+')
GO
INSERT INTO [dbo].[template_ebxml_cpp] ([template_ebxml_cpp_id], [name], [process_id], [xml_cpp_base64]) VALUES (4, 'MFR', 4, 'PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiPz48dHA6Q29sbGFib3JhdGlvblByb3RvY29sUHJvZmlsZSB4bWxuczp0cD0iaHR0cDovL3d3dy5vYXNpcy1vcGVuLm9yZy9jb21taXR0ZWVzL2VieG1sLWNwcGEvc2NoZW1hL2NwcC1jcGEtMl8wLnhzZCIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiIHRwOmNwcGlkPSJNRlIiIHRwOnZlcnNpb249IjJfMGIiPjx0cDpQYXJ0eUluZm8gdHA6cGFydHlOYW1lPSJDb21wYW55QSIgdHA6ZGVmYXVsdE1zaENoYW5uZWxJZD0iY2hhbm5lbCIgdHA6ZGVmYXVsdE1zaFBhY2thZ2VJZD0icGFja2FnZSI+PHRwOlBhcnR5SWQ+Q29tcGFueUE8L3RwOlBhcnR5SWQ+PHRwOlBhcnR5UmVmIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOkNvbXBhbnlBIi8+PHRwOkNvbGxhYm9yYXRpb25Sb2xlPjx0cDpQcm9jZXNzU3BlY2lmaWNhdGlvbiB0cDpuYW1lPSJTLU1mcl9BYm9ydC0zLjAiIHRwOnZlcnNpb249IjEuMCIgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46Uy1NZnJfQWJvcnQtMy4wIi8+PHRwOlJvbGUgdHA6bmFtZT0iUy1NZnJfQWJvcnQtMy4wIiB4bGluazp0eXBlPSJzaW1wbGUiIHhsaW5rOmhyZWY9InVybjpTLU1mcl9BYm9ydC0zLjAiLz48dHA6U2VydmljZUJpbmRpbmc+PHRwOlNlcnZpY2U+Uy1NZnJfQWJvcnQtMy4wPC90cDpTZXJ2aWNlPjx0cDpDYW5TZW5kPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJzZW5kMSIgdHA6YWN0aW9uPSJNRlJBYm9ydCIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuU2VuZD48dHA6Q2FuUmVjZWl2ZT48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0icmVjZWl2ZTEiIHRwOmFjdGlvbj0iTUZSQWJvcnQiIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblJlY2VpdmU+PHRwOkNhblNlbmQ+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InNlbmQyIiB0cDphY3Rpb249IkFQUFJFQyIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuU2VuZD48dHA6Q2FuUmVjZWl2ZT48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0icmVjZWl2ZTIiIHRwOmFjdGlvbj0iQVBQUkVDIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5SZWNlaXZlPjwvdHA6U2VydmljZUJpbmRpbmc+PC90cDpDb2xsYWJvcmF0aW9uUm9sZT48dHA6Q29sbGFib3JhdGlvblJvbGU+PHRwOlByb2Nlc3NTcGVjaWZpY2F0aW9uIHRwOm5hbWU9IlMtTWZyX0ZvZHNlbC0xLjAiIHRwOnZlcnNpb249IjEuMCIgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46Uy1NZnJfRm9kc2VsLTEuMCIvPjx0cDpSb2xlIHRwOm5hbWU9IlMtTWZyX0ZvZHNlbC0xLjAiIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOlMtTWZyX0ZvZHNlbC0xLjAiLz48dHA6U2VydmljZUJpbmRpbmc+PHRwOlNlcnZpY2U+Uy1NZnJfRm9kc2VsLTEuMDwvdHA6U2VydmljZT48dHA6Q2FuU2VuZD48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0ic2VuZDMiIHRwOmFjdGlvbj0iTUZSRm9kc2VsIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5TZW5kPjx0cDpDYW5SZWNlaXZlPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJyZWNlaXZlMyIgdHA6YWN0aW9uPSJNRlJGb2RzZWwiIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblJlY2VpdmU+PHRwOkNhblNlbmQ+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InNlbmQ0IiB0cDphY3Rpb249IkFQUFJFQyIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuU2VuZD48dHA6Q2FuUmVjZWl2ZT48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0icmVjZWl2ZTQiIHRwOmFjdGlvbj0iQVBQUkVDIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5SZWNlaXZlPjwvdHA6U2VydmljZUJpbmRpbmc+PC90cDpDb2xsYWJvcmF0aW9uUm9sZT48dHA6Q29sbGFib3JhdGlvblJvbGU+PHRwOlByb2Nlc3NTcGVjaWZpY2F0aW9uIHRwOm5hbWU9IlMtTkVPIiB0cDp2ZXJzaW9uPSIxLjAiIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOlMtTkVPIi8+PHRwOlJvbGUgdHA6bmFtZT0iUy1ORU8iIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOlMtTkVPIi8+PHRwOlNlcnZpY2VCaW5kaW5nPjx0cDpTZXJ2aWNlPlMtTkVPPC90cDpTZXJ2aWNlPjx0cDpDYW5TZW5kPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJzZW5kNSIgdHA6YWN0aW9uPSJORU8iIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblNlbmQ+PHRwOkNhblJlY2VpdmU+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InJlY2VpdmU1IiB0cDphY3Rpb249Ik5FTyIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuUmVjZWl2ZT48dHA6Q2FuU2VuZD48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0ic2VuZDYiIHRwOmFjdGlvbj0iQVBQUkVDIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5TZW5kPjx0cDpDYW5SZWNlaXZlPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJyZWNlaXZlNiIgdHA6YWN0aW9uPSJBUFBSRUMiIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblJlY2VpdmU+PC90cDpTZXJ2aWNlQmluZGluZz48L3RwOkNvbGxhYm9yYXRpb25Sb2xlPjx0cDpEZWxpdmVyeUNoYW5uZWwgdHA6Y2hhbm5lbElkPSJjaGFubmVsIiB0cDp0cmFuc3BvcnRJZD0ic210cCIgdHA6ZG9jRXhjaGFuZ2VJZD0iZG9jZXhjaGFuZ2UiPjx0cDpNZXNzYWdpbmdDaGFyYWN0ZXJpc3RpY3MgdHA6c3luY1JlcGx5TW9kZT0ibm9uZSIgdHA6YWNrUmVxdWVzdGVkPSJhbHdheXMiIHRwOmFja1NpZ25hdHVyZVJlcXVlc3RlZD0iYWx3YXlzIiB0cDpkdXBsaWNhdGVFbGltaW5hdGlvbj0iYWx3YXlzIiB0cDphY3Rvcj0idXJuOm9hc2lzOm5hbWVzOnRjOmVieG1sLW1zZzphY3Rvcjp0b1BhcnR5TVNIIi8+PC90cDpEZWxpdmVyeUNoYW5uZWw+PHRwOlRyYW5zcG9ydCB0cDp0cmFuc3BvcnRJZD0ic210cCI+PHRwOlRyYW5zcG9ydFNlbmRlcj48dHA6VHJhbnNwb3J0UHJvdG9jb2wgdHA6dmVyc2lvbj0iMS4wIj5TTVRQPC90cDpUcmFuc3BvcnRQcm90b2NvbD48L3RwOlRyYW5zcG9ydFNlbmRlcj48dHA6VHJhbnNwb3J0UmVjZWl2ZXI+PHRwOlRyYW5zcG9ydFByb3RvY29sIHRwOnZlcnNpb249IjEuMCI+U01UUDwvdHA6VHJhbnNwb3J0UHJvdG9jb2w+PHRwOkVuZHBvaW50IHRwOnVyaT0ibWFpbHRvOkNvbXBhbnlBIi8+PC90cDpUcmFuc3BvcnRSZWNlaXZlcj48L3RwOlRyYW5zcG9ydD48dHA6RG9jRXhjaGFuZ2UgdHA6ZG9jRXhjaGFuZ2VJZD0iZG9jZXhjaGFuZ2UiPjx0cDplYlhNTFNlbmRlckJpbmRpbmcgdHA6dmVyc2lvbj0iMi4wIj48dHA6UmVsaWFibGVNZXNzYWdpbmc+PHRwOlJldHJpZXM+NTwvdHA6UmV0cmllcz48dHA6UmV0cnlJbnRlcnZhbD5QVDEySDwvdHA6UmV0cnlJbnRlcnZhbD48dHA6TWVzc2FnZU9yZGVyU2VtYW50aWNzPk5vdEd1YXJhbnRlZWQ8L3RwOk1lc3NhZ2VPcmRlclNlbWFudGljcz48L3RwOlJlbGlhYmxlTWVzc2FnaW5nPjwvdHA6ZWJYTUxTZW5kZXJCaW5kaW5nPjx0cDplYlhNTFJlY2VpdmVyQmluZGluZyB0cDp2ZXJzaW9uPSIyLjAiPjx0cDpSZWxpYWJsZU1lc3NhZ2luZz48dHA6UmV0cmllcz41PC90cDpSZXRyaWVzPjx0cDpSZXRyeUludGVydmFsPlBUMTJIPC90cDpSZXRyeUludGVydmFsPjx0cDpNZXNzYWdlT3JkZXJTZW1hbnRpY3M+Tm90R3VhcmFudGVlZDwvdHA6TWVzc2FnZU9yZGVyU2VtYW50aWNzPjwvdHA6UmVsaWFibGVNZXNzYWdpbmc+PC90cDplYlhNTFJlY2VpdmVyQmluZGluZz48L3RwOkRvY0V4Y2hhbmdlPjwvdHA6UGFydHlJbmZvPjx0cDpTaW1wbGVQYXJ0IHRwOmlkPSJwYXJ0IiB0cDptaW1ldHlwZT0idGV4dC94bWwiLz48dHA6UGFja2FnaW5nIHRwOmlkPSJwYWNrYWdlIi8+PC90cDpDb2xsYWJvcmF0aW9uUHJvdG9jb2xQcm9maWxlPg==')
GO
INSERT INTO [dbo].[template_ebxml_cpp] ([template_ebxml_cpp_id], [name], [process_id], [xml_cpp_base64]) VALUES (5, 'FenreRel', 5, 'PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiPz48dHA6Q29sbGFib3JhdGlvblByb3RvY29sUHJvZmlsZSB4bWxuczp0cD0iaHR0cDovL3d3dy5vYXNpcy1vcGVuLm9yZy9jb21taXR0ZWVzL2VieG1sLWNwcGEvc2NoZW1hL2NwcC1jcGEtMl8wLnhzZCIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiIHRwOmNwcGlkPSJGZW5yZVJlbCIgdHA6dmVyc2lvbj0iMl8wYiI+PHRwOlBhcnR5SW5mbyB0cDpwYXJ0eU5hbWU9IkNvbXBhbnlBIiB0cDpkZWZhdWx0TXNoQ2hhbm5lbElkPSJjaGFubmVsIiB0cDpkZWZhdWx0TXNoUGFja2FnZUlkPSJwYWNrYWdlIj48dHA6UGFydHlJZD5Db21wYW55QTwvdHA6UGFydHlJZD48dHA6UGFydHlSZWYgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46Q29tcGFueUEiLz48dHA6Q29sbGFib3JhdGlvblJvbGU+PHRwOlByb2Nlc3NTcGVjaWZpY2F0aW9uIHRwOm5hbWU9IlMtRkVOUkVSRUwiIHRwOnZlcnNpb249IjEuMCIgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46Uy1GRU5SRVJFTCIvPjx0cDpSb2xlIHRwOm5hbWU9IlMtRkVOUkVSRUwiIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOlMtRkVOUkVSRUwiLz48dHA6U2VydmljZUJpbmRpbmc+PHRwOlNlcnZpY2U+Uy1GRU5SRVJFTDwvdHA6U2VydmljZT48dHA6Q2FuU2VuZD48dHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZyB0cDppZD0ic2VuZDEiIHRwOmFjdGlvbj0iRkVOUkVSRUwiIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblNlbmQ+PHRwOkNhblJlY2VpdmU+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InJlY2VpdmUxIiB0cDphY3Rpb249IkZFTlJFUkVMIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5SZWNlaXZlPjwvdHA6U2VydmljZUJpbmRpbmc+PC90cDpDb2xsYWJvcmF0aW9uUm9sZT48dHA6RGVsaXZlcnlDaGFubmVsIHRwOmNoYW5uZWxJZD0iY2hhbm5lbCIgdHA6dHJhbnNwb3J0SWQ9InNtdHAiIHRwOmRvY0V4Y2hhbmdlSWQ9ImRvY2V4Y2hhbmdlIj48dHA6TWVzc2FnaW5nQ2hhcmFjdGVyaXN0aWNzIHRwOnN5bmNSZXBseU1vZGU9Im5vbmUiIHRwOmFja1JlcXVlc3RlZD0iYWx3YXlzIiB0cDphY2tTaWduYXR1cmVSZXF1ZXN0ZWQ9ImFsd2F5cyIgdHA6ZHVwbGljYXRlRWxpbWluYXRpb249ImFsd2F5cyIgdHA6YWN0b3I9InVybjpvYXNpczpuYW1lczp0YzplYnhtbC1tc2c6YWN0b3I6dG9QYXJ0eU1TSCIvPjwvdHA6RGVsaXZlcnlDaGFubmVsPjx0cDpUcmFuc3BvcnQgdHA6dHJhbnNwb3J0SWQ9InNtdHAiPjx0cDpUcmFuc3BvcnRTZW5kZXI+PHRwOlRyYW5zcG9ydFByb3RvY29sIHRwOnZlcnNpb249IjEuMCI+U01UUDwvdHA6VHJhbnNwb3J0UHJvdG9jb2w+PC90cDpUcmFuc3BvcnRTZW5kZXI+PHRwOlRyYW5zcG9ydFJlY2VpdmVyPjx0cDpUcmFuc3BvcnRQcm90b2NvbCB0cDp2ZXJzaW9uPSIxLjAiPlNNVFA8L3RwOlRyYW5zcG9ydFByb3RvY29sPjx0cDpFbmRwb2ludCB0cDp1cmk9Im1haWx0bzpDb21wYW55QSIvPjwvdHA6VHJhbnNwb3J0UmVjZWl2ZXI+PC90cDpUcmFuc3BvcnQ+PHRwOkRvY0V4Y2hhbmdlIHRwOmRvY0V4Y2hhbmdlSWQ9ImRvY2V4Y2hhbmdlIj48dHA6ZWJYTUxTZW5kZXJCaW5kaW5nIHRwOnZlcnNpb249IjIuMCI+PHRwOlJlbGlhYmxlTWVzc2FnaW5nPjx0cDpSZXRyaWVzPjU8L3RwOlJldHJpZXM+PHRwOlJldHJ5SW50ZXJ2YWw+UFQxMkg8L3RwOlJldHJ5SW50ZXJ2YWw+PHRwOk1lc3NhZ2VPcmRlclNlbWFudGljcz5Ob3RHdWFyYW50ZWVkPC90cDpNZXNzYWdlT3JkZXJTZW1hbnRpY3M+PC90cDpSZWxpYWJsZU1lc3NhZ2luZz48L3RwOmViWE1MU2VuZGVyQmluZGluZz48dHA6ZWJYTUxSZWNlaXZlckJpbmRpbmcgdHA6dmVyc2lvbj0iMi4wIj48dHA6UmVsaWFibGVNZXNzYWdpbmc+PHRwOlJldHJpZXM+NTwvdHA6UmV0cmllcz48dHA6UmV0cnlJbnRlcnZhbD5QVDEySDwvdHA6UmV0cnlJbnRlcnZhbD48dHA6TWVzc2FnZU9yZGVyU2VtYW50aWNzPk5vdEd1YXJhbnRlZWQ8L3RwOk1lc3NhZ2VPcmRlclNlbWFudGljcz48L3RwOlJlbGlhYmxlTWVzc2FnaW5nPjwvdHA6ZWJYTUxSZWNlaXZlckJpbmRpbmc+PC90cDpEb2NFeGNoYW5nZT48L3RwOlBhcnR5SW5mbz48dHA6U2ltcGxlUGFydCB0cDppZD0icGFydCIgdHA6bWltZXR5cGU9InRleHQveG1sIi8+PHRwOlBhY2thZ2luZyB0cDppZD0icGFja2FnZSIvPjwvdHA6Q29sbGFib3JhdGlvblByb3RvY29sUHJvZmlsZT4=')
GO
INSERT INTO [dbo].[template_ebxml_cpp] ([template_ebxml_cpp_id], [name], [process_id], [xml_cpp_base64]) VALUES (6, 'NPR', 6, 'PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiPz48dHA6Q29sbGFib3JhdGlvblByb3RvY29sUHJvZmlsZSB4bWxuczp0cD0iaHR0cDovL3d3dy5vYXNpcy1vcGVuLm9yZy9jb21taXR0ZWVzL2VieG1sLWNwcGEvc2NoZW1hL2NwcC1jcGEtMl8wLnhzZCIgeG1sbnM6eGxpbms9Imh0dHA6Ly93d3cudzMub3JnLzE5OTkveGxpbmsiIHRwOmNwcGlkPSJOUFIiIHRwOnZlcnNpb249IjJfMGIiPjx0cDpQYXJ0eUluZm8gdHA6cGFydHlOYW1lPSJDb21wYW55QSIgdHA6ZGVmYXVsdE1zaENoYW5uZWxJZD0iY2hhbm5lbCIgdHA6ZGVmYXVsdE1zaFBhY2thZ2VJZD0icGFja2FnZSI+PHRwOlBhcnR5SWQ+Q29tcGFueUE8L3RwOlBhcnR5SWQ+PHRwOlBhcnR5UmVmIHhsaW5rOnR5cGU9InNpbXBsZSIgeGxpbms6aHJlZj0idXJuOkNvbXBhbnlBIi8+PHRwOkNvbGxhYm9yYXRpb25Sb2xlPjx0cDpQcm9jZXNzU3BlY2lmaWNhdGlvbiB0cDpuYW1lPSJTLU5QUlV0dmVrc2xpbmciIHRwOnZlcnNpb249IjEuMCIgeGxpbms6dHlwZT0ic2ltcGxlIiB4bGluazpocmVmPSJ1cm46Uy1OUFJVdHZla3NsaW5nIi8+PHRwOlJvbGUgdHA6bmFtZT0iUy1OUFJVdHZla3NsaW5nIiB4bGluazp0eXBlPSJzaW1wbGUiIHhsaW5rOmhyZWY9InVybjpTLU5QUlV0dmVrc2xpbmciLz48dHA6U2VydmljZUJpbmRpbmc+PHRwOlNlcnZpY2U+Uy1OUFJVdHZla3NsaW5nPC90cDpTZXJ2aWNlPjx0cDpDYW5TZW5kPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJzZW5kMSIgdHA6YWN0aW9uPSJOUFJVdHZla3NsaW5nIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5TZW5kPjx0cDpDYW5SZWNlaXZlPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJyZWNlaXZlMSIgdHA6YWN0aW9uPSJOUFJVdHZla3NsaW5nIiB0cDpwYWNrYWdlSWQ9InBhY2thZ2UiPjx0cDpCdXNpbmVzc1RyYW5zYWN0aW9uQ2hhcmFjdGVyaXN0aWNzIHRwOmlzTm9uUmVwdWRpYXRpb25SZXF1aXJlZD0idHJ1ZSIgdHA6aXNOb25SZXB1ZGlhdGlvblJlY2VpcHRSZXF1aXJlZD0idHJ1ZSIgdHA6aXNDb25maWRlbnRpYWw9InBlcnNpc3RlbnQiIHRwOmlzQXV0aGVudGljYXRlZD0icGVyc2lzdGVudCIgdHA6aXNUYW1wZXJQcm9vZj0icGVyc2lzdGVudCIgdHA6aXNBdXRob3JpemF0aW9uUmVxdWlyZWQ9InRydWUiLz48dHA6Q2hhbm5lbElkPmNoYW5uZWw8L3RwOkNoYW5uZWxJZD48L3RwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmc+PC90cDpDYW5SZWNlaXZlPjx0cDpDYW5TZW5kPjx0cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nIHRwOmlkPSJzZW5kMiIgdHA6YWN0aW9uPSJBUFBSRUMiIHRwOnBhY2thZ2VJZD0icGFja2FnZSI+PHRwOkJ1c2luZXNzVHJhbnNhY3Rpb25DaGFyYWN0ZXJpc3RpY3MgdHA6aXNOb25SZXB1ZGlhdGlvblJlcXVpcmVkPSJ0cnVlIiB0cDppc05vblJlcHVkaWF0aW9uUmVjZWlwdFJlcXVpcmVkPSJ0cnVlIiB0cDppc0NvbmZpZGVudGlhbD0icGVyc2lzdGVudCIgdHA6aXNBdXRoZW50aWNhdGVkPSJwZXJzaXN0ZW50IiB0cDppc1RhbXBlclByb29mPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhvcml6YXRpb25SZXF1aXJlZD0idHJ1ZSIvPjx0cDpDaGFubmVsSWQ+Y2hhbm5lbDwvdHA6Q2hhbm5lbElkPjwvdHA6VGhpc1BhcnR5QWN0aW9uQmluZGluZz48L3RwOkNhblNlbmQ+PHRwOkNhblJlY2VpdmU+PHRwOlRoaXNQYXJ0eUFjdGlvbkJpbmRpbmcgdHA6aWQ9InJlY2VpdmUyIiB0cDphY3Rpb249IkFQUFJFQyIgdHA6cGFja2FnZUlkPSJwYWNrYWdlIj48dHA6QnVzaW5lc3NUcmFuc2FjdGlvbkNoYXJhY3RlcmlzdGljcyB0cDppc05vblJlcHVkaWF0aW9uUmVxdWlyZWQ9InRydWUiIHRwOmlzTm9uUmVwdWRpYXRpb25SZWNlaXB0UmVxdWlyZWQ9InRydWUiIHRwOmlzQ29uZmlkZW50aWFsPSJwZXJzaXN0ZW50IiB0cDppc0F1dGhlbnRpY2F0ZWQ9InBlcnNpc3RlbnQiIHRwOmlzVGFtcGVyUHJvb2Y9InBlcnNpc3RlbnQiIHRwOmlzQXV0aG9yaXphdGlvblJlcXVpcmVkPSJ0cnVlIi8+PHRwOkNoYW5uZWxJZD5jaGFubmVsPC90cDpDaGFubmVsSWQ+PC90cDpUaGlzUGFydHlBY3Rpb25CaW5kaW5nPjwvdHA6Q2FuUmVjZWl2ZT48L3RwOlNlcnZpY2VCaW5kaW5nPjwvdHA6Q29sbGFib3JhdGlvblJvbGU+PHRwOkRlbGl2ZXJ5Q2hhbm5lbCB0cDpjaGFubmVsSWQ9ImNoYW5uZWwiIHRwOnRyYW5zcG9ydElkPSJzbXRwIiB0cDpkb2NFeGNoYW5nZUlkPSJkb2NleGNoYW5nZSI+PHRwOk1lc3NhZ2luZ0NoYXJhY3RlcmlzdGljcyB0cDpzeW5jUmVwbHlNb2RlPSJub25lIiB0cDphY2tSZXF1ZXN0ZWQ9ImFsd2F5cyIgdHA6YWNrU2lnbmF0dXJlUmVxdWVzdGVkPSJhbHdheXMiIHRwOmR1cGxpY2F0ZUVsaW1pbmF0aW9uPSJhbHdheXMiIHRwOmFjdG9yPSJ1cm46b2FzaXM6bmFtZXM6dGM6ZWJ4bWwtbXNnOmFjdG9yOnRvUGFydHlNU0giLz48L3RwOkRlbGl2ZXJ5Q2hhbm5lbD48dHA6VHJhbnNwb3J0IHRwOnRyYW5zcG9ydElkPSJzbXRwIj48dHA6VHJhbnNwb3J0U2VuZGVyPjx0cDpUcmFuc3BvcnRQcm90b2NvbCB0cDp2ZXJzaW9uPSIxLjAiPlNNVFA8L3RwOlRyYW5zcG9ydFByb3RvY29sPjwvdHA6VHJhbnNwb3J0U2VuZGVyPjx0cDpUcmFuc3BvcnRSZWNlaXZlcj48dHA6VHJhbnNwb3J0UHJvdG9jb2wgdHA6dmVyc2lvbj0iMS4wIj5TTVRQPC90cDpUcmFuc3BvcnRQcm90b2NvbD48dHA6RW5kcG9pbnQgdHA6dXJpPSJtYWlsdG86Q29tcGFueUEiLz48L3RwOlRyYW5zcG9ydFJlY2VpdmVyPjwvdHA6VHJhbnNwb3J0Pjx0cDpEb2NFeGNoYW5nZSB0cDpkb2NFeGNoYW5nZUlkPSJkb2NleGNoYW5nZSI+PHRwOmViWE1MU2VuZGVyQmluZGluZyB0cDp2ZXJzaW9uPSIyLjAiPjx0cDpSZWxpYWJsZU1lc3NhZ2luZz48dHA6UmV0cmllcz41PC90cDpSZXRyaWVzPjx0cDpSZXRyeUludGVydmFsPlBUMTJIPC90cDpSZXRyeUludGVydmFsPjx0cDpNZXNzYWdlT3JkZXJTZW1hbnRpY3M+Tm90R3VhcmFudGVlZDwvdHA6TWVzc2FnZU9yZGVyU2VtYW50aWNzPjwvdHA6UmVsaWFibGVNZXNzYWdpbmc+PC90cDplYlhNTFNlbmRlckJpbmRpbmc+PHRwOmViWE1MUmVjZWl2ZXJCaW5kaW5nIHRwOnZlcnNpb249IjIuMCI+PHRwOlJlbGlhYmxlTWVzc2FnaW5nPjx0cDpSZXRyaWVzPjU8L3RwOlJldHJpZXM+PHRwOlJldHJ5SW50ZXJ2YWw+UFQxMkg8L3RwOlJldHJ5SW50ZXJ2YWw+PHRwOk1lc3NhZ2VPcmRlclNlbWFudGljcz5Ob3RHdWFyYW50ZWVkPC90cDpNZXNzYWdlT3JkZXJTZW1hbnRpY3M+PC90cDpSZWxpYWJsZU1lc3NhZ2luZz48L3RwOmViWE1MUmVjZWl2ZXJCaW5kaW5nPjwvdHA6RG9jRXhjaGFuZ2U+PC90cDpQYXJ0eUluZm8+PHRwOlNpbXBsZVBhcnQgdHA6aWQ9InBhcnQiIHRwOm1pbWV0eXBlPSJ0ZXh0L3htbCIvPjx0cDpQYWNrYWdpbmcgdHA6aWQ9InBhY2thZ2UiLz48L3RwOkNvbGxhYm9yYXRpb25Qcm90b2NvbFByb2ZpbGU+')
GO
INSERT INTO [dbo].[setting] DEFAULT VALUES
GO
INSERT INTO [dbo].[service_config] DEFAULT VALUES
GO
INSERT INTO [dbo].[version] ([version]) VALUES ('1.0.68')
