-- soldaNixNote.sql: the schema of soldaNixNote.mdb, an SQLite database that the program reads through the Jet stand-in (stubs/Jet).
-- It is the state that checkDB's oldest step (tableUpdate20080221) leaves; the program's own later steps bring it up to date.

create table setupTable
		(setup_no integer primary key autoincrement,
		tableUpdate20080221 varchar (1) default 'Y');

insert into setupTable
		(tableUpdate20080221)
	values
		('Y');

create table checkTable
		(c_no integer primary key autoincrement,
		c_type varchar (6) default ' ',
		c_name varchar (40) default ' ',
		c_amount int default 0,
		c_each varchar(10) default ' ',
		carid int default 0);

create table checkHistoryTable
		(h_no integer primary key autoincrement,
		h_date varchar (8) default ' ',
		h_company varchar (40) default ' ',
		h_tel varchar(14) default ' ',
		h_km int default 0,
		h_memo varchar (255) default ' ',
		c_no int default 0);

create table carOutputTable
		(b_no integer primary key autoincrement,
		carid int default 0,
		b_date varchar (8) default ' ',
		b_type varchar(20) default ' ',
		b_note varchar(50) default ' ',
		b_money int default 0,
		b_km int default 0,
		b_memo varchar (100) default ' ');

create table oilTable
		(oilID integer primary key autoincrement,
		carid int,
		oilDate varchar(8),
		oilBankID int,
		oilAmount int,
		moneyPerLiter int,
		carKM int,
		carKMDistance int);

create table carInformationTable
		(carid integer primary key autoincrement,
		carName text,
		carOwner text,
		carType text,
		carModel text,
		carMadeYear text,
		carNumber text,
		carFirstKM int,
		carBuyDate text,
		carRegisterDate text,
		carTotalMoney int,
		carInsrCompany text,
		carInsrPartner text,
		carInsrTel text,
		carInsrSpclTel text,
		carInsrExpireDate text,
		carMemo text);

create table oilBankTable
		(oilBankID integer primary key autoincrement,
		oilBankName text);

create table carDriveNote
		(driveid integer primary key autoincrement,
		carid int,
		driveDate varchar(8),
		driveWeek text,
		driveStart text,
		driveTo text,
		driveDistance int,
		driveKM int);
