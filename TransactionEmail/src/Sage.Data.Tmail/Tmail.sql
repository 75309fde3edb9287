-- Message database schema. Applied once, when the database file is created.

-- One row for each eEventLog value: the text shown in a message's history.
CREATE TABLE Event (
    EventID      INTEGER PRIMARY KEY,
    EventMeaning TEXT NOT NULL
);
INSERT INTO Event (EventID, EventMeaning) VALUES
    (-1, 'Message matched'),
    (1, 'Message received'),
    (2, 'Message sent'),
    (3, 'Message rejected'),
    (4, 'Recipient address changed'),
    (5, 'Order accepted'),
    (6, 'Order held'),
    (7, 'Order rejected'),
    (8, 'Order ignored'),
    (9, 'Order added to accounts'),
    (10, 'Invoice accepted'),
    (11, 'Invoice held'),
    (12, 'Invoice rejected'),
    (13, 'Invoice added to accounts'),
    (14, 'Outbound order entered by hand'),
    (15, 'Outbound invoice entered by hand'),
    (16, 'Message matching saved'),
    (17, 'Message waiting in tracker');

-- One row for each message, in whichever folder (eLocation) it is.
CREATE TABLE Message (
    MsgID              INTEGER PRIMARY KEY AUTOINCREMENT,
    Location           INTEGER NOT NULL DEFAULT 1,
    Status             INTEGER NOT NULL DEFAULT 1,
    MessageType        INTEGER NOT NULL DEFAULT 1,
    IsUnRead           BOOLEAN NOT NULL DEFAULT 1,
    MessageDate        DATETIME,
    Subject            TEXT,
    FromAddress        TEXT,
    FromResolved       TEXT,
    ToAddress          TEXT,
    ReplyTo            TEXT,
    Body               TEXT,
    CompanyName        TEXT,
    AccountRef         TEXT,
    ProductMapStatus   TEXT,
    HermesXMLDoc       TEXT,
    ReceivedXMLDoc     TEXT,
    MAPIGuid           TEXT,
    ValidChecksum      BOOLEAN NOT NULL DEFAULT 1,
    ServiceTransaction BOOLEAN NOT NULL DEFAULT 0,
    RemoteID           INTEGER NOT NULL DEFAULT 0,
    L50Reference       INTEGER NOT NULL DEFAULT 0
);
CREATE INDEX IX_Message_Location ON Message (Location);

CREATE TABLE MessageHistory (
    HistoryID   INTEGER PRIMARY KEY AUTOINCREMENT,
    MessageID   INTEGER NOT NULL,
    EventID     INTEGER NOT NULL,
    DateAndTime DATETIME NOT NULL,
    ExtraData   TEXT
);
CREATE INDEX IX_MessageHistory_MessageID ON MessageHistory (MessageID);

-- Trading partners matched to accounts. Transmission: "Y" at 0 = email, at 1 = folder.
CREATE TABLE CustomerMapping (
    MapId        INTEGER PRIMARY KEY AUTOINCREMENT,
    Name         TEXT NOT NULL,
    AcctCode     TEXT,
    Transmission TEXT,
    PostCode     TEXT
);
CREATE TABLE SupplierMapping (
    MapId        INTEGER PRIMARY KEY AUTOINCREMENT,
    Name         TEXT NOT NULL,
    AcctCode     TEXT,
    Transmission TEXT,
    SageNLCode   TEXT,
    PostCode     TEXT
);

-- A partner's product code matched to a product (and, for suppliers, a nominal code) in the
-- accounts, for one customer or supplier account.
CREATE TABLE CustProdMapping (
    MapId           INTEGER PRIMARY KEY AUTOINCREMENT,
    CustomerCode    TEXT NOT NULL,
    ProductCode     TEXT NOT NULL,
    SageProductCode TEXT
);
CREATE TABLE SupplierProdMapping (
    MapId           INTEGER PRIMARY KEY AUTOINCREMENT,
    SupplierCode    TEXT NOT NULL,
    ProductCode     TEXT NOT NULL,
    SageProductCode TEXT,
    SageNLCode      TEXT
);
