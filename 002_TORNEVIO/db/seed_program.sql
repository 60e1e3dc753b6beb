-- Seed data of the program editing modules (EditConfig, ItemSubmitConfig, ProgramConfig); load
-- after seed.sql. A data package is the program editor's: UTF-8 lines name=, start=, end=, edits=.
SET client_encoding = 'UTF8';

-- A long screen of the same size as 大厅屏; the editor may edit its sections 1 to 64.
INSERT INTO M_Screen (ScreenName, Width, Height, ScreenType, DeviceType, SectCount, GroupCode,
                      CONNECT, IPAddress, Port, GPRS_CODE, GPRS_PHONE, GPRS_STATE, DevAddress) VALUES
    ('站台屏', 192, 96, 2, 0, 64, '001001', 1, '192.168.1.102', '5005', '', NULL, 1, '一分部站台');
INSERT INTO R_SectionFieldUser (ScreenID, SectionID_Start, SectionID_End, UserID)
    SELECT ScreenID, 1, 64, 'editor' FROM M_Screen WHERE ScreenName = '站台屏';

INSERT INTO M_ProgramGroup (Title, Type, GroupCode) VALUES ('新闻', 0, '001'), ('广告', 0, '001');

-- The editor's programs: 早间新闻 (群编) on 大厅屏 section 1 and 站台屏 sections 1-60, new;
-- 天气预报 on 大厅屏 section 2, audit passed; 促销广告 on 门口屏 section 1, sending; 空节目 has no
-- type and no content yet.
INSERT INTO M_Program (ProgramName, Width, Height, ScreenType, DeviceType, RegionTime, SubmitUser, SubmitTime,
                       Flag, TypeA, StartTime, EndTime, DataPackage) VALUES
    ('早间新闻', 192, 96, 2, 0, '2024-01-01 08:00:00', 'editor', '2024-01-01 08:00:00', 1, 1,
     '2024-01-01 08:00:00', '2099-12-31 23:59:59',
     convert_to(E'name=早间新闻\nstart=2024-01-01 08:00:00\nend=2099-12-31 23:59:59\nedits=0\n', 'UTF8')),
    ('天气预报', 192, 96, 2, 0, '2024-01-01 08:00:00', 'editor', '2024-01-01 08:00:00', 1, 0,
     '2024-01-01 08:00:00', '2099-12-31 23:59:59',
     convert_to(E'name=天气预报\nstart=2024-01-01 08:00:00\nend=2099-12-31 23:59:59\nedits=0\n', 'UTF8')),
    ('促销广告', 128, 32, 1, 1, '2024-01-01 08:00:00', 'editor', '2024-01-01 08:00:00', 1, 0,
     '2024-01-01 08:00:00', '2099-12-31 23:59:59',
     convert_to(E'name=促销广告\nstart=2024-01-01 08:00:00\nend=2099-12-31 23:59:59\nedits=0\n', 'UTF8')),
    ('空节目', 128, 32, 1, 1, '2024-01-01 08:00:00', 'editor', '2024-01-01 08:00:00', 1, NULL, NULL, NULL, NULL);

INSERT INTO R_ProgramGroup (GroupID, ProgramID)
    SELECT G.ID, P.ProgramID FROM M_ProgramGroup G, M_Program P
    WHERE (G.Title = '新闻' AND P.ProgramName IN ('早间新闻', '天气预报')) OR (G.Title = '广告' AND P.ProgramName IN ('促销广告', '空节目'));

INSERT INTO R_ScreenProgram (ScreenID, SectionID, ProgramID, AuditState)
    SELECT S.ScreenID, 1, P.ProgramID, 0 FROM M_Screen S, M_Program P WHERE S.ScreenName = '大厅屏' AND P.ProgramName = '早间新闻'
    UNION ALL SELECT S.ScreenID, N, P.ProgramID, 0 FROM M_Screen S, M_Program P, generate_series(1, 60) N
        WHERE S.ScreenName = '站台屏' AND P.ProgramName = '早间新闻'
    UNION ALL SELECT S.ScreenID, 2, P.ProgramID, 2 FROM M_Screen S, M_Program P WHERE S.ScreenName = '大厅屏' AND P.ProgramName = '天气预报'
    UNION ALL SELECT S.ScreenID, 1, P.ProgramID, 4 FROM M_Screen S, M_Program P WHERE S.ScreenName = '门口屏' AND P.ProgramName = '促销广告';
