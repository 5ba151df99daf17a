-- Test data: the tables of the Opus database that OpusApplicationAdapter writes.
CREATE TABLE NoNAVResponseMessage (BirthDate datetime, PersonalNo varchar(11), ExternalMessageTypeId varchar(50) NOT NULL,
  MessageGUID varchar(50) NOT NULL, RefToParentGUID varchar(50), RefToConversationGUID varchar(50), xmlMessage varbinary(max),
  MessageDate datetime, SenderTopOrg varchar(100), SenderPerson varchar(100), ReceiverTopOrg varchar(100), ReceiverPerson varchar(100),
  ApprecStatus varchar(1))
CREATE TABLE lnkBetalingEDI (MessageGUID varchar(50) NOT NULL, EDIStatus char(1))
INSERT INTO lnkBetalingEDI VALUES ('6f1c2d3e-0000-4000-8000-0000000000f1', 'S')
