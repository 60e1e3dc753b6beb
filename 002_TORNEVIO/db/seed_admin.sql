-- Seed data of the administration modules (User, SectionConfig, TerminalConfig), after schema.sql;
-- it adds to seed.sql's groups, users, roles and screens. Every password is 123456.
SET client_encoding = 'UTF8';

-- manager: administrator of the branch 001001 (no Root); sendman, operman: send and operate users.
INSERT INTO S_Role (RoleID, RoleName) VALUES
    ('Manager', '分部管理员'),
    ('Sender', '发送员'),
    ('Operator', '操作员');

INSERT INTO R_RoleMenu (RoleID, MenuID) VALUES
    ('Manager', 'SectionConfig'),
    ('Manager', 'TerminalConfig'),
    ('Manager', 'User'),
    ('Sender', 'SubmitConfig'),
    ('Sender', 'SendConfig'),
    ('Sender', 'SendProgram'),
    ('Operator', 'CmdSend');

INSERT INTO S_User (UserID, UserName, UserPWD, Flag, GroupCode, EditFlag) VALUES
    ('manager', '分部管理员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '001001', 0),
    ('sendman', '发送员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '001001', 0),
    ('operman', '操作员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '001001001', 0),
    ('editorb', '一组编辑员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '001001001', 1),
    ('auditorb', '一组审核员', 'oOXd/4o8p11YiHiTqpjS0w==', 1, '001001001', 0);

INSERT INTO R_UserRole (UserID, RoleID) VALUES
    ('manager', 'Manager'),
    ('sendman', 'Sender'),
    ('operman', 'Operator'),
    ('editorb', 'Editor'),
    ('auditorb', 'Auditor');

-- Section auditors and screen users of seed.sql's screens 1 (001001) and 2 (001001001).
INSERT INTO R_SectionAuditUser (ScreenID, SectionID, UserID) VALUES
    (1, 1, 'auditor'),
    (1, 2, 'auditor'),
    (2, 1, 'auditorb');

INSERT INTO R_ScreenUser (ScreenID, UserType, UserID) VALUES
    (1, 0, 'sendman'),
    (1, 1, 'operman'),
    (2, 1, 'operman');
