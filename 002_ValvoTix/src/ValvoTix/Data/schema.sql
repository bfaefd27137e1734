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

-- the main window (Sys_MainForm): companies and factories, users, navigation, open work orders
CREATE TABLE IF NOT EXISTS Com_CoInfo (
    CompanyGroupID INT NOT NULL PRIMARY KEY,
    RL_QiYemingcheng VARCHAR(100) NOT NULL
) DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO Com_CoInfo (CompanyGroupID, RL_QiYemingcheng) VALUES (1, '示例厂');

-- users: Launch_App finds the current one by UserCode (App.config)
CREATE TABLE IF NOT EXISTS Sys_User (
    UserID INT NOT NULL PRIMARY KEY,
    UserCode VARCHAR(100) NOT NULL UNIQUE,
    UserName VARCHAR(100) NOT NULL,
    DepartmentID INT NOT NULL DEFAULT 0,
    CompanyGroupID INT NOT NULL,
    FactoryGroupID INT NOT NULL
) DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO Sys_User (UserID, UserCode, UserName, DepartmentID, CompanyGroupID, FactoryGroupID) VALUES (1, 'admin@valvotix.local', '管理员', 1, 1, 1);

-- navigation: each item type's levels (Connect) over form groups, forms and the CL forms (screens and catalogs) a user has
CREATE TABLE IF NOT EXISTS Sys_FormGroup (
    GroupID INT NOT NULL PRIMARY KEY,
    GroupName VARCHAR(100) NOT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Sys_Form (
    FormID VARCHAR(32) NOT NULL PRIMARY KEY,
    FormName VARCHAR(100) NOT NULL,
    GroupID INT NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- a catalog row names its table, key field and record tabs (Sys_Methods.Open_Form); a screen's row only its class name
CREATE TABLE IF NOT EXISTS Sys_CLForm (
    FormID VARCHAR(32) NOT NULL PRIMARY KEY,
    ItemClassThirId INT NOT NULL,
    Name VARCHAR(100) NOT NULL,
    FormName VARCHAR(100) NOT NULL,
    TableName VARCHAR(64) NULL,
    KeyFieldName VARCHAR(64) NULL,
    HasCommentsList TINYINT(1) NOT NULL DEFAULT 0,
    HasImagesList TINYINT(1) NOT NULL DEFAULT 0,
    HasFilesList TINYINT(1) NOT NULL DEFAULT 0,
    HasHistoryList TINYINT(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Connect (
    ConnectID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DisItemClassType VARCHAR(32) NOT NULL,
    NowItemFromType VARCHAR(64) NOT NULL,
    ItemClassFirId INT NULL,
    ItemClassSecId INT NULL,
    ItemClassThirId INT NULL,
    ItemClassFourId INT NULL,
    ItemClassFourName VARCHAR(100) NULL,
    PassDays INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

-- the forms and rights of a user: a form's FormID (with IsCanEdit for its grids' layouts) or an action right's name
CREATE TABLE IF NOT EXISTS Sys_UserItems (
    UserID INT NOT NULL,
    BaseID VARCHAR(64) NOT NULL,
    IsCanEdit TINYINT(1) NOT NULL DEFAULT 0,
    PRIMARY KEY (UserID, BaseID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS Inv_WorkOrderDetails (
    ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ProduceKey VARCHAR(32) NOT NULL,
    Closed VARCHAR(5) NOT NULL DEFAULT 'False',
    OtherSend VARCHAR(5) NOT NULL DEFAULT 'False',
    YaoQiuWanGongRiQi DATETIME NOT NULL
) DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO Sys_FormGroup (GroupID, GroupName) VALUES (1, '系统'), (2, '目录'), (3, '窗体');
INSERT IGNORE INTO Sys_Form (FormID, FormName, GroupID) VALUES ('f12001', '系统-控制面板', 1), ('f12002', '目录', 2);
INSERT IGNORE INTO Connect (ConnectID, DisItemClassType, NowItemFromType, ItemClassFirId, ItemClassSecId, ItemClassThirId) VALUES (1, 'Material', 'BuyerMaterial', 1, 2, 3);
INSERT IGNORE INTO Sys_CLForm (FormID, ItemClassThirId, Name, FormName, TableName, KeyFieldName, HasCommentsList, HasImagesList, HasFilesList, HasHistoryList) VALUES
    ('c001', 3, '目录', 'Clients', 'Clients', 'ClientsID', 1, 1, 1, 1),
    ('c002', 3, '目录', 'CardOrders', 'CardOrders', 'CardOrderID', 0, 0, 0, 0),
    ('c003', 3, '窗体', 'CheckForUpdateForm', NULL, NULL, 0, 0, 0, 0),
    ('c004', 3, '窗体', 'server', NULL, NULL, 0, 0, 0, 0);
INSERT IGNORE INTO Sys_UserItems (UserID, BaseID, IsCanEdit) VALUES
    (1, 'f12001', 0), (1, 'f12002', 0), (1, 'c001', 1), (1, 'c002', 1), (1, 'c003', 0), (1, 'c004', 0),
    (1, 'Right_AddImageAllowed', 0), (1, 'Right_DelImageAllowed', 0);
INSERT IGNORE INTO Sys_CLForm (FormID, ItemClassThirId, Name, FormName) VALUES ('c030', 3, '窗体', 'CL_DBTableEdit');
INSERT IGNORE INTO Sys_UserItems (UserID, BaseID) VALUES (1, 'c030');
INSERT IGNORE INTO Sys_CLForm (FormID, ItemClassThirId, Name, FormName) VALUES
    ('c020', 3, '窗体', 'PictureViewer'),
    ('c021', 3, '窗体', 'Config_Forms_UpdatePriceFromFile'),
    ('c022', 3, '窗体', 'Config_Forms_UpdateServicesPriceFromFile'),
    ('c023', 3, '窗体', 'CameraImageForm'),
    ('c024', 3, '窗体', 'Sys_Constructor_Trees'),
    ('c025', 3, '窗体', 'Sys_Constructor_Reports');
INSERT IGNORE INTO Sys_UserItems (UserID, BaseID) VALUES (1, 'c020'), (1, 'c021'), (1, 'c022'), (1, 'c023'), (1, 'c024'), (1, 'c025');
