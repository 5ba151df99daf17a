CREATE TABLE [dbo].[dbb_version] (
    [version] NVARCHAR(255) NOT NULL PRIMARY KEY
)
GO
INSERT INTO [dbo].[dbb_version] ([version]) VALUES ('1.0')
