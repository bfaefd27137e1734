-- ValvoTix database: the tables and columns the program reads and writes (MariaDB / MySQL).

-- pictures edited by CL_ImageEdit, with the host that saved them
CREATE TABLE IF NOT EXISTS Sis_Host (
    SisHostNombre VARCHAR(100) NOT NULL PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Img_Images (
    ImgID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ImgImage LONGBLOB NULL,
    ImgHostName VARCHAR(100) NULL
) DEFAULT CHARSET=utf8mb4;

-- a catalog (SysFormBase, CL_DataGrid): clients, with the record tabs' tables
CREATE TABLE IF NOT EXISTS Clients (
    ClientsID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ClientsCode VARCHAR(32) NULL,
    Name VARCHAR(100) NOT NULL,
    IsSys TINYINT(1) NOT NULL DEFAULT 0,
    IsRetire TINYINT(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

-- comments of records (CL_CommentsList): the record's table and key
CREATE TABLE IF NOT EXISTS Comments (
    ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TableName VARCHAR(64) NOT NULL,
    ItemID VARCHAR(32) NOT NULL,
    LocalizationString TEXT NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- files of records (CL_Files_Utils.AnyFile); the file itself lies in the files store
CREATE TABLE IF NOT EXISTS Files (
    FileID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormName VARCHAR(64) NOT NULL,
    ItemID VARCHAR(32) NOT NULL,
    FileType INT NOT NULL DEFAULT 0,
    FileName VARCHAR(255) NOT NULL,
    FileSize DECIMAL(18,0) NOT NULL DEFAULT 0,
    FileDescr VARCHAR(255) NULL,
    FileData LONGBLOB NULL,
    FileSmallData LONGBLOB NULL,
    MainImage VARCHAR(1) NULL,
    CreateDate DATETIME NULL,
    CreateUser VARCHAR(64) NULL
) DEFAULT CHARSET=utf8mb4;

-- pictures of a table's records (CL_ImagesList): <table>_Image
CREATE TABLE IF NOT EXISTS Clients_Image (
    ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ItemID VARCHAR(32) NOT NULL,
    `File` INT NOT NULL,
    Main TINYINT NOT NULL DEFAULT 0,
    Description VARCHAR(255) NOT NULL DEFAULT ''
) DEFAULT CHARSET=utf8mb4;

-- tooth card (CL_ToothCard): orders of clients, tooth states, the states of each order's teeth
CREATE TABLE IF NOT EXISTS CardOrders (
    CardOrderID VARCHAR(32) NOT NULL PRIMARY KEY,
    ClientID VARCHAR(32) NOT NULL,
    OrderDate DATETIME NULL,
    IsCheckOutStatus TINYINT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS ToothStates (
    Code VARCHAR(16) NOT NULL PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Color VARCHAR(32) NOT NULL
) DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO ToothStates (Code, Name, Color) VALUES ('C', 'Кариес', 'Red'), ('P', 'Пломба', 'Blue'), ('K', 'Коронка', 'Gold'), ('X', 'Удалён', 'Gray');

CREATE TABLE IF NOT EXISTS ToothCard (
    CardOrderID VARCHAR(32) NOT NULL,
    ToothNo INT NOT NULL,
    StateCode VARCHAR(16) NOT NULL,
    PRIMARY KEY (CardOrderID, ToothNo)
) DEFAULT CHARSET=utf8mb4;
