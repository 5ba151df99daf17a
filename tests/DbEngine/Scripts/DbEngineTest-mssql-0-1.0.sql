CREATE TABLE [dbo].[dbe_version] (
    [version] NVARCHAR(255) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[dbe_item] (
    [item_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY CLUSTERED,
    [name] NVARCHAR(50) NOT NULL,
    [active] BIT NOT NULL DEFAULT 1
)
GO
INSERT INTO [dbo].[dbe_version] ([version]) VALUES ('1.0')
