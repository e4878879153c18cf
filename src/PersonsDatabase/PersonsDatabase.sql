create table Persons (
	PersonId integer not null primary key,
	FirstName text(50),
	LastName text(50),
	Alias text(50),
	BirthDate datetime,
	BirthPlace text(100),
	Occupation text(100),
	DeathDate datetime,
	DeathPlace text(100),
	BuriedPlace text(100),
	Description longtext,
	Familiar bit,
	DefaultPhotoId integer,
	InsertedTime datetime,
	ChangedTime datetime);
create table Photos (
	PhotoId integer not null primary key,
	PersonId integer not null references Persons (PersonId),
	Photo image,
	InsertedTime datetime);
