ALTER TABLE [dbo].[dbb_version] ADD [note] NVARCHAR(10) NULL
