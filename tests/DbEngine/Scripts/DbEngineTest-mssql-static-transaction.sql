IF NOT EXISTS (SELECT * FROM [dbo].[dbe_item] WHERE [name] = 'seed')
    INSERT INTO [dbo].[dbe_item] ([name], [active]) VALUES ('seed', 1)
