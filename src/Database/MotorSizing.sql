-- Motor Sizing database: schema and seed rows as SQLite SQL text. The build makes MotorSizing.db
-- from this file with sqlite3 when the db file is absent; tests run the whole text through one
-- OleDbCommand.ExecuteNonQuery on a new empty file. The program reaches the tables through the
-- System.Data.OleDb stand-in (stubs/OleDb), so its SQL also reads as Access SQL.

-- Motor tables
-- No vendor motor data ships: these tables start empty and are filled by the CSV import
-- (formImport through ClassDBMotors). Text keys compare without case, as Access text does.
-- Numbers are declared DOUBLE: Mono.Data.Sqlite reads a column declared REAL as Single.

CREATE TABLE Manufacturers (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    Name            TEXT NOT NULL COLLATE NOCASE
);

-- A family is looked up by its label alone; manufacturer and motor type are those of the row that
-- created it.
CREATE TABLE MotorFamilies (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    Label           TEXT NOT NULL COLLATE NOCASE,
    ManufacturerID  INTEGER NOT NULL REFERENCES Manufacturers(ID),
    MotorType       INTEGER NOT NULL                -- gCMotor* (10 to 18)
);

-- One row per product key. The eight motor data values in gCMotorData order (0 speed, 1 rated
-- torque, 2 peak torque, 3 inertia, 4 Kt, 5 weight, 6 gear ratio, 7 gear inertia) are kept as the
-- import handed them over: value, unit ID and factor to the basic unit (value * factor = basic).
CREATE TABLE Motors (
    ID                  INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductKey          TEXT NOT NULL COLLATE NOCASE,
    FamilyID            INTEGER NOT NULL REFERENCES MotorFamilies(ID),
    ManufacturerID      INTEGER NOT NULL REFERENCES Manufacturers(ID),
    MotorType           INTEGER NOT NULL,           -- gCMotor* (10 to 18)
    StandardDrive       TEXT NOT NULL DEFAULT '',
    Speed               DOUBLE NOT NULL DEFAULT 0,
    SpeedUnitID         INTEGER NOT NULL DEFAULT 0,
    SpeedFactor         DOUBLE NOT NULL DEFAULT 0,
    RatedTorque         DOUBLE NOT NULL DEFAULT 0,
    RatedTorqueUnitID   INTEGER NOT NULL DEFAULT 0,
    RatedTorqueFactor   DOUBLE NOT NULL DEFAULT 0,
    PeakTorque          DOUBLE NOT NULL DEFAULT 0,
    PeakTorqueUnitID    INTEGER NOT NULL DEFAULT 0,
    PeakTorqueFactor    DOUBLE NOT NULL DEFAULT 0,
    Inertia             DOUBLE NOT NULL DEFAULT 0,
    InertiaUnitID       INTEGER NOT NULL DEFAULT 0,
    InertiaFactor       DOUBLE NOT NULL DEFAULT 0,
    Kt                  DOUBLE NOT NULL DEFAULT 0,
    KtUnitID            INTEGER NOT NULL DEFAULT 0,
    KtFactor            DOUBLE NOT NULL DEFAULT 0,
    Weight              DOUBLE NOT NULL DEFAULT 0,
    WeightUnitID        INTEGER NOT NULL DEFAULT 0,
    WeightFactor        DOUBLE NOT NULL DEFAULT 0,
    GearRatio           DOUBLE NOT NULL DEFAULT 0,
    GearRatioUnitID     INTEGER NOT NULL DEFAULT 0,
    GearRatioFactor     DOUBLE NOT NULL DEFAULT 0,
    GearInertia         DOUBLE NOT NULL DEFAULT 0,
    GearInertiaUnitID   INTEGER NOT NULL DEFAULT 0,
    GearInertiaFactor   DOUBLE NOT NULL DEFAULT 0
);

-- Drives of a motor, told apart by name, motor and supply voltage. Torques as the file gave them,
-- in the unit TorqueUnitID (a unit ID of type 12, torque).
CREATE TABLE Drives (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    Name            TEXT NOT NULL COLLATE NOCASE,
    MotorID         INTEGER NOT NULL REFERENCES Motors(ID),
    RatedTorque     DOUBLE NOT NULL DEFAULT 0,
    MaxTorque       DOUBLE NOT NULL DEFAULT 0,
    TorqueUnitID    INTEGER NOT NULL DEFAULT 0,
    SupplyVoltage   DOUBLE NOT NULL DEFAULT 0
);

