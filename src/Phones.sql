-- Schema of Phones.mdb, the program's database, with its one seeded user. Passwords are kept
-- as Super.HashPassword makes them: admin's is 123456.
CREATE TABLE USERS_DATA (
    U_Code smallint PRIMARY KEY,
    U_Login_Name text NOT NULL UNIQUE,
    U_Password text NOT NULL,
    U_Full_Name text,
    U_Is_Blocked bit NOT NULL DEFAULT 0,
    U_Active_Interface bit NOT NULL DEFAULT 1
);
CREATE TABLE GROUPS_DATA (
    Group_Id smallint PRIMARY KEY,
    User_Code smallint NOT NULL,
    Group_Name text NOT NULL
);
CREATE TABLE PHONES_DATA (
    Group_Id smallint NOT NULL,
    Phone text NOT NULL,
    Name text,
    PRIMARY KEY (Group_Id, Phone)
);
CREATE TABLE TEMPLATES_DATA (
    Template_Code smallint PRIMARY KEY,
    Template_Owner smallint NOT NULL,
    Template_Type smallint NOT NULL,
    Template_Is_Arabic bit NOT NULL,
    Template_Has_Initial bit NOT NULL,
    Template_Initial text,
    Template_Name text NOT NULL,
    Template_Body text
);
CREATE TABLE SENT_MESSAGES (
    Msg_Serial integer PRIMARY KEY AUTOINCREMENT,
    Msg_Id text,
    User_Code smallint,
    Msg_Type smallint,
    Msg_Unicode bit,
    Msg_Date datetime,
    Msg_Body text,
    Msg_From text,
    Msg_To text,
    Msg_Parts int,
    Msg_Cost int
);
INSERT INTO USERS_DATA (U_Code, U_Login_Name, U_Password, U_Full_Name, U_Is_Blocked, U_Active_Interface)
VALUES (1, 'admin', 'Y4NpvnHHPeMpIs6rqTDgxrEtLe6tj2dhEab+3pn9d+J6vfnr', 'Administrator', 0, 1);
