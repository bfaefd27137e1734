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
