CREATE TABLE [Roles] (
	[RolId] smallint NOT NULL PRIMARY KEY,
	[RolNombre] varchar(40) NOT NULL,
	[RolDescripcion] varchar
);
