/*
 * Keeps the current display screen's settings in static, process-wide fields and supplies the
 * option lists shown for them. Each Get method builds a new list of EnumInfo id-text pairs on
 * every call, so callers may change the result freely. Ids do not always match list positions
 * (GetScreenType and GetMkType start at 1), so look entries up by id. GetFrequencyOfDeviceType
 * picks a frequency list for a device name and also resets the static Frequency.
 * GetMaxProgramCount maps a GetDeviceType id to a number, and two methods return English text only
 * for the code "EN".
 */
using System;
using System.Collections.Generic;

namespace TORNEVIO.Model
{
    /// <summary>
    /// 类 名：ScreenInfo
    /// 描 述：控制屏属性
    /// </summary>
    public class ScreenInfo
    {
        /// <summary>
        /// All fields are static, so there is one set of values per process, shared by every
        /// reader; assigning a field changes it for all of them.
        /// </summary>
        public static string ScreenName = string.Empty;
        /// <summary>
        /// Defaults of 384 by 64 stay until something assigns new values.
        /// </summary>
        public static int ScreenWidth = 384;
        public static int ScreenHeight = 64;

        /// <summary>
        /// Connection details, Port included, are kept as text, and nothing here parses or
        /// range-checks them.
        /// </summary>
        public static string GPRS_CODE = string.Empty;
        public static string GPRS_PHONE = string.Empty;
        public static string IPAddress = string.Empty;
        public static string Port = string.Empty;
        public static string DevAddress = string.Empty;

        #region 设置控制屏属性

        /// <summary>
        /// 控制屏类型
        /// </summary>
        public static int ScreenType = 1;

        /// <summary>
        /// 分屏驱动器频率
        /// </summary>
        public static int Frequency = 0;

        /// <summary>
        /// 数据格式
        /// </summary>
        public static int DataStyle = 0;

        /// <summary>
        /// 数据特征
        /// </summary>
        public static int DataSort = 0;

        /// <summary>
        /// 设备类型
        /// </summary>
        public static int DeviceType = 0;

        /// <summary>
        /// 数据信号
        /// </summary>
        public static int DataOE = 0;

        /// <summary>
        /// 数据极性
        /// </summary>
        public static int DataDA = 0;

        /// <summary>
        /// MK脉冲信号
        /// </summary>
        public static int MkType = 1;

        /// <summary>
        /// LATCH信号 
        /// </summary>
        public static int LengthOE = 1;

        /// <summary>
        /// OE信号
        /// </summary>
        public static int OtherOE = 1;

        /// <summary>
        /// 信息亮度调节
        /// </summary>
        public static int LightMode = 0;

        /// <summary>
        /// 信息开关
        /// </summary>
        public static int PowerMode = 0;

        /// <summary>
        /// 扫描类型
        /// </summary>
        public static int ScanModel = 0;

        /// <summary>
        /// Five selections, one for each GetScanValue0 to GetScanValue4 list. Each defaults to 0,
        /// the first id of its list.
        /// </summary>
        public static int ScanValue0 = 0;
        public static int ScanValue1 = 0;
        public static int ScanValue2 = 0;
        public static int ScanValue3 = 0;
        public static int ScanValue4 = 0;

        #endregion

        #region 浏览终端参数界面

        /// <summary>
        /// 每点阵行(字节) 
        /// </summary>
        public static int SectCount = 16;

        #endregion

        #region 设置行时间

        /// <summary>
        /// 行时间
        /// </summary>
        public static int RowTime = 0;

        #endregion

        #region 设置亮度值区分亮灭

        /// <summary>
        /// 用于区分亮灭的最小亮度值
        /// </summary>
        public static int MinLightValue = 0;

        /// <summary>
        /// 用于区分亮灭的最大亮度值
        /// </summary>
        public static int MaxLightValue = 15;

        #endregion

        #region 下载属性方法

