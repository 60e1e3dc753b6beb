-- Seed data of the audit and sending modules (load after seed.sql): a group of its own, 调度中心
-- (002, a tree of its own), with its auditor "sender" and editor "writer" (password 123456), four screens on GPRS
-- and programs waiting for audit and for sending on them. GPRS_STATE 1 marks a screen online, 0
-- offline, 2 unknown; T_GPRS holds a valid, an expired and an invalid (GPRS_VALID false) module,
-- screen 64's module has never been online (no T_GPRS row). writer submits to auditor as well.
SET client_encoding = 'UTF8';

INSERT INTO M_GroupCode (GroupCode, GroupName, Levels, OrderValue, Flag, Remark) VALUES
    ('002', '调度中心', 1, 2, 1, '审核发送');

INSERT INTO S_User (UserID, UserName, UserPWD, Flag, GroupCode, EditFlag) VALUES
    ('sender', '调度员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '002', 0),
    ('writer', '录入员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '002', 1);

INSERT INTO R_UserRole (UserID, RoleID) VALUES
    ('sender', 'Auditor'),
    ('writer', 'Editor');

INSERT INTO R_Edit_Audit_AssociateUser (EditUserID, AuditUserID) VALUES
    ('writer', 'sender'),
    ('writer', 'auditor');

INSERT INTO M_Screen (ScreenID, ScreenName, Width, Height, ScreenType, DeviceType, SectCount, GroupCode,
                      CONNECT, IPAddress, Port, GPRS_CODE, GPRS_PHONE, GPRS_STATE, DevAddress, CurLength, AllLength) VALUES
    (61, '东站屏', 128, 32, 1, 1, 3, '002', 0, NULL, NULL, 'G0101', '13900000101', 1, '东站广场', NULL, NULL),
    (62, '西站屏', 128, 32, 1, 1, 2, '002', 0, NULL, NULL, 'G0102', '13900000102', 1, '西站出口', NULL, NULL),
    (63, '南站屏', 192, 64, 2, 1, 2, '002', 0, NULL, NULL, 'G0103', '13900000103', 0, '南站候车厅', NULL, NULL),
    (64, '北站屏', 128, 32, 1, 1, 1, '002', 0, NULL, NULL, 'G0104', '13900000104', 2, '北站入口', NULL, NULL);
SELECT setval(pg_get_serial_sequence('m_screen', 'screenid'), (SELECT max(ScreenID) FROM M_Screen));

INSERT INTO T_GPRS (GPRS_ID, GPRS_StartTime, GPRS_LastTime, GPRS_NowTime, GPRS_EndTime, GPRS_VALID) VALUES
    ('G0101', '2024-03-01 08:00:00', '2024-03-01 20:00:00', '2024-03-01 20:00:00', '2099-12-31 00:00:00', true),
    ('G0102', '2020-03-01 08:00:00', '2020-03-01 20:00:00', '2020-03-01 20:00:00', '2021-02-28 00:00:00', true),
    ('G0103', '2024-03-01 08:00:00', NULL, '2024-03-01 09:00:00', '2099-12-31 00:00:00', false);

INSERT INTO M_Program (ProgramID, ProgramName, Width, Height, ScreenType, DeviceType, RegionTime, UpdateTime,
                       SubmitUser, SubmitTime, AuditUser, Flag, TypeA, PalyType, StartTime, EndTime, DataPackage) VALUES
    (601, '早班通知', 128, 32, 1, 1, '2024-03-01 07:00:00', '2024-03-01 07:00:00', 'writer', '2024-03-01 07:10:00', NULL, 1, 0, 0, '2024-03-01 00:00:00', '2099-12-31 00:00:00', decode('0101', 'hex')),
    (602, '晚班通知', 128, 32, 1, 1, '2024-03-01 07:00:00', '2024-03-01 07:00:00', 'writer', '2024-03-01 07:20:00', NULL, 1, 0, 0, '2024-03-01 00:00:00', '2099-12-31 00:00:00', decode('0102', 'hex')),
    (603, '停运公告', 192, 64, 2, 1, '2024-03-01 07:00:00', '2024-03-01 07:00:00', 'writer', '2024-03-01 07:30:00', NULL, 1, 0, 0, '2024-03-01 00:00:00', '2099-12-31 00:00:00', decode('0103', 'hex')),
    (604, '天气预报', 128, 32, 1, 1, '2024-03-01 07:00:00', '2024-03-01 07:00:00', 'writer', '2024-03-01 06:10:00', 'sender', 1, 0, 0, '2024-03-01 00:00:00', '2099-12-31 00:00:00', decode('0104', 'hex')),
    (605, '路况信息', 128, 32, 1, 1, '2024-03-01 07:00:00', '2024-03-01 07:00:00', 'writer', '2024-03-01 06:20:00', 'sender', 1, 0, 0, '2024-03-01 00:00:00', '2099-12-31 00:00:00', decode('0105', 'hex')),
    (606, '候车须知', 192, 64, 2, 1, '2024-03-01 07:00:00', '2024-03-01 07:00:00', 'writer', '2024-03-01 06:30:00', 'sender', 1, 0, 0, '2024-03-01 00:00:00', '2099-12-31 00:00:00', decode('0106', 'hex')),
    (607, '安全提示', 128, 32, 1, 1, '2024-03-01 07:00:00', '2024-03-01 07:00:00', 'writer', '2024-03-01 06:40:00', 'sender', 1, 0, 0, '2024-03-01 00:00:00', '2099-12-31 00:00:00', decode('0107', 'hex'));
SELECT setval(pg_get_serial_sequence('m_program', 'programid'), (SELECT max(ProgramID) FROM M_Program));

-- AuditState 1 waiting for audit, 2 audit passed, 6 send failed.
INSERT INTO R_ScreenProgram (ScreenID, SectionID, ProgramID, AuditState) VALUES
    (61, 1, 601, 1),
    (61, 2, 602, 1),
    (63, 1, 603, 1),
    (61, 3, 604, 2),
    (62, 1, 605, 2),
    (63, 2, 606, 2),
    (64, 1, 607, 6);