-- Speed/torque points of a motor with one of its drives; Peak 1 for the peak curve, 0 for the
-- continuous one. Speed in SpeedUnitID (the import uses 11, rpm), torque in TorqueUnitID.
CREATE TABLE PerformancePoints (
    ID              INTEGER PRIMARY KEY AUTOINCREMENT,
    MotorID         INTEGER NOT NULL REFERENCES Motors(ID),
    DriveID         INTEGER NOT NULL REFERENCES Drives(ID),
    Peak            INTEGER NOT NULL DEFAULT 0,
    Speed           DOUBLE NOT NULL DEFAULT 0,
    SpeedUnitID     INTEGER NOT NULL DEFAULT 0,
    Torque          DOUBLE NOT NULL DEFAULT 0,
    TorqueUnitID    INTEGER NOT NULL DEFAULT 0
);


-- Units and help tables
-- Owner: ClassDBControl (bFctLoadTables reads these tables into memory at start).
-- Units: one row per unit ID. The IDs are saved in .mdd session files, so they never change.
--   UnitType  ClassVSConst gCUnitID* (2 rotary length, 3 linear length, 5 rotary velocity,
--             6 linear velocity, 8 rotary accel, 9 linear accel, 10 pitch, 11 weight, 12 torque,
--             13 inertia, 14 density, 15 voltage, 16 current, 17 Kt, 18 power, 19 percentage,
--             20 ratio, 21 degree, 22 time; the generic types 1, 4 and 7 list the rotary units and
--             then the linear ones of types 2+3, 5+6 and 8+9).
--   UnitClass 'M' metric, 'EE' English engineering, 'NA' the same in both systems.
--   Factor    value * Factor = value in the basic unit (length mm, velocity rev/s or mm/s, accel
--             rev/s^2 or mm/s^2, pitch rev/mm, weight N, torque N*m, inertia kg*m^2, density
--             g/cm^3, power W, time s). Pitch rows: 0 = convert through the special conversion,
--             -1 = a lead in mm/rev that is inverted.
--   ListOrder position in the unit list of its type and class; the first one is the default.
--   DistanceUnitID  pitch and lead rows only: the linear length unit of the lead.
-- Weights use g = 9.8067 m/s^2 (ClassVSConst.vbGravity), so a mass entered in kg or lb comes back
-- as the same mass in the core's N / 9806.7.
CREATE TABLE Units (
    ID              INTEGER PRIMARY KEY,
    UnitType        INTEGER NOT NULL,
    UnitClass       TEXT NOT NULL,
    UnitText        TEXT NOT NULL,
    Factor          DOUBLE NOT NULL,
    ListOrder       INTEGER NOT NULL,
    DistanceUnitID  INTEGER NOT NULL DEFAULT 0
);

