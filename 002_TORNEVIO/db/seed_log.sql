-- Seed data of the logs and device status (CMDLog, ProgramLog, Frm_DeviceStat); load after seed.sql.
-- Times are relative to the day the database is loaded. fFlag: 0 failed, 1 sent.
SET client_encoding = 'UTF8';

-- Sent programs, one per screen's size: 701 still running, 702 ended yesterday, 703 running.
INSERT INTO M_Program (ProgramID, ProgramName, Width, Height, ScreenType, DeviceType, RegionTime, UpdateTime,
                       Flag, TypeA, PalyType, StartTime, EndTime, DataPackage) VALUES
    (701, '晚间新闻', 192, 96, 2, 0, localtimestamp - interval '10 days', localtimestamp - interval '3 days',
     1, 0, 0, localtimestamp - interval '10 days', localtimestamp + interval '30 days', '\x0102030405'),
    (702, '节日广告', 128, 32, 1, 1, localtimestamp - interval '10 days', localtimestamp - interval '3 days',
     1, 0, 0, localtimestamp - interval '10 days', localtimestamp - interval '1 day', '\x0607'),
    (703, '通知公告', 256, 64, 2, 2, localtimestamp - interval '10 days', localtimestamp - interval '3 days',
     1, 2, 0, localtimestamp - interval '10 days', localtimestamp + interval '10 days', NULL);

-- Today: 54 program sends from 00:10 on, every 10 minutes, round the screens 2, 3, 1 (program
-- 700 + screen), sections 1 and 2, two sent then two failed; and three device commands.
INSERT INTO T_SendLog (fEvent, fCommand, fSendUser, fAuditUser, fProgramID, fScreenID, fSectionID, fFlag,
                       fStartTime, fEndTime, fSendSize)
SELECT '发送节目', NULL, 'admin', 'auditor', 700 + 1 + i % 3, 1 + i % 3, 1 + i % 2, CASE WHEN i % 4 < 2 THEN 1 ELSE 0 END,
       date_trunc('day', localtimestamp) + i * interval '10 minutes',
       date_trunc('day', localtimestamp) + i * interval '10 minutes' + interval '30 seconds', 1024 + i
FROM generate_series(1, 54) AS i;

INSERT INTO T_SendLog (fEvent, fCommand, fSendUser, fAuditUser, fProgramID, fScreenID, fSectionID, fFlag,
                       fStartTime, fEndTime, fSendSize) VALUES
    ('关机', 'CLOSE', 'admin', 'admin', NULL, 2, 0, 1,
     date_trunc('day', localtimestamp) + interval '12 hours', date_trunc('day', localtimestamp) + interval '12 hours 5 seconds', 0),
    ('开机', 'OPEN', 'admin', 'admin', NULL, 3, 0, 0,
     date_trunc('day', localtimestamp) + interval '12 hours 10 minutes', date_trunc('day', localtimestamp) + interval '12 hours 10 minutes 5 seconds', 0),
    ('校时', 'TIME', 'admin', 'admin', NULL, 1, 0, 1,
     date_trunc('day', localtimestamp) + interval '12 hours 20 minutes', date_trunc('day', localtimestamp) + interval '12 hours 20 minutes 5 seconds', 0);

-- Yesterday and three days ago: four and three program sends, audited by admin.
INSERT INTO T_SendLog (fEvent, fCommand, fSendUser, fAuditUser, fProgramID, fScreenID, fSectionID, fFlag,
                       fStartTime, fEndTime, fSendSize)
SELECT '发送节目', NULL, 'admin', 'admin', 700 + s, s, 1, f,
       date_trunc('day', localtimestamp) - d * interval '1 day' + interval '9 hours' + s * interval '1 hour',
       date_trunc('day', localtimestamp) - d * interval '1 day' + interval '9 hours 1 minute' + s * interval '1 hour', 2048
FROM (VALUES (1, 1, 1), (1, 2, 0), (1, 3, 1), (1, 2, 1), (3, 1, 0), (3, 2, 1), (3, 3, 0)) AS v(d, s, f);

-- GPRS sessions: the latest one of each module, after seed.sql's: G0001 (门口屏, online) came online
-- 2 hours ago, G0002 (总部屏, offline) went offline 4 days ago.
INSERT INTO T_GPRS (GPRS_ID, GPRS_StartTime, GPRS_LastTime, GPRS_NowTime, GPRS_EndTime, GPRS_VALID) VALUES
    ('G0001', localtimestamp - interval '6 days', localtimestamp - interval '5 days', localtimestamp - interval '6 days', '2099-12-31 00:00:00', true),
    ('G0001', localtimestamp - interval '1 day', localtimestamp - interval '1 day', localtimestamp - interval '2 hours', '2099-12-31 00:00:00', true),
    ('G0002', localtimestamp - interval '5 days', localtimestamp - interval '4 days', localtimestamp - interval '5 days', '2099-12-31 00:00:00', true);
