CREATE TABLE [dbo].[xSMS_version] (
    [version] VARCHAR(255) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[xSMS_provider] (
    [provider_id] INT NOT NULL PRIMARY KEY,
    [provider_name] VARCHAR(255) NOT NULL
)
GO
CREATE TABLE [dbo].[xSMS_smslink_setting] (
    [smslink_setting_id] INT NOT NULL PRIMARY KEY,
    [host] VARCHAR(255) NOT NULL,
    [port] INT NOT NULL,
    [username] VARCHAR(255) NOT NULL,
    [password] VARCHAR(255) NOT NULL,
    [timeout_seconds] INT NOT NULL,
    [use_proxy] BIT NOT NULL,
    [proxy_host] VARCHAR(255) NULL,
    [proxy_port] INT NULL,
    [proxy_username] VARCHAR(255) NULL,
    [proxy_password] VARCHAR(255) NULL
)
GO
CREATE TABLE [dbo].[xSMS_queue] (
    [queue_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sender] VARCHAR(255) NOT NULL,
    [recipient] VARCHAR(255) NOT NULL,
    [message] VARCHAR(MAX) NOT NULL,
    [send_time] DATETIME NULL,
    [insert_time] DATETIME NOT NULL,
    [owner_guid] VARCHAR(255) NOT NULL
)
GO
CREATE TABLE [dbo].[xSMS_log] (
    [log_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [sender] VARCHAR(255) NOT NULL,
    [recipient] VARCHAR(255) NOT NULL,
    [message] VARCHAR(MAX) NOT NULL,
    [send_time] DATETIME NULL,
    [queue_insert_time] DATETIME NOT NULL,
    [logged_time] DATETIME NOT NULL,
    [provider_ref] VARCHAR(255) NULL,
    [provider_status] VARCHAR(255) NULL,
    [provider_status_message] VARCHAR(MAX) NULL,
    [provider_status_time] DATETIME NULL,
    [provider_name] VARCHAR(255) NOT NULL,
    [owner_guid] VARCHAR(255) NOT NULL
)
GO
CREATE TABLE [dbo].[xSMS_log_data] (
    [log_data_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [log_data_key] VARCHAR(255) NOT NULL,
    [log_data_value] VARCHAR(255) NOT NULL,
    [log_id] INT NULL REFERENCES [dbo].[xSMS_log] ([log_id]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[xSMS_template] (
    [template_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [template_name] VARCHAR(255) NOT NULL,
    [template_text] VARCHAR(MAX) NOT NULL,
    [owner_guid] VARCHAR(255) NOT NULL
)
GO
INSERT INTO [dbo].[xSMS_version] ([version]) VALUES ('0.0.4')
