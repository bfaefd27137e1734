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

-- CRM scheduler (SysFormCRM): a CRM form's settings by its code and database alias (the current database's name), read when it opens and written back
-- when it closes; MAIN_CRM_QUERY gives its appointments (with the custom fields `02`..`86` and the point's name), STR_QUERY the rows of the schedule export
CREATE TABLE IF NOT EXISTS form_list (
    CODE VARCHAR(64) NOT NULL,
    database_name VARCHAR(64) NOT NULL,
    NAME VARCHAR(100) NULL,
    WORK_TIME_START INT NOT NULL DEFAULT 0,
    WORK_TIME_END INT NOT NULL DEFAULT 0,
    SET_SHOW_WORK_DAY_ONLY INT NOT NULL DEFAULT 0,
    SET_SHOW_INMAGE_RESIDENCE INT NOT NULL DEFAULT 0,
    CAN_MANUAL_MOVE_RECORD INT NOT NULL DEFAULT 0,
    ASK_FOR_CHANGE INT NOT NULL DEFAULT 0,
    SHOW_ADD_SHIFT_MENU INT NOT NULL DEFAULT 0,
    SHOW_PERIOD_IN_HEADERS INT NOT NULL DEFAULT 0,
    SHOW_ID_IN_HEADERS INT NOT NULL DEFAULT 0,
    SHOW_CAPTIONS_IN_HEADERS INT NOT NULL DEFAULT 0,
    USE_SEMICOLON_SEPARATOR INT NOT NULL DEFAULT 0,
    ONLY_ONE_RECORD_FOR_PERIOD INT NOT NULL DEFAULT 0,
    RESOURCES_HEADER_HEIGHT INT NOT NULL DEFAULT 0,
    RESOURCES_HEADER_WIDTH INT NOT NULL DEFAULT 0,
    CRMFontSize INT NOT NULL DEFAULT 0,
    AUTO_REFRESH_TIME INT NOT NULL DEFAULT 0,
    CALL_REFRESH_ON_OPEN INT NOT NULL DEFAULT 0,
    SHOW_FIND_POINT INT NOT NULL DEFAULT 1,
    MAIN_CRM_QUERY TEXT NULL,
    STR_QUERY TEXT NULL,
    CRM_FIELDS VARCHAR(255) NULL,
    CRMViewType INT NOT NULL DEFAULT 0,
    CRMGroupType INT NOT NULL DEFAULT 0,
    CRMTimelineScales INT NOT NULL DEFAULT 0,
    CRMDayFormatNo INT NOT NULL DEFAULT 0,
    ShowClientIcon INT NOT NULL DEFAULT 0,
    OneRowSelect VARCHAR(255) NOT NULL DEFAULT '0',
    PRIMARY KEY (CODE, database_name)
) DEFAULT CHARSET=utf8mb4;

-- dates a CRM form shows as appointments of their own; the caption of each, by the row's OneRowSelect value
CREATE TABLE IF NOT EXISTS form_date_setting (
    ROW_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FORM_NAME VARCHAR(64) NOT NULL,
    database_name VARCHAR(64) NOT NULL,
    DATE_SET DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS form_date_setting_date_data (
    ROW_ID VARCHAR(255) NOT NULL PRIMARY KEY,
    FORM_NAME VARCHAR(64) NOT NULL,
    ROW_CAPTION VARCHAR(255) NULL,
    ADDITIONAL1 VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

-- captions, widths, visibility and order of the schedule export's columns (by column number)
CREATE TABLE IF NOT EXISTS form_grid (
    grid_id INT NOT NULL,
    field_ID INT NOT NULL,
    caption_for_user VARCHAR(100) NOT NULL,
    width INT NOT NULL,
    visible INT NOT NULL DEFAULT 1,
    colIndex INT NOT NULL,
    PRIMARY KEY (grid_id, field_ID)
) DEFAULT CHARSET=utf8mb4;

-- the points (resources) of appointments and their names (the latest name counts)
CREATE TABLE IF NOT EXISTS crm_point (
    crm_point_id INT NOT NULL PRIMARY KEY
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS crm_point_names (
    row_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    crm_point_id INT NOT NULL,
    WLC_POINT_NAME_1 VARCHAR(100) NOT NULL
) DEFAULT CHARSET=utf8mb4;

-- the CRM form crm_schedule's own table: its appointments
CREATE TABLE IF NOT EXISTS crm_schedule (
    row_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    database_name VARCHAR(64) NOT NULL,
    START_DATE DATETIME NOT NULL,
    END_DATE DATETIME NOT NULL,
    SUBJECT VARCHAR(255) NOT NULL,
    ID_STATUS INT NULL,
    RESOURCE_ID INT NULL,
    UNIQUE_ORDER_ID VARCHAR(32) NULL
) DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO form_list (CODE, database_name, NAME, WORK_TIME_START, WORK_TIME_END, SET_SHOW_WORK_DAY_ONLY, ASK_FOR_CHANGE, SHOW_PERIOD_IN_HEADERS,
    SHOW_CAPTIONS_IN_HEADERS, USE_SEMICOLON_SEPARATOR, RESOURCES_HEADER_HEIGHT, RESOURCES_HEADER_WIDTH, CRMFontSize, AUTO_REFRESH_TIME, CALL_REFRESH_ON_OPEN,
    SHOW_FIND_POINT, MAIN_CRM_QUERY, STR_QUERY, CRM_FIELDS, CRMViewType, OneRowSelect) VALUES
    ('crm_schedule', 'valvotix', 'Расписание CRM', 8, 17, 0, 1, 1, 1, 1, 40, 120, 10, 60, 1, 1,
     'SELECT d.*, wpn.WLC_POINT_NAME_1 AS POINT_NAME, d.SUBJECT AS `02`, wpn.WLC_POINT_NAME_1 AS `03`, d.UNIQUE_ORDER_ID AS `04`, NULL AS `05`, NULL AS `06`, NULL AS `07`, NULL AS `08`, NULL AS `09`, NULL AS `10`, NULL AS `11`, NULL AS `12`, NULL AS `13`, NULL AS `14`, NULL AS `15`, NULL AS `16`, NULL AS `17`, NULL AS `18`, NULL AS `19`, NULL AS `20`, NULL AS `21`, NULL AS `22`, NULL AS `23`, NULL AS `24`, NULL AS `25`, NULL AS `26`, NULL AS `27`, NULL AS `28`, NULL AS `29`, NULL AS `30`, NULL AS `31`, NULL AS `32`, NULL AS `33`, NULL AS `34`, NULL AS `35`, NULL AS `36`, NULL AS `37`, NULL AS `38`, NULL AS `39`, NULL AS `40`, NULL AS `41`, NULL AS `42`, NULL AS `43`, NULL AS `44`, NULL AS `45`, NULL AS `46`, NULL AS `47`, NULL AS `48`, NULL AS `49`, NULL AS `50`, NULL AS `51`, NULL AS `52`, NULL AS `53`, NULL AS `54`, NULL AS `55`, NULL AS `56`, NULL AS `57`, NULL AS `58`, NULL AS `59`, NULL AS `60`, NULL AS `61`, NULL AS `62`, NULL AS `63`, NULL AS `64`, NULL AS `65`, NULL AS `66`, NULL AS `67`, NULL AS `68`, NULL AS `69`, NULL AS `70`, NULL AS `71`, NULL AS `73`, NULL AS `74`, NULL AS `75`, NULL AS `76`, NULL AS `77`, NULL AS `78`, NULL AS `79`, NULL AS `80`, NULL AS `81`, NULL AS `82`, NULL AS `83`, NULL AS `84`, NULL AS `85`, NULL AS `86` FROM crm_schedule d LEFT JOIN crm_point_names wpn ON wpn.row_id = (SELECT MAX(n.row_id) FROM crm_point_names n WHERE n.crm_point_id = d.RESOURCE_ID) WHERE d.START_DATE IS NOT NULL',
     'SELECT d.* FROM crm_schedule d', 'SUBJECT;UNIQUE_ORDER_ID', 1, 'CONCAT(''Смена '', fd.ROW_ID)');
INSERT IGNORE INTO form_date_setting (ROW_ID, FORM_NAME, database_name, DATE_SET) VALUES (1, 'crm_schedule', 'valvotix', '2008-04-29 08:00:00');
INSERT IGNORE INTO form_grid (grid_id, field_ID, caption_for_user, width, visible, colIndex) VALUES
    (1, 0, '№', 40, 1, 0), (1, 1, 'База', 80, 0, 1), (1, 2, 'Начало', 120, 1, 1), (1, 3, 'Окончание', 120, 1, 2), (1, 4, 'Тема', 220, 1, 3),
    (1, 5, 'Статус', 60, 1, 4), (1, 6, 'Точка', 60, 1, 5), (1, 7, 'Заказ', 90, 1, 6);
INSERT IGNORE INTO crm_point (crm_point_id) VALUES (1), (2);
INSERT IGNORE INTO crm_point_names (row_id, crm_point_id, WLC_POINT_NAME_1) VALUES (1, 1, 'Пост 1'), (2, 2, 'Пост 2');
INSERT IGNORE INTO crm_schedule (row_id, database_name, START_DATE, END_DATE, SUBJECT, ID_STATUS, RESOURCE_ID, UNIQUE_ORDER_ID) VALUES
    (1, 'valvotix', '2008-04-29 09:00:00', '2008-04-29 10:00:00', 'Осмотр автомобиля', 1, 1, 'A-1001'),
    (2, 'valvotix', '2008-04-29 11:00:00', '2008-04-29 12:30:00', 'Замена масла', 1, 2, 'A-1002'),
    (3, 'valvotix', '2008-04-29 19:00:00', '2008-04-29 20:00:00', 'Вечерняя запись', 0, 1, 'A-1003'),
    (4, 'valvotix', '2008-04-30 10:00:00', '2008-04-30 11:00:00', 'Шиномонтаж', 1, 2, 'A-1004'),
    (5, 'valvotix', '2008-05-06 10:00:00', '2008-05-06 11:00:00', 'Диагностика', 1, 1, 'A-1005'),
    (6, 'valvotix', '2008-05-14 14:00:00', '2008-05-14 15:00:00', 'Покраска', 2, 2, 'A-1006');
INSERT IGNORE INTO Sys_CLForm (FormID, ItemClassThirId, Name, FormName) VALUES ('c010', 3, '窗体', 'crm_schedule');
INSERT IGNORE INTO Sys_UserItems (UserID, BaseID, IsCanEdit) VALUES (1, 'c010', 0);
