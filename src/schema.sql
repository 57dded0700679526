-- The statement store, in plain SQL that SQL Server and SQLite both take.
CREATE TABLE SS_SQLMAPSTORE (
    SQLID NVARCHAR(200) NOT NULL PRIMARY KEY,
    SQL_XML NTEXT NOT NULL
);

CREATE TABLE SS_SQLMAPSTORE_LOG (
    sqc INT NOT NULL PRIMARY KEY,
    sqlid NVARCHAR(200) NOT NULL,
    log_type NVARCHAR(10) NOT NULL,
    user_id NVARCHAR(100),
    log_desc NVARCHAR(1000),
    cdate NVARCHAR(19),
    log_before NTEXT,
    log_after NTEXT
);

-- Which programs use which statement.
CREATE TABLE SS_SQLMAPSTORE_USAGE (
    SQLID NVARCHAR(200) NOT NULL,
    PGM_ID NVARCHAR(100) NOT NULL,
    PRIMARY KEY (SQLID, PGM_ID)
);

-- A sample statement and its users, so that a new store has something to open.
INSERT INTO SS_SQLMAPSTORE (SQLID, SQL_XML) VALUES ('SAMPLE.USAGE.SELECT', '<sql id="SAMPLE.USAGE.SELECT">
<!-- The programs that use a statement. -->
select SQLID, PGM_ID from SS_SQLMAPSTORE_USAGE
 where SQLID = @SQLID
 order by $ORDER_COLUMN$
</sql>');
INSERT INTO SS_SQLMAPSTORE_USAGE (SQLID, PGM_ID) VALUES
    ('SAMPLE.USAGE.SELECT', 'PGM0100'),
    ('SAMPLE.USAGE.SELECT', 'PGM0200'),
    ('SAMPLE.USAGE.SELECT', 'PGM0300');
