-- Version 1: every table of the program, the engine types and the first administrator (admin / admin).
BEGIN TRANSACTION;

CREATE TABLE Firmy (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nazwa TEXT, NIP TEXT, REGON TEXT, Adres TEXT, Adres_www TEXT, Email TEXT,
    Telefon TEXT, UrzadSkarbowy TEXT, IsOsFiz INTEGER NOT NULL DEFAULT 0, Nazwisko TEXT, Imie TEXT, DataUrodzenia TEXT);

CREATE TABLE Osoby (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nazwisko TEXT, Imie1 TEXT, Imie2 TEXT, PESEL TEXT, NIP TEXT, Adres TEXT,
    TypOsoby INTEGER NOT NULL DEFAULT 0, Firma INTEGER REFERENCES Firmy(ID));

CREATE TABLE TypySilnikow (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nazwa TEXT);

CREATE TABLE Pojazdy (ID INTEGER PRIMARY KEY AUTOINCREMENT, Marka TEXT, Model TEXT, Kolor TEXT, NrRejestracyjny TEXT, RokProdukcji INTEGER,
    DataNabycia TEXT, DataWydatku TEXT, DataZmWykorzystania TEXT, Pojemnosc TEXT, Firma INTEGER REFERENCES Firmy(ID),
    TypSilnika INTEGER REFERENCES TypySilnikow(ID), Wlasciciel TEXT, Wycofany INTEGER NOT NULL DEFAULT 0, DataWycofania TEXT,
    StanLicznikaStart INTEGER NOT NULL DEFAULT 0, StanLicznikaStop INTEGER NOT NULL DEFAULT 0, Wydrukowany INTEGER NOT NULL DEFAULT 0);

CREATE TABLE Stawki (ID INTEGER PRIMARY KEY AUTOINCREMENT, DataWprowadzenia TEXT, Nazwa TEXT, Stawka NUMERIC);

CREATE TABLE Wyjazdy (ID INTEGER PRIMARY KEY AUTOINCREMENT, Pojazd INTEGER REFERENCES Pojazdy(ID), Pracownik INTEGER REFERENCES Osoby(ID),
    Firma INTEGER REFERENCES Firmy(ID), DataWyjazdu TEXT, DataPowrotu TEXT, StartKod TEXT, StopKod TEXT, Odleglosc INTEGER NOT NULL DEFAULT 0,
    Cel TEXT, Stawka INTEGER REFERENCES Stawki(ID), Cena NUMERIC, OpisTrasy TEXT, IsBlock INTEGER NOT NULL DEFAULT 0,
    ObieStrony INTEGER NOT NULL DEFAULT 0);

CREATE TABLE StanyLicznikow (ID INTEGER PRIMARY KEY AUTOINCREMENT, Pojazd INTEGER REFERENCES Pojazdy(ID), Stan INTEGER NOT NULL DEFAULT 0,
    Miesiac INTEGER, Rok INTEGER);

CREATE TABLE Slownik (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nazwa TEXT, Wartosc TEXT, Firma INTEGER REFERENCES Firmy(ID));

CREATE TABLE Users (ID INTEGER PRIMARY KEY AUTOINCREMENT, Login TEXT, Password TEXT, Pytanie TEXT, Odpowiedz TEXT,
    IsAdmin INTEGER NOT NULL DEFAULT 0, FirmyWidok INTEGER NOT NULL DEFAULT 0, OsobyWidok INTEGER NOT NULL DEFAULT 0,
    PojazdyWidok INTEGER NOT NULL DEFAULT 0, WyjazdyWidok INTEGER NOT NULL DEFAULT 0, IsLocked INTEGER NOT NULL DEFAULT 0);

CREATE TABLE Deklaracje (ID INTEGER PRIMARY KEY AUTOINCREMENT, RefId TEXT, ResultCode TEXT, ResultDesc TEXT, UpoDate TEXT, DocTitle TEXT,
    Edek TEXT, Upo TEXT, IsUpo INTEGER NOT NULL DEFAULT 0, Firma INTEGER REFERENCES Firmy(ID));

CREATE TABLE Zestaw (ID INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT, Deklaracja INTEGER REFERENCES Deklaracje(ID), Nazwa TEXT, DataZapisu TEXT,
    Status INTEGER NOT NULL DEFAULT 0, Firma INTEGER REFERENCES Firmy(ID), ListaPojazdow TEXT);

INSERT INTO TypySilnikow (Nazwa) VALUES ('Benzyna'), ('Olej napędowy'), ('LPG'), ('Elektryczny'), ('Hybrydowy');

-- Password is SymmetricEncryption.Crypt("admin").
INSERT INTO Users (Login, Password, Pytanie, Odpowiedz, IsAdmin, FirmyWidok, OsobyWidok, PojazdyWidok, WyjazdyWidok, IsLocked)
    VALUES ('admin', 'CxkneNeT9Ho77Nex7ZT+Cw==', '', '', 1, 1, 1, 1, 1, 0);

COMMIT;
