CREATE TABLE [dbo].[xAR_version] (
    [version] VARCHAR(255) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[xAR_contact] (
    [contact_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_guid] VARCHAR(255) NOT NULL UNIQUE,
    [contact_type] INT NOT NULL,
    [contact_owner] INT NOT NULL,
    [parent_organization_contact_id] INT NULL REFERENCES [dbo].[xAR_contact] ([contact_id]),
    [her_id] VARCHAR(255) NULL,
    [valid_from] DATETIME NULL,
    [valid_to] DATETIME NULL,
    [original_her_id] VARCHAR(255) NULL,
    [original_valid_from] DATETIME NULL,
    [original_valid_to] DATETIME NULL,
    [certificate_encrypt] VARCHAR(MAX) NULL,
    [certificate_sign] VARCHAR(MAX) NULL,
    [last_her_sync] DATETIME NULL
)
GO
CREATE TABLE [dbo].[xAR_organization] (
    [contact_id] INT NOT NULL PRIMARY KEY REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [organization_name] VARCHAR(255) NULL,
    [county_number] VARCHAR(255) NULL,
    [county_name] VARCHAR(255) NULL,
    [resh_id] VARCHAR(255) NULL,
    [organization_number] VARCHAR(255) NULL,
    [derived_organization_id] VARCHAR(255) NULL,
    [original_organization_name] VARCHAR(255) NULL,
    [original_county_number] VARCHAR(255) NULL,
    [original_county_name] VARCHAR(255) NULL,
    [original_resh_id] VARCHAR(255) NULL,
    [original_organization_number] VARCHAR(255) NULL,
    [original_derived_organization_id] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAR_person] (
    [contact_id] INT NOT NULL PRIMARY KEY REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [sur_name] VARCHAR(255) NULL,
    [given_name] VARCHAR(255) NULL,
    [hpr_number] VARCHAR(255) NULL,
    [birth_number] VARCHAR(255) NULL,
    [original_sur_name] VARCHAR(255) NULL,
    [original_given_name] VARCHAR(255) NULL,
    [original_hpr_number] VARCHAR(255) NULL,
    [original_birth_number] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAR_service] (
    [contact_id] INT NOT NULL PRIMARY KEY REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [service_code] VARCHAR(255) NULL,
    [service_description] VARCHAR(255) NULL,
    [service_group] VARCHAR(255) NULL,
    [service_group_description] VARCHAR(255) NULL,
    [original_service_code] VARCHAR(255) NULL,
    [original_service_description] VARCHAR(255) NULL,
    [original_service_group] VARCHAR(255) NULL,
    [original_service_group_description] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAR_contact_electronic_address] (
    [contact_electronic_address_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [address_type] VARCHAR(20) NOT NULL,
    [address] VARCHAR(255) NULL,
    [description] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAR_original_contact_electronic_address] (
    [original_contact_electronic_address_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [address_type] VARCHAR(20) NOT NULL,
    [address] VARCHAR(255) NULL,
    [description] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAR_contact_geographic_address] (
    [contact_geographic_address_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [address_type] VARCHAR(20) NOT NULL,
    [streetname] VARCHAR(255) NULL,
    [streetnumber] VARCHAR(255) NULL,
    [zip_code] VARCHAR(255) NULL,
    [postal_area] VARCHAR(255) NULL,
    [po_box_number] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAR_original_contact_geographic_address] (
    [original_contact_geographic_address_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [address_type] VARCHAR(20) NOT NULL,
    [streetname] VARCHAR(255) NULL,
    [streetnumber] VARCHAR(255) NULL,
    [zip_code] VARCHAR(255) NULL,
    [postal_area] VARCHAR(255) NULL,
    [po_box_number] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAR_contact_ident] (
    [xAR_contact_ident_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [type_id] VARCHAR(255) NOT NULL,
    [ident] VARCHAR(255) NOT NULL
)
GO
CREATE TABLE [dbo].[xAR_contact_certificate] (
    [certificate_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [certificate_pem] VARCHAR(MAX) NULL,
    [serial] VARCHAR(45) NULL,
    [dn] VARCHAR(MAX) NULL
)
GO
CREATE TABLE [dbo].[xAR_contact_detail_field_group] (
    [contact_detail_field_group_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAR_contact] ([contact_id]) ON DELETE CASCADE,
    [group_type] INT NOT NULL,
    [description] VARCHAR(MAX) NULL
)
GO
CREATE TABLE [dbo].[xAR_contact_detail_field] (
    [contact_detail_field_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_detail_field_group_id] INT NOT NULL REFERENCES [dbo].[xAR_contact_detail_field_group] ([contact_detail_field_group_id]) ON DELETE CASCADE,
    [field_name] VARCHAR(100) NOT NULL,
    [field_value] VARCHAR(MAX) NULL,
    [original_field_value] VARCHAR(MAX) NULL,
    [description] VARCHAR(MAX) NULL
)
GO
CREATE TABLE [dbo].[xAR_settings] (
    [xAR_settings_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [her_ws_address] VARCHAR(MAX) NULL,
    [her_ws_user] VARCHAR(255) NULL,
    [her_ws_password] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAR_her_sync_log] (
    [xAR_her_sync_log_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sync_time] DATETIME NULL,
    [new_organizations] INT NULL,
    [new_persons] INT NULL,
    [new_services] INT NULL,
    [updated_organizations] INT NULL,
    [updated_persons] INT NULL,
    [updated_services] INT NULL,
    [errors] VARCHAR(MAX) NULL
)
GO
INSERT INTO [dbo].[xAR_version] ([version]) VALUES ('0.0.1')
