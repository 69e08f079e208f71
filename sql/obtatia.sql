-- ObtaTia event database schema for MariaDB 10.11.
-- Run inside an existing (empty) database: mariadb -uroot obtatia_test < sql/obtatia.sql
-- Every object is dropped first, so the script can be run again. No data, procedures or users.
-- Column names follow the report SQL in the program sources (MariaDB column names are
-- case-insensitive, so EventID/EventId and Type/type are one column each).

SET NAMES utf8mb4;

-- Read by DocumentConfigurations/{SessionHistoryConfig,ProcessTrackingConfig,GenericEventReportConfig,ComputerStartStopConfig,FileAccessConfig,PrintingReportConfig,PrintingDailyStatsConfig,PrintingUserStatsConfig,RasSessionHistoryConfig,RASSessionUserStatistics}.cs, ConfigurationSections/{ServiceErrorsSection,ProcessTrackingSection,FileAccessSection,ComputerStopStartSection,GenericEventSection}.cs, NetworkScan/ScanCoordinator.cs, EventCleanup/EventCleanerRunner.cs
DROP TABLE IF EXISTS ET_Events;
CREATE TABLE ET_Events (
    RecordNumber          INT          NOT NULL AUTO_INCREMENT,
    Ref                   INT          NULL,
    Computer              VARCHAR(255) NULL,
    UserName              VARCHAR(255) NULL,
    EventTime             DATETIME     NULL,
    Source                VARCHAR(255) NULL,
    Category              VARCHAR(255) NULL,
    EventID               INT          NULL,
    LogName               VARCHAR(255) NULL,
    Type                  VARCHAR(255) NULL,
    Message               TEXT         NULL,
    Description           TEXT         NULL,
    ParamCount            INT          NULL,
    Param1                VARCHAR(255) NULL,
    Param2                VARCHAR(255) NULL,
    Param3                VARCHAR(255) NULL,
    Param4                VARCHAR(255) NULL,
    Param5                VARCHAR(255) NULL,
    Param6                VARCHAR(255) NULL,
    Param7                VARCHAR(255) NULL,
    Param8                VARCHAR(255) NULL,
    Param9                VARCHAR(255) NULL,
    Param10               VARCHAR(255) NULL,
    Param11               VARCHAR(255) NULL,
    Param12               VARCHAR(255) NULL,
    Param13               VARCHAR(255) NULL,
    Param14               VARCHAR(255) NULL,
    Param15               VARCHAR(255) NULL,
    Param16               VARCHAR(255) NULL,
    Param17               VARCHAR(255) NULL,
    Param18               VARCHAR(255) NULL,
    Param19               VARCHAR(255) NULL,
    Param20               VARCHAR(255) NULL,
    -- ServiceErrorsSection list queries (SELECT DISTINCT {0} FROM ET_Events ...)
    EventDescription      TEXT         NULL,
    StopServiceColumn     VARCHAR(255) NULL,
    StartServiceColumn    VARCHAR(255) NULL,
    InternalStartFilter   INT          NULL,
    sdh_EventDateTime     DATETIME     NULL,
    sdh_UtcEventDateTime  DATETIME     NULL,
    -- ProcessTrackingSection list queries (SELECT DISTINCT ET_Events.IS_... FROM ET_Events ...)
    IS_Username           VARCHAR(255) NULL,
    IS_ApplicationName    VARCHAR(255) NULL,
    IS_QMachineName       VARCHAR(255) NULL,
    IS_TableName          VARCHAR(255) NULL,
    IS_ActionName         VARCHAR(255) NULL,
    -- condition fragments of ComputerStopStartSection and GenericEventSection list queries
    EventActionId         INT          NULL,
    ComputerId            INT          NULL,
    -- GenericEventSection list queries: the event's log, type (as the type boxes name it), user and computer
    LOG_NAME              VARCHAR(255) AS (LogName),
    event_type            VARCHAR(255) AS (CASE Type WHEN 'Success Audit' THEN 'WarningAudit' WHEN 'Failure Audit' THEN 'ErrorAudit' ELSE Type END),
    Detailed              VARCHAR(255) AS (UserName),
    ComputerName          VARCHAR(255) AS (Computer),
    PRIMARY KEY (RecordNumber),
    KEY IX_ET_Events_EventID_Source (EventID, Source),
    KEY IX_ET_Events_EventTime (EventTime),
    KEY IX_ET_Events_Computer_LogName (Computer, LogName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by DocumentConfigurations/RasSessionHistoryConfig.cs (getStyleConversionQuery: DateStart + ConnectionTime)
DROP VIEW IF EXISTS V_ET_IncomingConnections;
CREATE VIEW V_ET_IncomingConnections AS
SELECT e.RecordNumber,
       e.EventID,
       e.Computer,
       e.Param1 AS UserName,
       e.Param2 AS Port,
       e.EventTime,
       e.EventTime - INTERVAL (CAST(e.Param7 AS UNSIGNED) * 60 + CAST(e.Param8 AS UNSIGNED)) SECOND AS DateStart,
       CAST(e.Param7 AS UNSIGNED) * 60 + CAST(e.Param8 AS UNSIGNED) AS ConnectionTime
FROM ET_Events e
WHERE e.Source = 'RemoteAccess'
  AND e.EventID IN (20048, 20194);

-- Read by DocumentConfigurations/RasSessionHistoryConfig.cs (getOuterQueryPartForSubQuery: Max(V_ET_RemoteAccessClientDisconnect.EventTime))
DROP VIEW IF EXISTS V_ET_RemoteAccessClientDisconnect;
CREATE VIEW V_ET_RemoteAccessClientDisconnect AS
SELECT e.RecordNumber,
       e.EventID,
       e.Computer,
       e.Param1 AS UserName,
       e.Param2 AS Port,
       e.EventTime
FROM ET_Events e
WHERE e.Source = 'RemoteAccess'
  AND e.EventID IN (20048, 20194);

-- Read by DocumentConfigurations/GenericEventReportConfig.cs (UserADContainer group field: SELECT CN FROM CO_Users u WHERE TRIM(u.DomainSamLogon) = ...)
DROP TABLE IF EXISTS CO_Users;
CREATE TABLE CO_Users (
    CN                    VARCHAR(255) NULL,
    DomainSamLogon        VARCHAR(255) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by DocumentConfigurations/GenericEventReportConfig.cs (ComputerADContainer group field and LEFT OUTER JOIN CO_Computers c ON c.FQDN = e.Computer)
DROP TABLE IF EXISTS CO_Computers;
CREATE TABLE CO_Computers (
    CN                    VARCHAR(255) NULL,
    FQDN                  VARCHAR(255) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by DocumentConfigurations/PrintingReportConfig.cs (SortGroupField needed table DirectoryEntryInfo, conditions ADContainer / ADContainerComputers)
DROP TABLE IF EXISTS DirectoryEntryInfo;
CREATE TABLE DirectoryEntryInfo (
    ADContainer           VARCHAR(255) NULL,
    ADContainerComputers  VARCHAR(255) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by DocumentConfigurations/ProcessTrackingConfig.cs (EnterTable.ProcessID IN (SELECT [param] FROM [ISTempTableSimpleProcessTrackinglist]))
DROP TABLE IF EXISTS ISTempTableSimpleProcessTrackinglist;
CREATE TABLE ISTempTableSimpleProcessTrackinglist (
    param                 TEXT         NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by ConfigurationSections/PrintingUserStatsSection.cs (printed-by-user list: [Users].[ID], [Domain], [Username], [Person])
DROP TABLE IF EXISTS Users;
CREATE TABLE Users (
    ID                    INT          NOT NULL,
    Domain                INT          NULL,
    Username              INT          NULL,
    Person                INT          NULL,
    PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by ConfigurationSections/PrintingUserStatsSection.cs (printed-by-user list: [Person].[ID], [Person].[Name])
DROP TABLE IF EXISTS Person;
CREATE TABLE Person (
    ID                    INT          NOT NULL,
    Name                  VARCHAR(255) NULL,
    PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by SnapshotConfig.cs (select * from ISMcProcessSnapshots; ValueMember mcpsSnapshotId, then columns 1..3 by position: time, two name texts)
-- and DatabaseHelper/CommonQueries.cs (GetSnapshot, GetSnapshotDescription): the list of snapshots, one row each
DROP TABLE IF EXISTS ISMcProcessSnapshots;
CREATE TABLE ISMcProcessSnapshots (
    mcpsSnapshotId        INT          NOT NULL,
    mcpsSnapshotTime      DATETIME     NULL,
    mcpsDescription       VARCHAR(255) NULL,
    mcpsProcessName       VARCHAR(255) NULL,
    PRIMARY KEY (mcpsSnapshotId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by DocumentConfigurations/SnapshotReportConfiguration.cs (SELECT SubjectID, SubjectName FROM vis_HistorySubject ORDER BY SubjectID) and DatabaseReportConfiguration.GetSnapshot;
-- the same list as ISMcProcessSnapshots, so that a position counted on one names the same snapshot on the other
DROP TABLE IF EXISTS vis_HistorySubject;
DROP VIEW IF EXISTS vis_HistorySubject;
CREATE VIEW vis_HistorySubject AS
SELECT s.mcpsSnapshotId AS SubjectID,
       COALESCE(NULLIF(s.mcpsProcessName, ''), s.mcpsDescription) AS SubjectName
FROM ISMcProcessSnapshots s;

-- Read by ConfigurationSections/SnapshotEvolutionSection.cs (SELECT * FROM ExecutionSnapshotInfo; SnapshotInfo reads shot, date, processName, description)
DROP TABLE IF EXISTS ExecutionSnapshotInfo;
DROP VIEW IF EXISTS ExecutionSnapshotInfo;
CREATE VIEW ExecutionSnapshotInfo AS
SELECT s.mcpsSnapshotId AS shot,
       s.mcpsSnapshotTime AS date,
       s.mcpsProcessName AS processName,
       s.mcpsDescription AS description
FROM ISMcProcessSnapshots s;

-- Read by ComputerReportSupport/ComputerReportHelper.cs and DocumentConfigurations/TableConfiguration.cs
-- (the computers of each snapshot: d for the computer filter, g for the grouping; the inventory
-- tables name their computer by id_snapshot and server_name). OsLevel 0 is a workstation, 1 a server.
DROP TABLE IF EXISTS vis_Computers;
CREATE TABLE vis_Computers (
    id_snapshot           INT          NOT NULL,
    server_name           VARCHAR(64)  NOT NULL,
    ComputerName          VARCHAR(255) NULL,
    Domain                VARCHAR(255) NULL,
    Container             VARCHAR(255) NULL,
    Subnet                VARCHAR(64)  NULL,
    OsLevel               INT          NULL,
    PRIMARY KEY (id_snapshot, server_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by ComputerReportSupport/ComputerReportHelper.cs (GetSelectFrom: the view the subnet filter adds to the computer query)
DROP VIEW IF EXISTS vis_ComputerSubnets;
CREATE VIEW vis_ComputerSubnets AS
SELECT c.id_snapshot, c.server_name, c.Subnet
FROM vis_Computers c
WHERE c.Subnet IS NOT NULL;
