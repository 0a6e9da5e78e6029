-- HotelDesk database (SQLite; stands in for the Jet 4.0 .mdb). The build runs: sqlite3 HotelDesk.mdb < HotelDesk.sql
-- Dates are ISO text 'yyyy-MM-dd HH:mm:ss', booleans 0/1, money REAL, the logo a BLOB.
PRAGMA foreign_keys = ON;
BEGIN TRANSACTION;

CREATE TABLE Settings (
    SettingID INTEGER PRIMARY KEY AUTOINCREMENT,
    HotelName TEXT, Profession TEXT, Address TEXT, City TEXT, PostalCode TEXT, Country TEXT,
    Phone1 TEXT, Phone2 TEXT, Fax TEXT, Email TEXT, WebSite TEXT, TaxNumber TEXT, TaxOffice TEXT,
    Logo BLOB
);

CREATE TABLE ReceiptTypes (
    ReceiptTypeID INTEGER PRIMARY KEY,
    ReceiptTypeName TEXT
);

CREATE TABLE Customers (
    CustomerID INTEGER PRIMARY KEY AUTOINCREMENT,
    CustomID TEXT, LastName TEXT, FirstName TEXT, FatherFirstName TEXT,
    HomeAddress TEXT, HomePostalCode TEXT, HomeCity TEXT, HomeCountry TEXT, HomePhone TEXT,
    WorkAddress TEXT, WorkPostalCode TEXT, WorkCity TEXT, WorkCountry TEXT, WorkPhone TEXT,
    MobilePhone TEXT, Fax TEXT, Email TEXT, IdentityNumber TEXT, TaxNumber TEXT, Notes TEXT
);

CREATE TABLE Agencies (
    AgencyID INTEGER PRIMARY KEY AUTOINCREMENT,
    CustomID TEXT, AgencyName TEXT, ContactPerson TEXT, Address TEXT, City TEXT, PostalCode TEXT, Country TEXT,
    Phone TEXT, Fax TEXT, Email TEXT, TaxNumber TEXT, Commission REAL, Notes TEXT
);

CREATE TABLE RoomCategories (
    RoomCategoryID INTEGER PRIMARY KEY AUTOINCREMENT,
    CategoryName TEXT, Description TEXT
);

CREATE TABLE Rooms (
    RoomID INTEGER PRIMARY KEY AUTOINCREMENT,
    RoomNumber INTEGER, RoomName TEXT,
    RoomCategoryID INTEGER REFERENCES RoomCategories(RoomCategoryID),
    Beds INTEGER, Price REAL, OutOfService BOOLEAN, Notes TEXT
);

CREATE TABLE Reservations (
    ReservationID INTEGER PRIMARY KEY AUTOINCREMENT,
    RoomID INTEGER REFERENCES Rooms(RoomID),
    CustomerID INTEGER REFERENCES Customers(CustomerID),
    AgencyID INTEGER REFERENCES Agencies(AgencyID),
    StartDate DATETIME, EndDate DATETIME, Subject TEXT,
    ContactPhone1 TEXT, ContactPhone2 TEXT, Fax TEXT,
    Adults INTEGER, Children INTEGER, Breakfast BOOLEAN, BreakfastTime DATETIME, HowFoundUs TEXT,
    AmountByDay REAL, Amount REAL, AdvanceAmount REAL, AdvanceAmountDate DATETIME, Bank TEXT,
    PaymentType SMALLINT, Notes TEXT, CheckIn BOOLEAN, CheckOut BOOLEAN,
    Layout TEXT, RecurrencePattern TEXT
);
CREATE INDEX ReservationsStartDate ON Reservations(StartDate);

CREATE TABLE Expenses (
    ExpenseID INTEGER PRIMARY KEY AUTOINCREMENT,
    ExpenseDate DATETIME, DocumentNo TEXT, Supplier TEXT, Description TEXT, Amount REAL, Notes TEXT
);

CREATE TABLE Receipts (
    ReceiptID INTEGER PRIMARY KEY AUTOINCREMENT,
    ReceiptTypeID INTEGER REFERENCES ReceiptTypes(ReceiptTypeID),
    SerialNumber INTEGER,
    ReservationID INTEGER REFERENCES Reservations(ReservationID),
    PaymentDate DATETIME, Amount REAL, PaymentType SMALLINT, Description TEXT,
    LastName TEXT, Address TEXT, City TEXT, PostalCode TEXT, Country TEXT, TaxNumber TEXT, TaxOffice TEXT,
    Notes TEXT
);

-- The rows a new database needs: the hotel's data row and the receipt types (3 carries its own receiver data).
INSERT INTO Settings (SettingID, HotelName) VALUES (1, '');
INSERT INTO ReceiptTypes (ReceiptTypeID, ReceiptTypeName) VALUES (1, 'Απόδειξη Παροχής Υπηρεσιών');
INSERT INTO ReceiptTypes (ReceiptTypeID, ReceiptTypeName) VALUES (2, 'Απόδειξη Είσπραξης');
INSERT INTO ReceiptTypes (ReceiptTypeID, ReceiptTypeName) VALUES (3, 'Τιμολόγιο Παροχής Υπηρεσιών');

COMMIT;
