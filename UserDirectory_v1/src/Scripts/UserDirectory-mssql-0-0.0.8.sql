CREATE TABLE [dbo].[xUD_version] (
    [version] VARCHAR(255) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[xUD_global_setting] (
    [global_setting_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [default_session_timeout_seconds] INT NOT NULL,
    [default_language] VARCHAR(255) NOT NULL
)
GO
CREATE TABLE [dbo].[xUD_org] (
    [org_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [org_name] VARCHAR(255) NOT NULL,
    [org_guid] VARCHAR(255) NOT NULL UNIQUE
)
GO
CREATE TABLE [dbo].[xUD_org_data] (
    [org_data_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [data_type] VARCHAR(255) NOT NULL,
    [data_value] VARCHAR(255) NOT NULL,
    [org_id] INT NOT NULL REFERENCES [dbo].[xUD_org] ([org_id]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[xUD_users] (
    [user_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [username] VARCHAR(255) NULL UNIQUE,
    [password_hash] VARCHAR(255) NULL,
    [user_guid] VARCHAR(255) NOT NULL UNIQUE
)
GO
CREATE TABLE [dbo].[xUD_role] (
    [role_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [user_id] INT NOT NULL REFERENCES [dbo].[xUD_users] ([user_id]) ON DELETE CASCADE,
    [role_type_id] TINYINT NOT NULL,
    [org_id] INT NULL REFERENCES [dbo].[xUD_org] ([org_id]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[xUD_user_data] (
    [user_data_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [data_type] VARCHAR(255) NOT NULL,
    [data_value] VARCHAR(255) NOT NULL,
    [user_id] INT NOT NULL REFERENCES [dbo].[xUD_users] ([user_id]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[xUD_session] (
    [session_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [user_id] INT NOT NULL REFERENCES [dbo].[xUD_users] ([user_id]) ON DELETE CASCADE,
    [token] VARCHAR(255) NOT NULL UNIQUE,
    [timeout_seconds] INT NULL,
    [date_last_used] DATETIME NOT NULL,
    [date_timeout] DATETIME NULL,
    [date_created] DATETIME NOT NULL,
    [application_domain] VARCHAR(255) NOT NULL,
    [client_ip_address] VARCHAR(255) NOT NULL
)
GO
INSERT INTO [dbo].[xUD_global_setting] ([default_session_timeout_seconds], [default_language]) VALUES (3600, 'nb-NO')
GO
INSERT INTO [dbo].[xUD_version] ([version]) VALUES ('0.0.8')