INSERT INTO Units (ID, UnitType, UnitClass, UnitText, Factor, ListOrder, DistanceUnitID) VALUES
-- rotary length (basic rev)
(1,  2,  'NA', 'rev',       1.0,                    0, 0),
(2,  2,  'NA', 'deg',       1.0 / 360,    1, 0),
(3,  2,  'NA', 'rad',       1 / (2 * 3.14159265358979324),      2, 0),
-- linear length (basic mm)
(4,  3,  'M',  'mm',        1.0,                    0, 0),
(5,  3,  'M',  'cm',        10.0,                   1, 0),
(6,  3,  'M',  'm',         1000.0,                 2, 0),
(9,  3,  'M',  'um',        0.001,                  3, 0),
(7,  3,  'EE', 'in',        25.4,                   0, 0),
(8,  3,  'EE', 'ft',        304.8,                  1, 0),
-- rotary velocity (basic rev/s)
(11, 5,  'NA', 'rpm',       1.0 / 60,     0, 0),
(10, 5,  'NA', 'rev/s',     1.0,                    1, 0),
(12, 5,  'NA', 'deg/s',     1.0 / 360,    2, 0),
(13, 5,  'NA', 'rad/s',     1 / (2 * 3.14159265358979324),      3, 0),
-- linear velocity (basic mm/s)
(14, 6,  'M',  'mm/s',      1.0,                    0, 0),
(15, 6,  'M',  'cm/s',      10.0,                   1, 0),
(16, 6,  'M',  'm/s',       1000.0,                 2, 0),
(17, 6,  'M',  'm/min',     1000.0 / 60,       3, 0),
(18, 6,  'EE', 'in/s',      25.4,                   0, 0),
(19, 6,  'EE', 'ft/s',      304.8,                  1, 0),
(21, 6,  'EE', 'in/min',    25.4 / 60,      2, 0),
(22, 6,  'EE', 'ft/min',    5.08,                   3, 0),
-- ratio
(20, 20, 'NA', ':1',        1.0,                    0, 0),
-- rotary acceleration (basic rev/s^2)
(27, 8,  'NA', 'rpm/s',     1.0 / 60,     0, 0),
(26, 8,  'NA', 'rev/s^2',   1.0,                    1, 0),
(28, 8,  'NA', 'deg/s^2',   1.0 / 360,    2, 0),
(29, 8,  'NA', 'rad/s^2',   1 / (2 * 3.14159265358979324),      3, 0),
-- linear acceleration (basic mm/s^2)
(30, 9,  'M',  'mm/s^2',    1.0,                    0, 0),
(31, 9,  'M',  'm/s^2',     1000.0,                 1, 0),
(32, 9,  'M',  'g',         9806.65,                2, 0),
(33, 9,  'EE', 'in/s^2',    25.4,                   0, 0),
(34, 9,  'EE', 'ft/s^2',    304.8,                  1, 0),
(23, 9,  'EE', 'g',         9806.65,                2, 0),
-- pitch (basic rev/mm) and lead
(38, 10, 'M',  'mm/rev',    -1.0,                   0, 4),
(36, 10, 'M',  'rev/mm',    1.0,                    1, 4),
(40, 10, 'M',  'cm/rev',    0.0,                    2, 5),
(41, 10, 'M',  'rev/cm',    0.1,                    3, 5),
(37, 10, 'EE', 'rev/in',    1 / 25.4,     0, 7),
(39, 10, 'EE', 'in/rev',    0.0,                    1, 7),
-- density (basic g/cm^3)
(45, 14, 'M',  'g/cm^3',    1.0,                    0, 0),
(46, 14, 'M',  'kg/m^3',    0.001,                  1, 0),
(47, 14, 'EE', 'lb/in^3',   453.59237 / (2.54 * 2.54 * 2.54),       0, 0),
(48, 14, 'EE', 'lb/ft^3',   453.59237 / (30.48 * 30.48 * 30.48),     1, 0),
-- weight / force (basic N)
(52, 11, 'M',  'kg',        9.8067,                 0, 0),
(51, 11, 'M',  'N',         1.0,                    1, 0),
(53, 11, 'M',  'g',         0.0098067,              2, 0),
(49, 11, 'M',  'kN',        1000.0,                 3, 0),
(54, 11, 'EE', 'lb',        0.45359237 * 9.8067,       0, 0),
(50, 11, 'EE', 'oz',        0.45359237 * 9.8067 / 16,      1, 0),
-- torque (basic N*m)
(55, 12, 'M',  'Nm',        1.0,                    0, 0),
(80, 12, 'M',  'Ncm',       0.01,                   1, 0),
(81, 12, 'M',  'mNm',       0.001,                  2, 0),
(82, 12, 'M',  'kgf-cm',    0.0980665,              3, 0),
(56, 12, 'EE', 'lb-in',     0.45359237 * 9.80665 * 0.0254,      0, 0),
(57, 12, 'EE', 'oz-in',     0.45359237 * 9.80665 * 0.0254 / 16,    1, 0),
(58, 12, 'EE', 'lb-ft',     0.45359237 * 9.80665 * 0.3048,        2, 0),
-- inertia (basic kg*m^2)
(60, 13, 'M',  'kg-cm^2',   0.0001,                 0, 0),
(59, 13, 'M',  'kg-m^2',    1.0,                    1, 0),
(61, 13, 'M',  'g-cm^2',    0.0000001,              2, 0),
(83, 13, 'M',  'kg-mm^2',   0.000001,               3, 0),
(62, 13, 'EE', 'lb-in^2',   0.45359237 * 0.0254 * 0.0254,   0, 0),
(63, 13, 'EE', 'oz-in^2',   0.45359237 * 0.0254 * 0.0254 / 16,  1, 0),
(84, 13, 'EE', 'lb-in-s^2', 0.45359237 * 9.80665 * 0.0254,      2, 0),
(85, 13, 'EE', 'oz-in-s^2', 0.45359237 * 9.80665 * 0.0254 / 16,    3, 0),
(86, 13, 'EE', 'lb-ft^2',   0.45359237 * 0.3048 * 0.3048,     4, 0),
-- electrical
(64, 15, 'NA', 'V',         1.0,                    0, 0),
(66, 16, 'NA', 'A',         1.0,                    0, 0),
(67, 16, 'NA', 'mA',        0.001,                  1, 0),
(68, 17, 'M',  'Nm/A',      1.0,                    0, 0),
(69, 17, 'M',  'Ncm/A',     0.01,                   1, 0),
(70, 17, 'EE', 'lb-in/A',   0.45359237 * 9.80665 * 0.0254,      0, 0),
(71, 17, 'EE', 'oz-in/A',   0.45359237 * 9.80665 * 0.0254 / 16,    1, 0),
-- power (basic W)
(72, 18, 'M',  'W',         1.0,                    0, 0),
(74, 18, 'M',  'kW',        1000.0,                 1, 0),
(73, 18, 'EE', 'hp',        0.45359237 * 9.80665 * 0.3048 * 550,        0, 0),
-- percentage, angle, time (basic s)
(75, 19, 'NA', '%',         1.0,                    0, 0),
(76, 21, 'NA', 'deg',       1.0,                    0, 0),
(77, 22, 'NA', 's',         1.0,                    0, 0),
(78, 22, 'NA', 'ms',        0.001,                  1, 0),
(79, 22, 'NA', 'min',       60.0,                   2, 0);

