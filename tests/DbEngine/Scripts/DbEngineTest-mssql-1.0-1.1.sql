ALTER TABLE [dbo].[dbe_item] ADD [created] DATETIME NULL
GO
UPDATE [dbo].[dbe_version] SET [version] = '1.1'
