-- Schema of a new database file. ParamSelected.IdPolynom has no foreign key: the rain sensor's
-- parameter is created without a polynom (0), and a used polynom is kept by the program.
CREATE TABLE DataLogger (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    DevEui TEXT NOT NULL,
    Description TEXT NOT NULL
);

CREATE TABLE LoggerSettings (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdLogger INTEGER NOT NULL REFERENCES DataLogger (Id) ON DELETE CASCADE,
    MeasInterval INTEGER NOT NULL,
    SaveInterval INTEGER NOT NULL,
    SendInterval INTEGER NOT NULL
);

CREATE TABLE SensorSelected (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdLogger INTEGER NOT NULL REFERENCES DataLogger (Id),
    Ident INTEGER NOT NULL,
    Address TEXT NOT NULL,
    Active INTEGER NOT NULL,
    Description TEXT,
    Comment TEXT,
    RainSensor INTEGER NOT NULL
);

CREATE TABLE Polynom (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdLogger INTEGER NOT NULL REFERENCES DataLogger (Id),
    A0 REAL NOT NULL,
    A1 REAL NOT NULL,
    A2 REAL NOT NULL,
    A3 REAL NOT NULL,
    Active INTEGER NOT NULL,
    Description TEXT,
    "Order" INTEGER NOT NULL
);

CREATE TABLE ParamSelected (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdSensorSelected INTEGER NOT NULL REFERENCES SensorSelected (Id) ON DELETE CASCADE,
    IdPolynom INTEGER NOT NULL,
    Description TEXT,
    Active INTEGER NOT NULL,
    Send INTEGER NOT NULL,
    Comment TEXT,
    StatFunc INTEGER NOT NULL
);

CREATE TABLE AppParam (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Section INTEGER NOT NULL,
    Name INTEGER NOT NULL,
    Value TEXT
);