-- Help tables shown beside the application setup grids. A double click copies the value into the
-- selected parameter: the density of the active system as it stands (metric g/cm^3, English
-- engineering lb/in^3: the default density units), the coefficient without its first character
-- ("~0.15" gives 0.15) and characters 2 to 4 of the efficiency ("~90 %" gives 90).
CREATE TABLE Densities (
    ID              INTEGER PRIMARY KEY,
    Material        TEXT NOT NULL,
    Metric          DOUBLE NOT NULL,
    EE              DOUBLE NOT NULL
);

INSERT INTO Densities (ID, Material, Metric, EE) VALUES
(1,  'Aluminum',            2.70,   0.09754),
(2,  'Brass',               8.50,   0.3071),
(3,  'Bronze',              8.80,   0.3179),
(4,  'Cast Iron',           7.20,   0.2601),
(5,  'Copper',              8.96,   0.3237),
(6,  'Steel',               7.85,   0.2836),
(7,  'Stainless Steel',     8.00,   0.2890),
(8,  'Titanium',            4.51,   0.1629),
(9,  'Lead',                11.34,  0.4097),
(10, 'Magnesium',           1.74,   0.06286),
(11, 'Glass',               2.50,   0.09032),
(12, 'Nylon',               1.15,   0.04155),
(13, 'Acrylic',             1.19,   0.04299),
(14, 'PVC',                 1.40,   0.05058),
(15, 'Polyethylene (HD)',   0.95,   0.03432),
(16, 'Wood (Oak)',          0.75,   0.02710),
(17, 'Water',               1.00,   0.03613);

CREATE TABLE FrictionCoefficients (
    ID              INTEGER PRIMARY KEY,
    Materials       TEXT NOT NULL,
    Coefficient     TEXT NOT NULL
);

INSERT INTO FrictionCoefficients (ID, Materials, Coefficient) VALUES
(1,  'Steel on Steel (dry)',            '~0.58'),
(2,  'Steel on Steel (lubricated)',     '~0.12'),
(3,  'Aluminum on Steel',               '~0.47'),
(4,  'Brass on Steel',                  '~0.35'),
(5,  'Bronze on Steel (lubricated)',    '~0.16'),
(6,  'Cast Iron on Cast Iron',          '~0.15'),
(7,  'PTFE on Steel',                   '~0.04'),
(8,  'Nylon on Steel',                  '~0.35'),
(9,  'Wood on Wood',                    '~0.30'),
(10, 'Rubber Belt on Steel',            '~0.50'),
(11, 'Dovetail Slide (lubricated)',     '~0.20'),
(12, 'Linear Ball Guide',               '~0.005'),
(13, 'Linear Roller Guide',             '~0.003');

CREATE TABLE Efficiencies (
    ID              INTEGER PRIMARY KEY,
    Mechanism       TEXT NOT NULL,
    Efficiency      TEXT NOT NULL
);

INSERT INTO Efficiencies (ID, Mechanism, Efficiency) VALUES
(1,  'Ball Screw',                      '~90 %'),
(2,  'Acme Screw, Bronze Nut',          '~40 %'),
(3,  'Acme Screw, Plastic Nut',         '~65 %'),
(4,  'Rack and Pinion',                 '~90 %'),
(5,  'Timing Belt',                     '~95 %'),
(6,  'V-Belt',                          '~93 %'),
(7,  'Chain and Sprocket',              '~95 %'),
(8,  'Conveyor Belt',                   '~90 %'),
(9,  'Spur Gears (per stage)',          '~96 %'),
(10, 'Helical Gears (per stage)',       '~97 %'),
(11, 'Bevel Gears',                     '~95 %'),
(12, 'Worm Gear',                       '~65 %'),
(13, 'Planetary Gearbox (per stage)',   '~95 %'),
(14, 'Strain Wave Gearbox',             '~80 %');
