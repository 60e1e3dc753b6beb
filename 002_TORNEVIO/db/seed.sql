-- Seed data of the client's database (load after schema.sql). Every user's password is 123456,
-- stored as COM.Library.TranHelper.SymmetricEncrypt("123456").
SET client_encoding = 'UTF8';

-- Group tree: 001 > 001001 > 001001001, and 001002 frozen.
INSERT INTO M_GroupCode (GroupCode, GroupName, Levels, OrderValue, Flag, Remark) VALUES
    ('001', '总部', 1, 1, 1, '根分组'),
    ('001001', '一分部', 2, 1, 1, NULL),
    ('001001001', '一分部一组', 3, 1, 1, NULL),
    ('001002', '二分部', 2, 2, 0, '已冻结的分组');

INSERT INTO S_Role (RoleID, RoleName) VALUES
    ('Root', '系统管理员'),
    ('Editor', '编辑员'),
    ('Auditor', '审核员');

-- frozen: a frozen user; grpfrozen: a user of the frozen group 001002.
INSERT INTO S_User (UserID, UserName, UserPWD, Flag, GroupCode, EditFlag) VALUES
    ('admin', '管理员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '001', 0),
    ('editor', '编辑员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '001001', 1),
    ('auditor', '审核员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '001001', 0),
    ('frozen', '已禁用用户', 'oOXd/4o8p11YiHiTqpjS0w==', 0, '001001', 1),
    ('grpfrozen', '冻结分组用户', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '001002', 1);

INSERT INTO R_UserRole (UserID, RoleID) VALUES
    ('admin', 'Root'),
    ('editor', 'Editor'),
    ('auditor', 'Auditor'),
    ('frozen', 'Editor'),
    ('grpfrozen', 'Editor');

-- One row per module (MenuID = class name) under five menu groups.
INSERT INTO S_Menu (MenuID, ParentID, MenuIndex, FullSpace, AppName) VALUES
    ('MenuEdit', NULL, 1, NULL, NULL),
    ('MenuAudit', NULL, 2, NULL, NULL),
    ('MenuSend', NULL, 3, NULL, NULL),
    ('MenuLog', NULL, 4, NULL, NULL),
    ('MenuConfig', NULL, 5, NULL, NULL),
    ('EditConfig', 'MenuEdit', 1, 'TORNEVIO.Bll.EditConfig', 'client'),
    ('ProgramConfig', 'MenuEdit', 2, 'TORNEVIO.Bll.ProgramConfig', 'client'),
    ('ItemSubmitConfig', 'MenuEdit', 3, 'TORNEVIO.Bll.ItemSubmitConfig', 'client'),
    ('AutoConfig', 'MenuEdit', 4, 'TORNEVIO.Bll.AutoConfig', 'client'),
    ('AuditConfig', 'MenuAudit', 1, 'TORNEVIO.Bll.AuditConfig', 'client'),
    ('SubmitConfig', 'MenuAudit', 2, 'TORNEVIO.Bll.SubmitConfig', 'client'),
    ('SendConfig', 'MenuSend', 1, 'TORNEVIO.Bll.SendConfig', 'client'),
    ('SendProgram', 'MenuSend', 2, 'TORNEVIO.Bll.SendProgram', 'client'),
    ('CmdSend', 'MenuSend', 3, 'TORNEVIO.Bll.CmdSend', 'client'),
    ('ProgramLog', 'MenuLog', 1, 'TORNEVIO.Bll.ProgramLog', 'client'),
    ('CMDLog', 'MenuLog', 2, 'TORNEVIO.Bll.CMDLog', 'client'),
    ('Frm_DeviceStat', 'MenuLog', 3, 'TORNEVIO.Config.Frm_DeviceStat', 'client'),
    ('SectionConfig', 'MenuConfig', 1, 'TORNEVIO.Bll.SectionConfig', 'client'),
    ('TerminalConfig', 'MenuConfig', 2, 'TORNEVIO.Bll.TerminalConfig', 'client'),
    ('User', 'MenuConfig', 3, 'TORNEVIO.Config.User', 'client');

-- Root has every menu; a user's menu groups come with the menus (ConfigService.UserLogin).
INSERT INTO R_RoleMenu (RoleID, MenuID) SELECT 'Root', MenuID FROM S_Menu;
INSERT INTO R_RoleMenu (RoleID, MenuID) VALUES
    ('Editor', 'EditConfig'),
    ('Editor', 'ProgramConfig'),
    ('Editor', 'ItemSubmitConfig'),
    ('Auditor', 'AuditConfig'),
    ('Auditor', 'SubmitConfig'),
    ('Auditor', 'SendConfig'),
    ('Auditor', 'SendProgram'),
    ('Auditor', 'ProgramLog'),
    ('Auditor', 'CMDLog');

INSERT INTO R_Edit_Audit_AssociateUser (EditUserID, AuditUserID) VALUES ('editor', 'auditor');

-- Screens: 1 on WLAN, 2 and 3 on GPRS.
INSERT INTO M_Screen (ScreenID, ScreenName, Width, Height, ScreenType, DeviceType, SectCount, GroupCode,
                      CONNECT, IPAddress, Port, GPRS_CODE, GPRS_PHONE, GPRS_STATE, DevAddress, CurLength, AllLength) VALUES
    (1, '大厅屏', 192, 96, 2, 0, 4, '001001', 1, '192.168.1.101', '5005', '', NULL, 1, '一分部大厅', NULL, NULL),
    (2, '门口屏', 128, 32, 1, 1, 2, '001001001', 0, NULL, NULL, 'G0001', '13800000001', 1, '一分部门口', NULL, NULL),
    (3, '总部屏', 256, 64, 2, 2, 3, '001', 0, NULL, NULL, 'G0002', '13800000002', 0, '总部楼顶', NULL, NULL);
ALTER TABLE M_Screen ALTER COLUMN ScreenID RESTART WITH 4;

INSERT INTO R_SectionFieldUser (ScreenID, SectionID_Start, SectionID_End, UserID) VALUES
    (1, 1, 4, 'editor'),
    (2, 1, 2, 'editor'),
    (3, 1, 3, 'admin');

INSERT INTO T_GPRS (GPRS_ID, GPRS_StartTime, GPRS_LastTime, GPRS_NowTime, GPRS_EndTime, GPRS_VALID) VALUES
    ('G0001', '2024-01-01 08:00:00', NULL, '2024-01-01 09:00:00', '2099-12-31 00:00:00', true),
    ('G0002', '2024-01-01 08:00:00', '2024-01-01 18:00:00', '2024-01-01 18:00:00', '2099-12-31 00:00:00', true);

INSERT INTO M_ProgramGroup (ID, Title, Type, GroupCode) VALUES (0, '默认分组', 0, '001');

INSERT INTO M_TextFilter (fFilter) VALUES ('违禁词');

INSERT INTO M_AutoFitRule (rule_font, rule_height, rule_color, rule_fontbold, rule_fontitalic, rule_fontunderline,
                           rule_style1, rule_speed1, rule_stay1, rule_style2, rule_speed2, rule_stay2, rule_mark) VALUES
    ('宋体', 16, 0, 0, 0, 0, 1, 1, 3, 1, 1, 3, '默认自适应规则');