        /// <summary>
        /// Ids 1 and 2, so the ScreenType default of 1 selects the first entry.
        /// </summary>
        public static List<EnumInfo> GetScreenType()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(1, "单色"));
            InfoList.Add(new EnumInfo(2, "双色"));
            return InfoList;
        }

        #endregion

        #region 控制屏类型方法

        /// <summary>
        /// Fallback list that GetFrequencyOfDeviceType uses for names it does not recognise; ids 0
        /// to 4 equal the positions.
        /// </summary>
        public static List<EnumInfo> GetFrequency()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "5.0Mhz"));
            InfoList.Add(new EnumInfo(1, "4.0Mhz"));
            InfoList.Add(new EnumInfo(2, "3.3Mhz"));
            InfoList.Add(new EnumInfo(3, "2.8Mhz"));
            InfoList.Add(new EnumInfo(4, "2.5Mhz"));
            return InfoList;
        }

        /// <summary>
        /// Chooses the list by exact, case-sensitive match on the device name. Three GetDeviceType
        /// names (ids 29 to 31) get an eight-entry list, and four (ids 9, 10, 11 and 16) get a
        /// six-entry list. IsCanChanged is true only for those two groups. The static Frequency is
        /// reset on every call, so any earlier choice is overwritten. A null DeviceName throws at
        /// the first Equals.
        /// </summary>
        public static List<EnumInfo> GetFrequencyOfDeviceType(string DeviceName, ref bool IsCanChanged)
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            // Starts true; only the fallback branch clears it.
            IsCanChanged = true;
            if (DeviceName.Equals("BX-5E1") || DeviceName.Equals("BX-5E2") || DeviceName.Equals("BX-5E3"))
            {
                InfoList.Add(new EnumInfo(0, "8MHz"));
                InfoList.Add(new EnumInfo(1, "6.7MHz"));
                InfoList.Add(new EnumInfo(2, "5.7MHz"));
                InfoList.Add(new EnumInfo(3, "5MHz"));
                InfoList.Add(new EnumInfo(4, "4.4MHz"));
                InfoList.Add(new EnumInfo(5, "4MHz"));
                InfoList.Add(new EnumInfo(6, "3.6MHz"));
                InfoList.Add(new EnumInfo(7, "3.3MHz"));
                // Id 2, the third of the eight entries, becomes the default.
                Frequency = 2;
            }
            else if (DeviceName.Equals("BX-4C") || DeviceName.Equals("BX-4E1") || DeviceName.Equals("BX-4E") || DeviceName.Equals("BX-4EL"))
            {
                InfoList.Add(new EnumInfo(0, "6.9MHz"));
                InfoList.Add(new EnumInfo(1, "5.2MHz"));
                InfoList.Add(new EnumInfo(2, "4.1MHz"));
                InfoList.Add(new EnumInfo(3, "3.4MHz"));
                InfoList.Add(new EnumInfo(4, "2.9MHz"));
                InfoList.Add(new EnumInfo(5, "2.6MHz"));
                // Id 0, the first of the six entries, is the default here.
                Frequency = 0;
            }
            else
            {
                // Any other name gets the generic five-entry list, with id 0 selected and
                // IsCanChanged false.
                InfoList = GetFrequency();
                Frequency = 0;
                IsCanChanged = false;
            }
            return InfoList;
        }

        /// <summary>
        /// Ids 0 and 1 pair with the static DataStyle, whose default 0 selects the first.
        /// </summary>
        public static List<EnumInfo> GetDataStyle()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "正常"));
            InfoList.Add(new EnumInfo(1, "镜像"));
            return InfoList;
        }

        /// <summary>
        /// Ids 0 to 2 pair with the static DataSort, whose default 0 picks the first entry.
        /// </summary>
        public static List<EnumInfo> GetDataSort()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "正常"));
            InfoList.Add(new EnumInfo(1, "+1"));
            InfoList.Add(new EnumInfo(2, "-1"));
            return InfoList;
        }

        /// <summary>
        /// Ids 0 to 50 run in order with no gaps, so an id here equals its index.
        /// GetMaxProgramCount switches on the same ids, and GetFrequencyOfDeviceType matches the
        /// same names by text.
        /// </summary>
        public static List<EnumInfo> GetDeviceType()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "BX-3T"));
            InfoList.Add(new EnumInfo(1, "BX-4A1"));
            InfoList.Add(new EnumInfo(2, "BX-4A2"));
            InfoList.Add(new EnumInfo(3, "BX-4A3"));
            InfoList.Add(new EnumInfo(4, "BX-4AQ"));
            InfoList.Add(new EnumInfo(5, "BX-4A"));
            InfoList.Add(new EnumInfo(6, "BX-4M1"));
            InfoList.Add(new EnumInfo(7, "BX-4M"));
            InfoList.Add(new EnumInfo(8, "BX-4MC"));
            InfoList.Add(new EnumInfo(9, "BX-4C"));
            InfoList.Add(new EnumInfo(10, "BX-4E1"));
            InfoList.Add(new EnumInfo(11, "BX-4E"));
            InfoList.Add(new EnumInfo(12, "BX-3A1"));
            InfoList.Add(new EnumInfo(13, "BX-3A2"));
            InfoList.Add(new EnumInfo(14, "BX-3A"));
            InfoList.Add(new EnumInfo(15, "BX-3M"));
            InfoList.Add(new EnumInfo(16, "BX-4EL"));
            InfoList.Add(new EnumInfo(17, "BX-4T1"));
            InfoList.Add(new EnumInfo(18, "BX-4T2"));

            InfoList.Add(new EnumInfo(19, "BX-5AT"));
            InfoList.Add(new EnumInfo(20, "BX-5A0"));
            InfoList.Add(new EnumInfo(21, "BX-5A1"));
            InfoList.Add(new EnumInfo(22, "BX-5A2"));
            InfoList.Add(new EnumInfo(23, "BX-5A3"));
            InfoList.Add(new EnumInfo(24, "BX-5A4"));
            InfoList.Add(new EnumInfo(25, "BX-5M1"));
            InfoList.Add(new EnumInfo(26, "BX-5M2"));
            InfoList.Add(new EnumInfo(27, "BX-5M3"));
            InfoList.Add(new EnumInfo(28, "BX-5M4"));
            InfoList.Add(new EnumInfo(29, "BX-5E2"));
            InfoList.Add(new EnumInfo(30, "BX-5E3"));
            InfoList.Add(new EnumInfo(31, "BX-5E1"));
            InfoList.Add(new EnumInfo(32, "BX-5A"));
            InfoList.Add(new EnumInfo(33, "BX-5U0"));
            InfoList.Add(new EnumInfo(34, "BX-5U1"));
            InfoList.Add(new EnumInfo(35, "BX-5U2"));
            InfoList.Add(new EnumInfo(36, "BX-5U3"));
            InfoList.Add(new EnumInfo(37, "BX-5U4"));
            InfoList.Add(new EnumInfo(38, "BX-5U"));

            InfoList.Add(new EnumInfo(39, "AX-U0"));
            InfoList.Add(new EnumInfo(40, "AX-U1"));
            InfoList.Add(new EnumInfo(41, "AX-U2"));
            InfoList.Add(new EnumInfo(42, "AX-U3"));
            InfoList.Add(new EnumInfo(43, "AX-U4"));
            InfoList.Add(new EnumInfo(44, "AX-AT"));
            InfoList.Add(new EnumInfo(45, "AX-A0"));
            InfoList.Add(new EnumInfo(46, "AX-MT"));
            InfoList.Add(new EnumInfo(47, "AX-M1"));
            InfoList.Add(new EnumInfo(48, "AX-M2"));
            InfoList.Add(new EnumInfo(49, "AX-M3"));
            InfoList.Add(new EnumInfo(50, "AX-M4"));
            return InfoList;
        }

        /// <summary>
        /// Maps a GetDeviceType id to a decimal through a lookup switch: id 4 gives 128, id 17
        /// gives 96 and id 18 gives 48. Every case and the default assign the result, so the
        /// starting value of 16 is always overwritten.
        /// </summary>
        public static decimal GetMaxProgramCount(int deviceType)
        {
            decimal fScaleNum = 16;
            switch (deviceType)
            {
                case 0:
                    // The M suffix already makes the literal decimal, so the result equals the
                    // (decimal)n form used from id 4 on.
                    fScaleNum = (decimal)8M;
                    break;
                case 1:
                    fScaleNum = (decimal)16M;
                    break;
                case 2:
                    fScaleNum = (decimal)16M;
                    break;
                case 3:
                    fScaleNum = (decimal)16M;
                    break;
                case 4:
                    fScaleNum = (decimal)128;
                    break;
                case 5:
                    fScaleNum = (decimal)16;
                    break;
                case 6:
                    fScaleNum = (decimal)192;
                    break;
                case 7:
                    fScaleNum = (decimal)192;
                    break;
                case 8:
                    fScaleNum = (decimal)192;
                    break;
                case 9:
                    fScaleNum = (decimal)192;
                    break;
                case 10:
                    fScaleNum = (decimal)192;
                    break;
                case 11:
                    fScaleNum = (decimal)192;
                    break;
                case 12:
                    fScaleNum = (decimal)60;
                    break;
                case 13:
                    fScaleNum = (decimal)16;
                    break;
                case 14:
                    fScaleNum = (decimal)16;
                    break;
                case 15:
                    fScaleNum = (decimal)192;
                    break;
                case 16:
                    fScaleNum = (decimal)64;
                    break;
                case 17:
                    fScaleNum = (decimal)96;
                    break;
                case 18:
                    fScaleNum = (decimal)48;
                    break;
                // Stacked labels share one assignment: ids 19, 20 and 21 all give 128.
                case 19:
                case 20:
                case 21:
                    fScaleNum = (decimal)128;
                    break;
                case 22:
                    fScaleNum = (decimal)64;
                    break;
                // Every id from 23 to 50 gives 128; among ids 19 to 50, only 22 differs, with 64.
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                case 50:
                    fScaleNum = (decimal)128;
                    break;
                // Reached for any id above 50 or below 0; for example, 51 or -1 gives 1.
                default:
                    fScaleNum = (decimal)1;
                    break;
            }
            return fScaleNum;
        }

        /// <summary>
        /// Ids 0 and 1 in order, the first matching the static DataOE default of 0.
        /// </summary>
        public static List<EnumInfo> GetDataOE()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "低有效"));
            InfoList.Add(new EnumInfo(1, "高有效"));
            return InfoList;
        }

        /// <summary>
        /// Ids 0 and 1, the first matching the static DataDA default of 0.
        /// </summary>
        public static List<EnumInfo> GetDataDA()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "负极性"));
            InfoList.Add(new EnumInfo(1, "正极性"));
            return InfoList;
        }

        /// <summary>
        /// Ids start at 1, so the static MkType default of 1 selects the first entry, and an
        /// index-based lookup would be off by one.
        /// </summary>
        public static List<EnumInfo> GetMkType()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(1, "R+G"));
            InfoList.Add(new EnumInfo(2, "G+R"));
            return InfoList;
        }

        public static List<EnumInfo> GetLightMode()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "手动"));
            InfoList.Add(new EnumInfo(1, "定时"));
            return InfoList;
        }

        /// <summary>
        /// Same ids and texts as GetLightMode, but built as its own new list.
        /// </summary>
        public static List<EnumInfo> GetPowerMode()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "手动"));
            InfoList.Add(new EnumInfo(1, "定时"));
            return InfoList;
        }

        /// <summary>
        /// Five entries with ids 0 to 4; the static ScanModel default of 0 picks the first.
        /// </summary>
        public static List<EnumInfo> GetScanModel()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "1/16"));
            InfoList.Add(new EnumInfo(1, "1/8"));
            InfoList.Add(new EnumInfo(2, "1/4"));
            InfoList.Add(new EnumInfo(3, "1/2"));
            InfoList.Add(new EnumInfo(4, "静态"));
            return InfoList;
        }

        #region ScanValue0

        /// <summary>
        /// Holds a single entry, id 0, which is the ScanValue0 default.
        /// </summary>
        public static List<EnumInfo> GetScanValue0()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "扫直行走线，一路数据带16行"));
            return InfoList;
        }

        #endregion

        #region ScanValue1

        /// <summary>
        /// Ids 0 to 4 in order, so index and id agree.
        /// </summary>
        public static List<EnumInfo> GetScanValue1()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "一路数据带8行，直行走线"));
            InfoList.Add(new EnumInfo(1, "下蛇形，一路数据带16行，8列折行"));
            InfoList.Add(new EnumInfo(2, "上蛇形，一路数据带16行，8列折行"));
            InfoList.Add(new EnumInfo(3, "上蛇形，一路数据带16行，16列折行"));
            InfoList.Add(new EnumInfo(4, "下蛇形，一路数据带16行，16列折行"));
            return InfoList;
        }

        #endregion

        #region ScanValue2

        /// <summary>
        /// The longest scan list: ids 0 to 24 in order, so each id equals its position. Some
        /// descriptions appear under more than one id, so entries are told apart by id rather than
        /// by text.
        /// </summary>
        public static List<EnumInfo> GetScanValue2()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "上蛇形，一路数据带16行，8列折行"));
            InfoList.Add(new EnumInfo(1, "上蛇形，一路数据带8行，8列折行"));
            InfoList.Add(new EnumInfo(2, "下蛇形，一路数据带8行，8列折行"));
            InfoList.Add(new EnumInfo(3, "下蛇形，一路数据带16行，8列折行"));
            InfoList.Add(new EnumInfo(4, "直行走线，一路数据带4行"));
            InfoList.Add(new EnumInfo(5, "下蛇形，一路数据带16行，8列小折行，16列大折行"));
            InfoList.Add(new EnumInfo(6, "下蛇形，一路数据带8行，16列折行"));
            InfoList.Add(new EnumInfo(7, "上蛇形，一路数据带8行，16列折行，无138译码"));
            InfoList.Add(new EnumInfo(8, "上蛇形，一路数据带8行，16列折行，无138译码"));
            InfoList.Add(new EnumInfo(9, "上蛇形，一路数据带16行，8列小折行（下蛇形），16列大折行（上蛇形）"));
            InfoList.Add(new EnumInfo(10, "上蛇形，一路数据带16行，8列小折行（上蛇形），16列大折行（上蛇形）"));
            InfoList.Add(new EnumInfo(11, "上蛇形，一路数据带16行，8列小折行（上蛇形），32列大折行（上蛇形）"));
            InfoList.Add(new EnumInfo(12, "上蛇形，一路数据带16行，16列折行，先上8行下蛇形16列折行，后下8行下蛇形16列折行"));
            InfoList.Add(new EnumInfo(13, "上蛇形，一路数据带16行，8列折折行"));
            InfoList.Add(new EnumInfo(14, "下蛇形，一路数据带8行，32列折行"));
            InfoList.Add(new EnumInfo(15, "上蛇形，一路数据带8行，16列折行，无138译码"));
            InfoList.Add(new EnumInfo(16, "上蛇形，一路数据带16行，8列折行，无138译码（先下8行，后上8行）"));
            InfoList.Add(new EnumInfo(17, "下蛇形，一路数据带8行，16列折行，有138译码"));
            InfoList.Add(new EnumInfo(18, "下蛇形，一路数据带16行，8列小折行（上蛇形），16列大折行（下蛇形）"));
            InfoList.Add(new EnumInfo(19, "下蛇形，一路数据带16行，8列小折行（下蛇形），16列大折行（下蛇形）"));
            InfoList.Add(new EnumInfo(20, "上蛇形，一路数据带8行，8列折行，无138译码"));
            InfoList.Add(new EnumInfo(21, "下蛇形，一路数据带16行，8列折行，先下面8行上蛇形，再上面8行上蛇形"));
            InfoList.Add(new EnumInfo(22, "下蛇形，一路数据带16行，8列折行，无138译码，无OE信号"));
            InfoList.Add(new EnumInfo(23, "上蛇形，一路数据带16行，8列折行，无138译码，无OE信号"));
            InfoList.Add(new EnumInfo(24, "上蛇形，一路数据带16行，8列小折行（上蛇形），32列大折行（上蛇形）"));
            return InfoList;
        }

        #endregion

        #region ScanValue3

        /// <summary>
        /// Ids 0 to 6 in order, each equal to its position.
        /// </summary>
        public static List<EnumInfo> GetScanValue3()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "直行走线"));
            InfoList.Add(new EnumInfo(1, "上蛇形，一路数据带4行，8列折行"));
            InfoList.Add(new EnumInfo(2, "上蛇形，一路数据带8行，8列折行"));
            InfoList.Add(new EnumInfo(3, "下蛇形，一路数据带8行，8列折行"));
            InfoList.Add(new EnumInfo(4, "下蛇形，一路数据带4行，8列折行"));
            InfoList.Add(new EnumInfo(5, "上蛇形，一路数据带8行，先上面4行下蛇形，8列折行，再16列折行，再下面4行下蛇形，8列折行"));
            InfoList.Add(new EnumInfo(6, "上蛇形，一路数据带4行，8列折行  无138"));
            return InfoList;
        }

        #endregion

        #region ScanValue4

        /// <summary>
        /// Ids 0 to 9 in order, each equal to its position.
        /// </summary>
        public static List<EnumInfo> GetScanValue4()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "上蛇形，一路数据带8行，8列折行"));
            InfoList.Add(new EnumInfo(1, "下蛇形，一路数据带8行，8列折行"));
            InfoList.Add(new EnumInfo(2, "下蛇形，一路数据带16行，8列折行"));
            InfoList.Add(new EnumInfo(3, "上蛇形，一路数据带16行，8列折行"));
            InfoList.Add(new EnumInfo(4, "下蛇形，一路数据带16行，16列折行"));
            InfoList.Add(new EnumInfo(5, "下蛇形，一路数据带8行，16列折行"));
            InfoList.Add(new EnumInfo(6, "上蛇形，一路数据带8行，16列折行"));
            InfoList.Add(new EnumInfo(7, "上蛇形，一路数据带4行，8列折行"));
            InfoList.Add(new EnumInfo(8, "下蛇形，一路数据带4行，8列折行"));
            InfoList.Add(new EnumInfo(9, "上蛇形，一路数据带8行，8列折行"));
            return InfoList;
        }

        #endregion

        /// <summary>
        /// Ids 0 to 2 pair with the static RowTime, whose default 0 selects the first entry.
        /// </summary>
        public static List<EnumInfo> GetRowTime()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "正常"));
            InfoList.Add(new EnumInfo(1, "加长"));
            InfoList.Add(new EnumInfo(2, "超长"));
            return InfoList;
        }

        #endregion

        #region 其他

        /// <summary>
        /// Returns the same ids and Chinese texts that the overload below gives for any code other
        /// than "EN".
        /// </summary>
        public static List<EnumInfo> GetGPRS_STATE()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "脱机"));
            InfoList.Add(new EnumInfo(1, "在线"));
            InfoList.Add(new EnumInfo(2, "未知"));
            return InfoList;
        }

        public static List<EnumInfo> GetGPRS_STATE(string code)
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            // Exact, case-sensitive match: "en" or null falls to the Chinese texts. The ids 0 to 2
            // are the same in both branches.
            if (code == "EN")
            {
                InfoList.Add(new EnumInfo(0, "off-line"));
                InfoList.Add(new EnumInfo(1, "on-line"));
                InfoList.Add(new EnumInfo(2, "unknown"));
            }
            else
            {
                InfoList.Add(new EnumInfo(0, "脱机"));
                InfoList.Add(new EnumInfo(1, "在线"));
                InfoList.Add(new EnumInfo(2, "未知"));
            }
            return InfoList;
        }

        /// <summary>
        /// Both languages yield nine entries with the same ids, so a stored state id stays valid
        /// when the language changes.
        /// </summary>
        public static List<EnumInfo> GetAuditState(string code)
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            if (code == "EN")
            {
                // Placed first in both branches, so position 0 of the list holds id 99, not state
                // 0. Positions and state ids therefore differ by one.
                InfoList.Add(new EnumInfo(99, ""));
                InfoList.Add(new EnumInfo(0, "new program"));
                InfoList.Add(new EnumInfo(1, "wait audit"));
                InfoList.Add(new EnumInfo(2, "approved audit"));
                InfoList.Add(new EnumInfo(3, "failure audit"));
                InfoList.Add(new EnumInfo(4, "sending"));
                InfoList.Add(new EnumInfo(5, "approved send"));
                InfoList.Add(new EnumInfo(6, "failure send"));
                InfoList.Add(new EnumInfo(7, "wait send"));
            }
            else
            {
                InfoList.Add(new EnumInfo(99, ""));
                InfoList.Add(new EnumInfo(0, "新建"));
                InfoList.Add(new EnumInfo(1, "待审核"));
                InfoList.Add(new EnumInfo(2, "审核通过"));
                InfoList.Add(new EnumInfo(3, "审核失败"));
                InfoList.Add(new EnumInfo(4, "发送中"));
                InfoList.Add(new EnumInfo(5, "发送成功"));
                InfoList.Add(new EnumInfo(6, "发送失败"));
                InfoList.Add(new EnumInfo(7, "待发送"));
            }
            return InfoList;
        }

        public static List<EnumInfo> GetConnect()
        {
            List<EnumInfo> InfoList = new List<EnumInfo>();
            InfoList.Add(new EnumInfo(0, "GPRS"));
            InfoList.Add(new EnumInfo(1, "WLAN"));
            InfoList.Add(new EnumInfo(2, "SERVER"));
            return InfoList;
        }

        #endregion

    }
}
