-- Test data: the tables of the Profil database that ProfilApplicationAdapter writes.
CREATE TABLE OM_INNBOKS (FODT_DATO datetime, PERSNR varchar(11), MELDINGS_TYPE varchar(50) NOT NULL, MELDINGS_ID varchar(50) NOT NULL,
  FORRIGE_ID varchar(50), DIALOG_ID varchar(50), MELDING varbinary(max), MELDINGS_DATO datetime, FRA_ORG varchar(100),
  FRA_ORG2 varchar(100), FRA_PERS varchar(100), TIL_ORG varchar(100), TIL_ORG2 varchar(100), AUT_HERID varchar(20),
  TIL_PERS varchar(100), APPREC_STATUS varchar(1))
CREATE TABLE OM_MELDINGER (MELDINGS_ID varchar(50) NOT NULL, KVITTERINGS_STATUS char(1))
INSERT INTO OM_MELDINGER VALUES ('6f1c2d3e-0000-4000-8000-0000000000f1', 'S')
