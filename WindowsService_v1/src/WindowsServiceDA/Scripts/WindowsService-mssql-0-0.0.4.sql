CREATE TABLE [dbo].[xWS_version] (
    [version] VARCHAR(255) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[xWS_service] (
    [service_id] INT NOT NULL PRIMARY KEY,
    [service_name] VARCHAR(255) NOT NULL,
    [service_config_reload_counter] INT NULL
)
GO
CREATE TABLE [dbo].[xWS_service_data] (
    [service_data_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [data_type] VARCHAR(255) NOT NULL,
    [data_value] VARCHAR(255) NOT NULL,
    [service_id] INT NULL REFERENCES [dbo].[xWS_service] ([service_id]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[xWS_schedule] (
    [schedule_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [last_run] DATETIME NULL,
    [run_interval] INT NOT NULL,
    [active] BIT NOT NULL,
    [task_desc] VARCHAR(255) NULL,
    [task_type] TINYINT NOT NULL,
    [service_id] INT NOT NULL REFERENCES [dbo].[xWS_service] ([service_id]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[xWS_log_startup] (
    [log_startup_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [date_created] DATETIME NOT NULL,
    [action_type] INT NOT NULL,
    [action_description] VARCHAR(255) NULL,
    [service_id] INT NOT NULL REFERENCES [dbo].[xWS_service] ([service_id]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[xWS_log_error_service] (
    [log_error_service_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [date_created] DATETIME NOT NULL,
    [logger] VARCHAR(255) NOT NULL,
    [level] VARCHAR(20) NOT NULL,
    [thread] VARCHAR(255) NOT NULL,
    [message] VARCHAR(MAX) NOT NULL,
    [exception] VARCHAR(MAX) NULL,
    [service_id] INT NOT NULL REFERENCES [dbo].[xWS_service] ([service_id]) ON DELETE CASCADE
)
GO
INSERT INTO [dbo].[xWS_version] ([version]) VALUES ('0.0.4')
