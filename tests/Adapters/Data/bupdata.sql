-- Test data: the tables, procedures and functions of the BupData database that BupDataApplicationAdapter
-- uses. The tables are T-SQL; the procedures and functions are written for the PostgreSQL behind the SQL
-- Server stand-in (a procedure's rows affected are the rows its function returns).
CREATE TABLE INSTITUSJONID (NR int NOT NULL, IDTYPE varchar(10) NOT NULL, ID varchar(20) NOT NULL)
CREATE TABLE PASIENT (NR int NOT NULL, FNR varchar(11) NOT NULL, INSTITUSJON int NOT NULL)
CREATE TABLE SAK (NR int NOT NULL, PASIENT int NOT NULL, INSTITUSJON int NOT NULL, ANSVARLIG varchar(10), AKTIV bit NOT NULL)
CREATE TABLE BUPKOMMESSAGETYPE (NAME varchar(50) NOT NULL, MSGTYPE char(1) NOT NULL)
CREATE TABLE BUPKOMMESSAGE (MSGID uniqueidentifier NOT NULL, INSTITUTION int NOT NULL, DELETEDDATE datetime, PROCESSEDDATE datetime,
  SAVEDDATE datetime, FOLDER int NOT NULL, EMPLOYEEID varchar(10), SENDER varchar(100), RECIPIENT varchar(100), CONVERSATIONID varchar(50),
  SUBJECT varchar(200), MESSAGETYPE char(1), SENTDATE datetime, RECEIVEDDATE datetime, PATIENTNR int, CASENR int, APPRECHTML text,
  APPREC varbinary(max), MSGHTML text, MSG varbinary(max), MSGIDXREF varchar(50), ISREPLY bit)
CREATE TABLE FENRERELPAS (FNR varchar(11), INSTITUTION int, FENRERELID varchar(50))
CREATE TABLE SYSINFO (NR varchar(10) NOT NULL, SMSENABLE bit NOT NULL)
CREATE TABLE SMSSENDING (ID varchar(10) NOT NULL, INSTITUSJON varchar(10) NOT NULL, MOBILNR varchar(20), SMS_TEKST varchar(160),
  AVTALE_TIDSPUNKT datetime NOT NULL, UTSENDING_TIDSPUNKT datetime NOT NULL, SMS_SENDT bit NOT NULL)

CREATE FUNCTION fn_GetInstitutionNrByTypeAndId("TYPE" varchar, "ID" varchar) RETURNS int AS
  'SELECT NR FROM INSTITUSJONID WHERE IDTYPE = $1 AND ID = $2' LANGUAGE sql
CREATE FUNCTION fn_GetPatientNrByPatientFnr("PATIENTFNR" varchar, "INSTITUTIONNR" int) RETURNS int AS
  'SELECT NR FROM PASIENT WHERE FNR = $1 AND INSTITUSJON = $2' LANGUAGE sql
CREATE FUNCTION fn_GetActiveCaseNrByPatientNr("PATIENTNR" int, "INSTITUTIONNR" int, "MESSAGETYPE" char) RETURNS int AS
  'SELECT NR FROM SAK WHERE PASIENT = $1 AND INSTITUSJON = $2 AND AKTIV' LANGUAGE sql
CREATE FUNCTION fn_GetResponsibleEmployeeIdByCaseNr("CASENR" int, "MESSAGETYPE" char) RETURNS varchar AS
  'SELECT ANSVARLIG FROM SAK WHERE NR = $1' LANGUAGE sql
CREATE FUNCTION sp_BupKomMessageType_Select("NAME" varchar, OUT "MSGTYPE" char) AS
  'SELECT MSGTYPE FROM BUPKOMMESSAGETYPE WHERE NAME = $1' LANGUAGE sql
CREATE FUNCTION SP_BUPKOMMESSAGE_INSERT("MsgId" uniqueidentifier, "Institution" int, "DeletedDate" datetime, "ProcessedDate" datetime,
  "SavedDate" datetime, "Folder" int, "EmployeeId" varchar, "Sender" varchar, "Recipient" varchar, "ConversationId" varchar,
  "Subject" varchar, "MessageType" char, "SentDate" datetime, "ReceivedDate" datetime, "PatientNr" int, "CaseNr" int,
  "AppRecHtml" text, "AppRec" varbinary, "MsgHtml" text, "Msg" varbinary, "MsgIdXRef" varchar, "IsReply" bit) RETURNS SETOF int AS
  'INSERT INTO BUPKOMMESSAGE VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22) RETURNING 1'
  LANGUAGE sql
CREATE FUNCTION sp_BupKomMessageAppRec_Insert("MsgId" uniqueidentifier, "AppRec" varbinary, "Html" text) RETURNS SETOF int AS
  'UPDATE BUPKOMMESSAGE SET APPREC = $2, APPRECHTML = $3 WHERE MSGID = $1 AND SENTDATE IS NOT NULL RETURNING 1' LANGUAGE sql
CREATE FUNCTION sp_FenreRelPas_Insert("FNR" varchar, "INSTITUTION" int, "FENRERELID" varchar) RETURNS SETOF int AS
  'INSERT INTO FENRERELPAS VALUES ($1, $2, $3) RETURNING 1' LANGUAGE sql

INSERT INTO INSTITUSJONID VALUES (7, 'HER', '222')
INSERT INTO INSTITUSJONID VALUES (7, 'HER', '223')
INSERT INTO PASIENT VALUES (41, '15037510081', 7)
INSERT INTO SAK VALUES (900, 41, 7, 'ANNE', 1)
INSERT INTO BUPKOMMESSAGETYPE VALUES ('HODEMELDING', 'D')
INSERT INTO SYSINFO VALUES ('7', 1)
INSERT INTO SYSINFO VALUES ('8', 0)
