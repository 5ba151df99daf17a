CREATE TABLE [dbo].[xAB_version] (
    [version] VARCHAR(255) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[xAB_contact] (
    [contact_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_guid] VARCHAR(255) NOT NULL,
    [owner_guid] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAB_contact_type] (
    [contact_type_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_type] INT NOT NULL,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAB_contact] ([contact_id]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[xAB_contact_ident] (
    [contact_ident_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAB_contact] ([contact_id]) ON DELETE CASCADE,
    [ident_type] VARCHAR(255) NOT NULL,
    [ident] VARCHAR(255) NOT NULL
)
GO
CREATE TABLE [dbo].[xAB_contact_field] (
    [contact_field_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAB_contact] ([contact_id]) ON DELETE CASCADE,
    [field_name] VARCHAR(255) NOT NULL,
    [field_value] VARCHAR(MAX) NULL
)
GO
CREATE TABLE [dbo].[xAB_contact_group] (
    [contact_group_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [group_type] INT NOT NULL,
    [name] VARCHAR(255) NOT NULL,
    [description] VARCHAR(MAX) NULL,
    [owner_guid] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xAB_contact_group_has_contact] (
    [contact_group_id] INT NOT NULL REFERENCES [dbo].[xAB_contact_group] ([contact_group_id]) ON DELETE CASCADE,
    [contact_id] INT NOT NULL REFERENCES [dbo].[xAB_contact] ([contact_id]) ON DELETE CASCADE,
    PRIMARY KEY ([contact_group_id], [contact_id])
)
GO
INSERT INTO [dbo].[xAB_version] ([version]) VALUES ('0.0.5')
