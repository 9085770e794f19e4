-- lilun.dat, the program's database: its tables and the reference rows that registration
-- chooses from. The build makes lilun.dat beside OBVIRIX.exe from this file.
CREATE TABLE ex_student (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    name VARCHAR(50),
    idcard VARCHAR(18),
    birthday DATETIME,
    age INTEGER,
    ethnic VARCHAR(20),
    sex VARCHAR(2),
    school VARCHAR(100),
    EDUCATION VARCHAR(20),
    SPECIALTY VARCHAR(50),
    TEL VARCHAR(30),
    PHOTO BLOB,
    UNITCODE VARCHAR(20),
    DEPARTMENT VARCHAR(50),
    POST VARCHAR(50),
    POSTGRADE VARCHAR(50),
    WORKDATE DATETIME,
    BATCHID VARCHAR(20),
    JOBCODE VARCHAR(20),
    GRADECODE VARCHAR(20),
    WORKAGE INTEGER,
    JOBCODE_OLD VARCHAR(20),
    GRADECODE_OLD VARCHAR(20),
    CERTNO_OLD VARCHAR(50),
    GETTECHDATE DATETIME,
    BIT_NOEXAM BIT,
    OKDATE DATETIME,
    VERUNITCODE VARCHAR(20),
    VERUSERNAME VARCHAR(50),
    VERDATE DATETIME,
    VERSTATECODE VARCHAR(20),
    BIT_FEE BIT,
    RQNUM VARCHAR(20),
    RESUME TEXT,
    REMARK TEXT,
    VERMEMO TEXT,
    BIT_SIGN BIT,
    FEE MONEY,
    KINDID VARCHAR(20),
    PAS VARCHAR(50),
    BIT_WK BIT,
    bit_check BIT
);
CREATE TABLE zl_unit (code VARCHAR(20) PRIMARY KEY, name VARCHAR(100));
CREATE TABLE zl_jobs (code VARCHAR(20) PRIMARY KEY, name VARCHAR(100), zjm VARCHAR(20));
CREATE TABLE zl_grade (code VARCHAR(20) PRIMARY KEY, name VARCHAR(50));
CREATE TABLE zl_jobgrade (jobcode VARCHAR(20), gradecode VARCHAR(20), PRIMARY KEY (jobcode, gradecode));
CREATE TABLE ex_batch (id VARCHAR(20) PRIMARY KEY, name VARCHAR(100));
CREATE TABLE ex_batchjob (batchid VARCHAR(20), jobcode VARCHAR(20), PRIMARY KEY (batchid, jobcode));
INSERT INTO zl_unit (code, name) VALUES ('01', '第一供电公司');
INSERT INTO zl_unit (code, name) VALUES ('02', '第二供电公司');
INSERT INTO zl_jobs (code, name, zjm) VALUES ('J01', '变电运行值班员', 'BDYX');
INSERT INTO zl_jobs (code, name, zjm) VALUES ('J02', '配电线路工', 'PDXL');
INSERT INTO zl_grade (code, name) VALUES ('3', '高级工');
INSERT INTO zl_grade (code, name) VALUES ('2', '技师');
INSERT INTO zl_jobgrade (jobcode, gradecode) VALUES ('J01', '3');
INSERT INTO zl_jobgrade (jobcode, gradecode) VALUES ('J01', '2');
INSERT INTO zl_jobgrade (jobcode, gradecode) VALUES ('J02', '3');
INSERT INTO zl_jobgrade (jobcode, gradecode) VALUES ('J02', '2');
INSERT INTO ex_batch (id, name) VALUES ('1', '第一期');
INSERT INTO ex_batchjob (batchid, jobcode) VALUES ('1', 'J01');
INSERT INTO ex_batchjob (batchid, jobcode) VALUES ('1', 'J02');
