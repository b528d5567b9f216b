/*
 * Holds the program's settings as static fields and moves them between three stores. The stores
 * are an ini file, a settings table reached through DbIni over the shared Sqlite connection, and a
 * run entry handled by Regs. LoadConfig and SaveConfig cover the few values kept in the ini file,
 * while LoadDbConfig and SaveDbConfig cover the bulk of them. In the database methods each key is
 * read with the current field value or a fixed number as its default and written back under the
 * same key, with booleans stored as 1 or 0. Read-only properties derive display text, purchase
 * links and pictures from the assembly version and the application type, which AppCaption loads
 * once from its own ini file. All state is static, so whatever was last loaded is shared by every
 * caller until the next load or assignment.
 */
using System;
using ZalneNex;
using ZalneNex.Utility;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZalneNex.Reg;
using System.Runtime.CompilerServices;
using obriTro.POS.Print;
using DbIni = ZalneNex.Db.Ini;

namespace obriTro.Data
{
    /// <summary>
    /// Every member is static; the class is never instantiated for its data, and the fields act as
    /// one shared settings store filled by the Load methods and drained by the Save methods.
    /// </summary>
    public class SysCfg
    {
        //授权方式
        private static bool m_bFreeVersion = true;
        //社区版
        public static bool FreeVersion
        {
            // NoInlining here and on the other accessors keeps the JIT from inlining them, so each
            // stays a separate method call.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the private flag as it stands; LoadFreeVariables checks this property to
                // decide whether the free bill header and footer replace the loaded ones.
                return m_bFreeVersion;
            }
        }

        //有个定时器很有用，需要给其做个开关
        public static bool EnableTimerWeb = true;

        //控制台的输出
        public static bool ShowConsoleMessage = true;

        //应用类型
        public static AppType m_atAppType = AppType.星宇超市收银软件;
        //应用名称
        public static string AppCaption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Ini ini;
                int nType;
                object appType;

                // Only the first read loads the application type from a separate ini file in the
                // program folder and caches it; later reads skip the file. Setting the public
                // m_bLoadedApp back to false makes the next read load it again.
                if (!m_bLoadedApp)
                {
                    ini = new Ini(Ini.IniAppPath() + SList.s(265022));
                    // The current m_atAppType, cast to its integer, is the default, so a missing
                    // file or key keeps the type the field was initialized with.
                    nType = ini.IniReadInt(SList.s(265056), SList.s(265072), (int)m_atAppType);

                    // Enum.ToObject boxes the integer as an AppType value without checking that a
                    // member with that number exists.
                    appType = Enum.ToObject(typeof(AppType), nType);
                    if (appType is AppType)
                        m_atAppType = (AppType)appType;

                    // Set even when the file or key was missing, so a failed lookup is not retried
                    // on later reads.
                    m_bLoadedApp = true;
                }

                // The caption is the enum member's own name; for a number with no matching member
                // Enum.ToString yields its digits, for example 7 gives "7".
                return m_atAppType.ToString();
            }
        }
        //是否已经载入了 AppCaption
        public static bool m_bLoadedApp = false;
        //应用版本，倒计时的Form中用到
        public static string AppCaptionVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Goes through AppCaption, so reading this property also triggers the one-time ini
                // load.
                return string.Format(SList.s(265090), AppCaption);
            }
        }
        //应用版本，倒计时的Form中，闪烁的Lable会用到
        public static string AppCaptionVersionNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Combines the caption text from AppCaptionVersion with the Major.Minor text from
                // AppVersion, so it too triggers the caption load on first use.
                return string.Format(SList.s(265110), AppCaptionVersion, AppVersion);
            }
        }
        //软件版本
        public static string AppVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // GetExecutingAssembly returns the assembly that contains this class, so the
                // numbers come from that assembly's version, not from any caller's.
                Version version = Assembly.GetExecutingAssembly().GetName().Version;

                return string.Format(SList.s(265128), version.Major, version.Minor);
            }
        }
        //Web前台使用的软件版本
        public static string AppVersionWeb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;

                // Same Major and Minor numbers as AppVersion, passed through a separate format
                // string.
                return string.Format(SList.s(265148), version.Major, version.Minor);
            }
        }
        //程序集版本
        public static string AssemblyVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;

                // All four parts go in. The last is MinorRevision, the low 16 bits of Revision,
                // turned into text with its own format string before the outer format runs; a
                // Revision of 5 gives MinorRevision 5.
                return string.Format(SList.s(265166), version.Major, version.Minor, version.Build, version.MinorRevision.ToString(SList.s(265200)));
            }
        }
        //网站购买连接地址
        public static string BuyLinkAddr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Switches on the field directly, not through AppCaption. The chosen link
                // therefore reflects the ini-configured type only after AppCaption has been read
                // at least once; before that it follows the field's initial value.
                switch (m_atAppType)
                {
                    case AppType.星宇超市收银软件:
                        return SList.s(265212);
                    case AppType.星宇专卖店POS收银软件管理系统:
                        return SList.s(265326);
                    case AppType.星宇孕婴店POS收银软件:
                        return SList.s(265440);
                }

                // Any application type not listed in the switch falls through to this link.
                return SList.s(265554);
            }
        }
        //采用 Hard Dog 授权时的购买连接地址
        public static string BuyLinkAddrDog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same selection rule and the same dependence on AppCaption having been read as
                // BuyLinkAddr, but over a second set of addresses.
                switch (m_atAppType)
                {
                    case AppType.星宇超市收银软件:
                        return SList.s(265668);
                    case AppType.星宇专卖店POS收银软件管理系统:
                        return SList.s(265782);
                    case AppType.星宇孕婴店POS收银软件:
                        return SList.s(265896);
                }

                return SList.s(266010);
            }
        }
        public static string BuyToolTip = SList.s(269476);
        //取登陆窗口图像
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image GetAppImage_Login()
        {
            // The file name is built from the numeric value of the application type and prefixed
            // with the program folder, so each type can have its own login picture.
            string sImgName = Ini.IniAppPath() + string.Format(SList.s(266124), (int)m_atAppType);
            if (File.Exists(sImgName))
            {
                // Image.FromFile keeps the file open until the returned Image is disposed; the
                // caller owns the result and should dispose it.
                return Image.FromFile(sImgName);
            }
            else
            {
                // A missing file yields null rather than an exception; callers must handle a null
                // picture.
                return null;
            }
        }
        //取主窗口图像
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image GetAppImage_Main()
        {
            // Same lookup as GetAppImage_Login with a different name pattern, again keyed by the
            // numeric application type; returns null when the file is absent.
            string sImgName = Ini.IniAppPath() + string.Format(SList.s(266166), (int)m_atAppType);
            if (File.Exists(sImgName))
            {
                return Image.FromFile(sImgName);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Ini section under which LoadConfig and SaveConfig keep the show-help flag.
        /// </summary>
        protected static string CFG_SEC_BASIC = SList.s(269508);
        protected static string CFG_SEC_ADV = SList.s(269522);

        //保存在注册表中的键
        protected static string REG_RUNNAME = SList.s(269532);
        /// <summary>
        /// Despite the REG prefix, REG_ALARM_BAKCUP, REG_BACKUP_PATH, REG_VERSIOIN_CHECK and
        /// REG_IME_CHECK serve as keys in the database settings table. REG_SHOW_HELP_NEXT_TIME is a
        /// key in the ini file, and REG_RUNNAME names the run entry handled by Regs.
        /// </summary>
        protected static string REG_EDIT_VERIFY = SList.s(269554);
        protected static string REG_ALARM_BAKCUP = SList.s(269578);
        protected static string REG_AUTO_BAKCUP = SList.s(269604);
        protected static string REG_BACKUP_PATH = SList.s(269628);
        protected static string REG_NOT_CLOSE = SList.s(269652);
        protected static string REG_BILL_PERSON = SList.s(269672);
        protected static string REG_IME_CHECK = SList.s(269696);
        protected static string REG_VERSIOIN_CHECK = SList.s(269716);
        protected static string REG_AUTOSAVE_HOMEPAGE = SList.s(269744);
        protected static string REG_IMMED_REFRESH = SList.s(269780);
        protected static string REG_INFORM_CREDIT = SList.s(269816);
        protected static string REG_SHOW_HELP_NEXT_TIME = SList.s(269844);
        protected static string REG_PSWD_LOGIN = SList.s(269880);

        //是否POS机，否的话说明是Sa，有些功能不能用
        public static bool m_bIsPos = false;
        //开机自动启动
        public static bool m_bAutorun = false;
        //结算前提示备份信息
        public static bool m_bAlarmBackup = true;
        //每次结算后，自动将数据库备份一次
        public static bool m_bAutoBackup = true;
        //自动备份数据库的路径
        public static string m_strBackupPath = "";
        //结算之后，不自动关闭程序
        public static bool m_bNotClose = false;

        /// <summary>
        /// 首次登入主菜单时自动保存主菜单布局,是否保存
        /// </summary>
        public static bool m_bAutoSaveHomepageLayout = true;

        /// <summary>
        /// 用户在编辑了主菜单的数值，就立即刷新
        /// </summary>
        public static bool m_bImmediateRefresh = true;

        //自动检查软件更新
        public static bool m_bUpdateInform = true;
        //自动检查美式键盘更新
        public static bool m_bImeInform = true;
        //自动监测信用卡是否要到期
        public static bool m_bInformCredit = true;
        //票止单打印，收银员请填 xxx
        public static string m_strBillPerson = SList.s(269892);
        //启动时作为提示
        public static bool m_bShowHelpNextTime = true;

        /// <summary>
        /// 剩下可使用的天数
        /// </summary>
        public static int m_nCanUseDays;
        /// <summary>
        /// 授权用户
        /// </summary>
        public static string m_strRegUser = DataConst.UNKNOWN_USER;
        /// <summary>
        /// 注册ID
        /// </summary>
        public static string m_strRegID;
        //硬件ID
        private static string m_strHardID = "";
        /// <summary>
        /// Fetches the hardware ID from VerifyHandler on the first read and caches it. The empty
        /// string marks the value as not yet fetched, so assigning "" through the setter makes the
        /// next read fetch it again.
        /// </summary>
        public static string HardID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if(m_strHardID == "")
                    m_strHardID = VerifyHandler.GetHardID();

                return m_strHardID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning any non-empty value overrides the cached ID; the getter then returns
                // it without calling VerifyHandler.
                m_strHardID = value;
            }
        }

        //POS机上全屏幕显示
        public static bool m_bPosFullScreen = false;
        //POS收银机上使用会员功能
        public static bool m_bUseMemberInPos = true;
        //POS收银机上打折功能
        public static bool m_bUseDiscountRateInPos = false;
        //会员价的策略 0/卖价  1/会员价1  2/会员价2  3/会员价3
        public static int m_nMemberPriceStratage = 0;
        //在数量框中输入的小数，是否忽略
        public static bool m_bIgnorePointDecimal = false;

        //会员价的策略
        public static MemberPriceType MemberPriceStratage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A plain cast of the stored integer. LoadDbConfig reads it with no range check,
                // so a number outside the listed strategies becomes an unnamed MemberPriceType
                // value.
                return (MemberPriceType)m_nMemberPriceStratage;
            }
        }

        /// <summary>
        /// 最后登录的用户ID
        /// </summary>
        public static long m_nLastLoginID;

        //启动时是否提示商品过期
        public static bool m_bUseExpirationAlarm = false;
        //提前几天预警
        public static int m_nExpirationDaysAlarm = 5;

        //费用在结算时是如何结算的	0/均摊到所有商品	1/摊到结算提示单
        public static int m_nCostSettleType = 1;

        //启动是否提示已入库但未审核的入库单
        public static bool m_bUseLibAlarm = true;
        //库存额超过这个数字就提示
        public static double m_dbAlarmCount = 5d;

        //在盘点时允许修改商品信息
        public static bool m_bEditWhenStocktaking = true;
        //商品出现负库存时报警
        public static bool m_bAlarmWhenGoodsNeg = true;
        //显示特价商品的特价标示
        public static bool m_bShowSpecialGoods = false;
        //POS特殊功能商品编号：快速查询、快速修改、会员充值
        public static string m_strQuickQueryGoods = "";
        public static string m_strQuickEditGoods = "";
        public static string m_strMemberRecharge = "";

        /// <summary>
        /// 成本价的计算方式；
        ///	0/进入的成本价 + 进入的件数.进入的小数 / 剩余件数.剩余小数,1/进入的商品的成本价	2/最近入库商品的成本价
        /// </summary>
        public static int m_nProfitRateType = 0;

        //商品中件数、小数的类型
        public static GoodsCountDemacials m_gcdType = GoodsCountDemacials.gcd_3;

        //每次商品入库后，不同时录入新的商品折扣	对于选择商品来说，没有意义
        public static bool m_bClearWhenGoodsIn = true;
        //每次商品入库后，立即编辑商品信息		对于选择商品来说，没有意义
        public static bool m_bEditGoodsWhenGoodsIn = false;

        //使用条码秤
        public static bool m_bUseScaleBar = false;
        //秤读来的商品条码长度
        public static int m_nScaleBarGoodsLen = 7;
        //条码秤商品编号的起始位置
        public static int m_nScaleBarGoodsPos = 1;

        //使用称读入价格
        public static bool m_bUseScaleBar_Price = false;
        //价格开始的位置
        public static int m_nScaleBarPricePos = 8;
        //价格的长度
        public static int m_nScaleBarPriceLen = 5;

        //使用称读入重量
        public static bool m_bUseScaleBar_Weight = true;
        //重量开始的位置
        public static int m_nScaleBarWeightPos = 8;
        //重量的长度
        public static int m_nScaleBarWeightLen = 5;

        /// <summary>
        /// 打印时头尾控制
        /// 头信息
        /// </summary>
        public static string m_strBill_Header = SList.s(269904);
        /// <summary>
        /// 尾信息
        /// </summary>
        public static string m_strBill_Footer = SList.s(269938);
        /// <summary>
        /// 免费软件的头信息
        /// </summary>
        public static string m_strBill_HeaderFree = SList.s(270066);
        /// <summary>
        /// 免费软件的尾信息
        /// </summary>
        public static string m_strBill_FooterFree = SList.s(270100);
        //字号
        public static decimal m_dcBill_FontSize = 9m;

        //打印会员积分
        public static bool m_bPrintMemberPoint = true;
        //打印会员余额
        public static bool m_bPrintMemberBalance = true;
        //打印售货员of收银员姓名
        public static bool m_bPrintSalerName = false;
        //打印导购名称
        public static bool m_bPrintAssistantName = false;
        //打印票头额外的空行
        public static int m_nPrintAdditionalLines = 0;
        //输出命令后，额外添加的空行行数
        public static int m_nPrintAdditionalLinesCmd = 0;
        //在可能的情况下，打印时的字符长度
        public static int m_nPrintLenCharCount = 40;

        //打印时使用默认的字体
        public static bool m_bPrintDefaultFont = true;
        //标题的字体
        public static string m_strPrintFont_Title_Name = SList.s(270228);
        /// <summary>
        /// Title, footer and info fonts each form a name, size and bold triple; LoadDbConfig and
        /// SaveDbConfig move all nine values to and from the database table.
        /// </summary>
        public static decimal m_dcPrintFont_Title_Size = 9m;
        public static bool m_bPrintFont_Title_Bold = false;

        //票尾的字体
        public static string m_strPrintFont_Footer_Name = SList.s(270236);
        public static decimal m_dcPrintFont_Footer_Size = 9m;
        public static bool m_bPrintFont_Footer_Bold = false;

        //小票的内容
        public static string m_strPrintFont_Info_Name = SList.s(270244);
        public static decimal m_dcPrintFont_Info_Size = 9m;
        public static bool m_bPrintFont_Info_Bold = false;

        //小票的打印方式
        public static int m_nPrintStyle = 0;

        //是否收到打印机
        public static bool m_bUsePrinter = false;
        //未联机打印时，是否显示提示框
        public static bool m_bInformWhenNotPrint = true;
        //结算后不自动打印
        public static bool m_bManualPrint = false;
        //是否收到显示器
        public static bool m_bUseDisplay = false;
        //是否收到燃花盒
        public static bool m_bUseBox = false;
        //使用的打印口名称
        public static string m_strPrinterPort = SList.s(270252);
        //使用的显示口名称
        public static string m_strDisplayPort = SList.s(270264);
        //使用的显示口的型号
        public static DisplayType m_dtDisplayType = DisplayType.LED8;
        //使用的燃花盒口名称
        public static string m_strBoxPort = SList.s(270276);

        //POS收银时，是否允许查询其他商品
        public static bool m_bPosQueryGoods = true;
        //POS收银时，查询商品时是否立即查询
        public static bool m_bPosQueryImediately = true;

        //收银时的商品精度
        public static DecimalCountType m_PosDecimalCount = DecimalCountType.二位;
        /// <summary>
        /// LoadDbConfig accepts only stored values from 0 to 2 for these digit and rounding
        /// settings; anything else leaves the initial values shown here in place.
        /// </summary>
        public static DecimalHandleType m_PosDecimalType = DecimalHandleType.四舍五入;

        //POS将商品录入表单时的商品数量精度
        public static DecimalCountType m_GoodsDecimalCount = DecimalCountType.二位;
        public static DecimalHandleType m_GoodsDecimalType = DecimalHandleType.四舍五入;

        //自动使用现金结算
        public static bool m_bAutoPay = false;
        //显示POS机提示信息
        public static bool m_bShowPosOK = true;
        //使用银联接口
        public static bool m_bUseUnionPay = false;
        //使用扫瞄的声音
        public static bool m_bUseScannerSound = true;
        //使用整点提示
        public static bool m_bUseHourTip = true;
        //关闭无所谓的界面
        public static bool m_bClosePage = false;
        //结算时只有销售员
        public static bool m_bSettleOnlySeller = false;
        //定时备份
        public static bool m_bUseBackupTiming = false;
        //备份的时间间隔
        public static int m_nBackupTimingInterval = 30;

        //自动备份后，自动删除多少天以前的文件
        public static bool m_bAutoCleanBackupFile = false;
        /// <summary>
        /// Paired with m_bAutoCleanBackupFile; both round-trip through the database table, and the
        /// current value is the default when the key is missing.
        /// </summary>
        public static int m_nCleanBackupFileDays = 30;

        //使用生日提醒
        public static bool m_bUseBirthdayAlarm = false;
        //提前几天提醒
        public static int m_nBirthdayDaysAlarm = 3;

        //使用会员密码登录
        public static bool m_bUseMemberPwd = false;
        //POS关闭时隐藏
        public static bool m_bPosCloseHide = false;
        //POS锁屏
        public static bool m_bPosLock = false;
        //补货上次的分割位置
        public static int ResplenishSplitePosotiion
        {
            // Not cached: each get and each set opens the default Ini and touches the file, so
            // every access goes to disk.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Ini ini = new Ini();

                // A missing key yields 0.
                int nPosition = ini.IniReadInt(SList.s(269396), SList.s(269420), 0);

                return nPosition;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Ini ini = new Ini();

                // Written immediately through a fresh Ini, not deferred to SaveConfig or Save.
                ini.IniWriteInt(SList.s(269436), SList.s(269460), value);
            }
        }
        //读配置文件
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadConfig()
        {
            // Only two values come from the ini file here, the last login ID and the show-help
            // flag; everything else is loaded by LoadDbConfig.
            Ini ini = new Ini();

            // Read as an int and widened to the long field.
            m_nLastLoginID = ini.IniReadInt(SList.s(266206), SList.s(266220));

            //这个要现读，无论多少产品都用到
            m_bShowHelpNextTime = ini.IniReadInt(CFG_SEC_BASIC, REG_SHOW_HELP_NEXT_TIME, 1) > 0;

            // Language settings are loaded as part of this call. SaveConfig does not write them,
            // so they are saved elsewhere or not at all by this class.
            LangManage.Instance.LoadConfig();
        }
        //写配置文件
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveConfig()
        {
            Ini ini = new Ini();

            // Cast to int to match IniWriteInt, so only IDs within the 32-bit range round-trip
            // through LoadConfig.
            ini.IniWriteInt(SList.s(266206), SList.s(266220), (int)m_nLastLoginID);

            // Stored as 1 or 0; LoadConfig treats any value above 0 as true, and a missing key as
            // 1, which is true.
            ini.IniWriteInt(CFG_SEC_BASIC, REG_SHOW_HELP_NEXT_TIME, m_bShowHelpNextTime ? 1 : 0);
        }
        //读数据库中的配置
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadDbConfig()
        {
            int nVal;

            // Must run before any other DbIni call: it points DbIni at the shared Sqlite
            // connection, and every read below uses it. LastOffDutyTime also relies on this
            // assignment having been made.
            DbIni.Conn = ZalneNex.Db.Sqlite.Connection;

            // Pattern for the reads that follow: the default is either the field's current value
            // or a fixed number. A key missing from the table therefore keeps the current setting
            // or takes the fixed value.
            m_nCostSettleType = DbIni.IniDbReadInt(SList.s(266250), m_nCostSettleType);
            // Booleans are stored as integers. Reads written with == 1 accept only 1 as true,
            // while reads written with > 0 accept any positive number; a stored 2 is false here
            // but true for m_bUseHourTip further down.
            m_bUseLibAlarm = DbIni.IniDbReadInt(SList.s(266266), 1) == 1;

            // The stock alarm threshold is kept as text and converted with double.Parse, which
            // throws FormatException if the stored text is not a number and so stops the rest of
            // the load.
            m_dbAlarmCount = double.Parse(DbIni.IniDbReadString(SList.s(266282), SList.s(266298)));

            m_bAlarmWhenGoodsNeg = DbIni.IniDbReadInt(SList.s(266304), 1) == 1;
            m_bShowSpecialGoods = DbIni.IniDbReadInt(SList.s(266322), 0) == 1;
            m_bUseDiscountRateInPos = DbIni.IniDbReadInt(SList.s(266338), 0) == 1;

            m_nProfitRateType = DbIni.IniDbReadInt(SList.s(266360), 0);

            // The raw integer goes into nVal first so it can be checked. Enum.IsDefined rejects
            // numbers with no GoodsCountDemacials member, and the previous value stays.
            nVal = DbIni.IniDbReadInt(SList.s(266374), (int)m_gcdType);
            if (Enum.IsDefined(typeof(GoodsCountDemacials), nVal))
                m_gcdType = (GoodsCountDemacials)nVal;

            m_bClearWhenGoodsIn = DbIni.IniDbReadInt(SList.s(266392), m_bClearWhenGoodsIn ? 1 : 0) == 1;
            m_bEditGoodsWhenGoodsIn = DbIni.IniDbReadInt(SList.s(266410), m_bEditGoodsWhenGoodsIn ? 1 : 0) == 1;

            m_bUseExpirationAlarm = DbIni.IniDbReadInt(SList.s(266432), m_bUseExpirationAlarm ? 1 : 0) == 1;
            m_nExpirationDaysAlarm = DbIni.IniDbReadInt(SList.s(266448), m_nExpirationDaysAlarm);

            // Header and footer fall back to empty text, not to their initial values, so a missing
            // key leaves them blank. LoadFreeVariables may replace both afterwards.
            m_strBill_Header = DbIni.IniDbReadString(SList.s(266464), "");
            m_strBill_Footer = DbIni.IniDbReadString(SList.s(266476), "");

            m_bPrintDefaultFont = DbIni.IniDbReadInt(SList.s(266488), 1) == 1;

            // Font sizes are stored as text. The default is the current size formatted with a
            // given format string, and decimal.Parse throws if the stored text cannot be parsed.
            m_dcBill_FontSize = decimal.Parse(DbIni.IniDbReadString(SList.s(266504), m_dcBill_FontSize.ToString(SList.s(266516))));

            m_nPrintLenCharCount = DbIni.IniDbReadInt(SList.s(266528), m_nPrintLenCharCount);

            // This first read of the member-point flag is not final; a second read under another
            // key further down uses this result as its default.
            m_bPrintMemberPoint = DbIni.IniDbReadInt(SList.s(266544), 1) == 1;

            m_strPrintFont_Title_Name = DbIni.IniDbReadString(SList.s(266560), m_strPrintFont_Title_Name);
            m_dcPrintFont_Title_Size = decimal.Parse(DbIni.IniDbReadString(SList.s(266578), m_dcPrintFont_Title_Size.ToString(SList.s(266596))));
            m_bPrintFont_Title_Bold = DbIni.IniDbReadInt(SList.s(266608), 0) == 1;

            m_strPrintFont_Info_Name = DbIni.IniDbReadString(SList.s(266626), m_strPrintFont_Info_Name);
            m_dcPrintFont_Info_Size = decimal.Parse(DbIni.IniDbReadString(SList.s(266644), m_dcPrintFont_Info_Size.ToString(SList.s(266662))));
            m_bPrintFont_Info_Bold = DbIni.IniDbReadInt(SList.s(266674), 0) == 1;

            m_strPrintFont_Footer_Name = DbIni.IniDbReadString(SList.s(266692), m_strPrintFont_Footer_Name);
            m_dcPrintFont_Footer_Size = decimal.Parse(DbIni.IniDbReadString(SList.s(266710), m_dcPrintFont_Footer_Size.ToString(SList.s(266728))));
            m_bPrintFont_Footer_Bold = DbIni.IniDbReadInt(SList.s(266740), 0) == 1;

            m_nPrintAdditionalLines = DbIni.IniDbReadInt(SList.s(266758), 0);
            m_nPrintAdditionalLinesCmd = DbIni.IniDbReadInt(SList.s(266774), m_nPrintAdditionalLinesCmd);

            m_nPrintStyle = DbIni.IniDbReadInt(SList.s(266790), 0);

            m_bPrintSalerName = DbIni.IniDbReadInt(SList.s(266802), m_bPrintSalerName ? 1 : 0) == 1;
            m_bPrintAssistantName = DbIni.IniDbReadInt(SList.s(266816), m_bPrintAssistantName ? 1 : 0) == 1;

            // Read from the database table through keys named like registry entries; only the
            // autorun setting below goes through Regs.
            m_bAlarmBackup = DbIni.IniDbReadInt(REG_ALARM_BAKCUP, 1) > 0;
            m_bAutoBackup = DbIni.IniDbReadInt(SList.s(266830), 1) > 0;
            m_strBackupPath = DbIni.IniDbReadString(REG_BACKUP_PATH, "");
            // A folder that is missing, empty or does not exist on disk falls back to the
            // program's base directory.
            if (!Directory.Exists(m_strBackupPath))
                m_strBackupPath = AppDomain.CurrentDomain.BaseDirectory;
            // Normalizes the path to exactly one trailing backslash: "D:\bak\\" and "D:\bak" both
            // become "D:\bak\", so callers can append a file name directly.
            m_strBackupPath = m_strBackupPath.TrimEnd(new char[] { '\\' }) + '\\';

            m_bUpdateInform = DbIni.IniDbReadInt(REG_VERSIOIN_CHECK, 1) > 0;
            m_bImeInform = DbIni.IniDbReadInt(REG_IME_CHECK, 1) > 0;

            m_bUsePrinter = DbIni.IniDbReadInt(SList.s(266846), 0) > 0;
            m_bInformWhenNotPrint = DbIni.IniDbReadInt(SList.s(266872), 1) > 0;
            m_bManualPrint = DbIni.IniDbReadInt(SList.s(266904), 0) > 0;
            m_bUseDisplay = DbIni.IniDbReadInt(SList.s(266936), 0) > 0;
            m_bUseBox = DbIni.IniDbReadInt(SList.s(266962), 0) > 0;

            m_strPrinterPort = DbIni.IniDbReadString(SList.s(266980), SList.s(267008));
            m_strDisplayPort = DbIni.IniDbReadString(SList.s(267020), SList.s(267048));
            // Cast without a range check, unlike the digit and rounding settings below; any stored
            // integer becomes a DisplayType value.
            m_dtDisplayType = (DisplayType)DbIni.IniDbReadInt(SList.s(267060), (int)m_dtDisplayType);
            m_strBoxPort = DbIni.IniDbReadString(SList.s(267088), SList.s(267108));

            m_bUseScaleBar = DbIni.IniDbReadInt(SList.s(267120), 0) > 0;
            m_nScaleBarGoodsLen = DbIni.IniDbReadInt(SList.s(267134), 7);

            m_bUseScaleBar_Price = DbIni.IniDbReadInt(SList.s(267156), 0) > 0;
            m_nScaleBarPricePos = DbIni.IniDbReadInt(SList.s(267174), m_nScaleBarPricePos);
            m_nScaleBarPriceLen = DbIni.IniDbReadInt(SList.s(267198), m_nScaleBarPriceLen);

            // A missing key yields 0, so the weight option reads as off, whatever the field's
            // initial value.
            m_bUseScaleBar_Weight = DbIni.IniDbReadInt(SList.s(267220), 0) > 0;
            m_nScaleBarWeightPos = DbIni.IniDbReadInt(SList.s(267238), m_nScaleBarWeightPos);
            m_nScaleBarWeightLen = DbIni.IniDbReadInt(SList.s(267262), m_nScaleBarWeightLen);

            m_bUseMemberInPos = DbIni.IniDbReadInt(SList.s(267284), 1) > 0;
            m_nMemberPriceStratage = DbIni.IniDbReadInt(SList.s(267308), 0);

            m_bIgnorePointDecimal = DbIni.IniDbReadInt(SList.s(267324), 0) > 0;

            m_bEditWhenStocktaking = DbIni.IniDbReadInt(SList.s(267352), 1) > 0;

            m_bPosQueryGoods = DbIni.IniDbReadInt(SList.s(267374), 1) > 0;
            m_bPosQueryImediately = DbIni.IniDbReadInt(SList.s(267392), 1) > 0;

            nVal = DbIni.IniDbReadInt(SList.s(267414), (int)m_PosDecimalCount);
            // Values outside 0 to 2 are ignored and the current setting stays; the same check
            // guards the three reads that follow.
            if (nVal >= 0 && nVal <= 2)
                m_PosDecimalCount = (DecimalCountType)nVal;

            nVal = DbIni.IniDbReadInt(SList.s(267432), (int)m_PosDecimalType);
            if (nVal >= 0 && nVal <= 2)
                m_PosDecimalType = (DecimalHandleType)nVal;

            nVal = DbIni.IniDbReadInt(SList.s(267450), (int)m_GoodsDecimalCount);
            if (nVal >= 0 && nVal <= 2)
                m_GoodsDecimalCount = (DecimalCountType)nVal;

            nVal = DbIni.IniDbReadInt(SList.s(267472), (int)m_GoodsDecimalType);
            if (nVal >= 0 && nVal <= 2)
                m_GoodsDecimalType = (DecimalHandleType)nVal;

            m_bUseUnionPay = DbIni.IniDbReadInt(SList.s(267494), m_bUseUnionPay ? 1 : 0) > 0;
            m_bAutoPay = DbIni.IniDbReadInt(SList.s(267506), 0) > 0;
            m_bShowPosOK = DbIni.IniDbReadInt(SList.s(267524), m_bShowPosOK ? 1 : 0) > 0;
            m_bUseScannerSound = DbIni.IniDbReadInt(SList.s(267544), m_bUseScannerSound ? 1 : 0) > 0;
            m_bUseHourTip = DbIni.IniDbReadInt(SList.s(267568), 1) > 0;
            m_bClosePage = DbIni.IniDbReadInt(SList.s(267580), m_bClosePage ? 1 : 0) > 0;
            m_bSettleOnlySeller = DbIni.IniDbReadInt(SList.s(267598), m_bSettleOnlySeller ? 1 : 0) > 0;
            
            m_bUseBackupTiming = DbIni.IniDbReadInt(SList.s(267618), m_bUseBackupTiming ? 1 : 0) > 0;
            m_nBackupTimingInterval = DbIni.IniDbReadInt(SList.s(267630), m_nBackupTimingInterval);

            m_bAutoCleanBackupFile = DbIni.IniDbReadInt(SList.s(267646), m_bAutoCleanBackupFile ? 1 : 0) > 0;
            m_nCleanBackupFileDays = DbIni.IniDbReadInt(SList.s(267662), m_nCleanBackupFileDays);

            // Second read of the member-point flag, with the result of the earlier key as default.
            // This key wins when present, and the earlier one decides only when this key is
            // missing. SaveDbConfig writes only this key.
            m_bPrintMemberPoint = DbIni.IniDbReadInt(SList.s(267682), m_bPrintMemberPoint ? 1 : 0) == 1;
            m_bPrintMemberBalance = DbIni.IniDbReadInt(SList.s(267698), m_bPrintMemberBalance ? 1 : 0) == 1;

            m_bUseBirthdayAlarm = DbIni.IniDbReadInt(SList.s(267714), m_bUseBirthdayAlarm ? 1 : 0) == 1;
            m_nBirthdayDaysAlarm = DbIni.IniDbReadInt(SList.s(267730), m_nBirthdayDaysAlarm);

            m_bUseMemberPwd = DbIni.IniDbReadInt(SList.s(267746), m_bUseMemberPwd ? 1 : 0) == 1;

            // Not stored in the table: autorun counts as on whenever the run entry named by
            // REG_RUNNAME reads back as any non-empty text.
            m_bAutorun = Regs.ReadRunItem(REG_RUNNAME) != "";

            m_bPosCloseHide = DbIni.IniDbReadInt(SList.s(267768), m_bPosCloseHide ? 1 : 0) == 1;

            m_bPosLock = DbIni.IniDbReadInt(SList.s(267786), m_bPosLock ? 1 : 0) == 1;
        }
        //写入数据库中的配置
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveDbConfig()
        {
            // Sets the connection again so saving does not depend on a prior load, then writes the
            // keys LoadDbConfig reads, under the same names.
            DbIni.Conn = ZalneNex.Db.Sqlite.Connection;

            DbIni.IniDbWriteInt(SList.s(266250), m_nCostSettleType);
            DbIni.IniDbWriteInt(SList.s(266266), m_bUseLibAlarm ? 1 : 0);

            // Written with the default double.ToString, the text that double.Parse reads back in
            // LoadDbConfig under the same culture settings.
            DbIni.IniDbWriteString(SList.s(266282), m_dbAlarmCount.ToString());

            DbIni.IniDbWriteInt(SList.s(266304), m_bAlarmWhenGoodsNeg ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266322), m_bShowSpecialGoods ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266338), m_bUseDiscountRateInPos ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(266360), m_nProfitRateType);
            DbIni.IniDbWriteInt(SList.s(266374), (int)m_gcdType);

            DbIni.IniDbWriteInt(SList.s(266392), m_bClearWhenGoodsIn ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266410), m_bEditGoodsWhenGoodsIn ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(266432), m_bUseExpirationAlarm ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266448), m_nExpirationDaysAlarm);

            DbIni.IniDbWriteString(SList.s(266464), m_strBill_Header);
            DbIni.IniDbWriteString(SList.s(266476), m_strBill_Footer);

            DbIni.IniDbWriteInt(SList.s(266488), m_bPrintDefaultFont ? 1 : 0);

            // Unlike the three font sizes below, the bill font size is written without a format
            // string.
            DbIni.IniDbWriteString(SList.s(266504), m_dcBill_FontSize.ToString());

            DbIni.IniDbWriteInt(SList.s(266528), m_nPrintLenCharCount);

            DbIni.IniDbWriteString(SList.s(266560), m_strPrintFont_Title_Name);
            DbIni.IniDbWriteString(SList.s(266578), m_dcPrintFont_Title_Size.ToString(SList.s(268116)));
            DbIni.IniDbWriteInt(SList.s(266608), m_bPrintFont_Title_Bold ? 1 : 0);

            DbIni.IniDbWriteString(SList.s(266626), m_strPrintFont_Info_Name);
            DbIni.IniDbWriteString(SList.s(266644), m_dcPrintFont_Info_Size.ToString(SList.s(268182)));
            DbIni.IniDbWriteInt(SList.s(266674), m_bPrintFont_Info_Bold ? 1 : 0);

            DbIni.IniDbWriteString(SList.s(266692), m_strPrintFont_Footer_Name);
            DbIni.IniDbWriteString(SList.s(266710), m_dcPrintFont_Footer_Size.ToString(SList.s(268248)));
            DbIni.IniDbWriteInt(SList.s(266740), m_bPrintFont_Footer_Bold ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(266758), m_nPrintAdditionalLines);
            DbIni.IniDbWriteInt(SList.s(266774), m_nPrintAdditionalLinesCmd);

            DbIni.IniDbWriteInt(SList.s(266790), m_nPrintStyle);

            DbIni.IniDbWriteInt(SList.s(266802), m_bPrintSalerName ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266816), m_bPrintAssistantName ? 1 : 0);

            DbIni.IniDbWriteInt(REG_ALARM_BAKCUP, m_bAlarmBackup ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266830), m_bAutoBackup ? 1 : 0);
            // Saved in the normalized form LoadDbConfig produced, with one trailing backslash.
            DbIni.IniDbWriteString(REG_BACKUP_PATH, m_strBackupPath);

            DbIni.IniDbWriteInt(REG_VERSIOIN_CHECK, m_bUpdateInform ? 1 : 0);
            DbIni.IniDbWriteInt(REG_IME_CHECK, m_bImeInform ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(266846), m_bUsePrinter ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266872), m_bInformWhenNotPrint ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266904), m_bManualPrint ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266936), m_bUseDisplay ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(266962), m_bUseBox ? 1 : 0);

            DbIni.IniDbWriteString(SList.s(266980), m_strPrinterPort);
            DbIni.IniDbWriteString(SList.s(267020), m_strDisplayPort);
            DbIni.IniDbWriteInt(SList.s(267060), (int)m_dtDisplayType);
            DbIni.IniDbWriteString(SList.s(267088), m_strBoxPort);

            DbIni.IniDbWriteInt(SList.s(267120), m_bUseScaleBar ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267134), m_nScaleBarGoodsLen);

            DbIni.IniDbWriteInt(SList.s(267156), m_bUseScaleBar_Price ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267174), m_nScaleBarPricePos);
            DbIni.IniDbWriteInt(SList.s(267198), m_nScaleBarPriceLen);

            DbIni.IniDbWriteInt(SList.s(267220), m_bUseScaleBar_Weight ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267238), m_nScaleBarWeightPos);
            DbIni.IniDbWriteInt(SList.s(267262), m_nScaleBarWeightLen);

            DbIni.IniDbWriteInt(SList.s(267284), m_bUseMemberInPos ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267308), m_nMemberPriceStratage);
            DbIni.IniDbWriteInt(SList.s(267324), m_bIgnorePointDecimal ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(267352), m_bEditWhenStocktaking ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(267374), m_bPosQueryGoods ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267392), m_bPosQueryImediately ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(267414), (int)m_PosDecimalCount);
            DbIni.IniDbWriteInt(SList.s(267432), (int)m_PosDecimalType);
            DbIni.IniDbWriteInt(SList.s(267450), (int)m_GoodsDecimalCount);
            DbIni.IniDbWriteInt(SList.s(267472), (int)m_GoodsDecimalType);

            DbIni.IniDbWriteInt(SList.s(267494), m_bUseUnionPay ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267506), m_bAutoPay ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267524), m_bShowPosOK ? 1 : 0);

            //使用扫瞄的声音
            DbIni.IniDbWriteInt(SList.s(267544), m_bUseScannerSound ? 1 : 0);
            //使用整点提示
            DbIni.IniDbWriteInt(SList.s(267568), m_bUseHourTip ? 1 : 0);
            //关闭无所谓的界面
            DbIni.IniDbWriteInt(SList.s(267580), m_bClosePage ? 1 : 0);

            // Saved as 1 or 0; LoadDbConfig reads this key with > 0.
            DbIni.IniDbWriteInt(SList.s(267598), m_bSettleOnlySeller ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(267618), m_bUseBackupTiming ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267630), m_nBackupTimingInterval);

            DbIni.IniDbWriteInt(SList.s(267646), m_bAutoCleanBackupFile ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267662), m_nCleanBackupFileDays);

            // Passes the flag and the current executable path to Regs under REG_RUNNAME.
            // LoadDbConfig later derives m_bAutorun from whether that entry reads back non-empty.
            Regs.RunItem(REG_RUNNAME, m_bAutorun, Application.ExecutablePath);

            // Only this member-point key is written, so after a save the earlier key LoadDbConfig
            // reads first no longer changes the outcome whenever this key exists.
            DbIni.IniDbWriteInt(SList.s(267682), m_bPrintMemberPoint ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267698), m_bPrintMemberBalance ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(267714), m_bUseBirthdayAlarm ? 1 : 0);
            DbIni.IniDbWriteInt(SList.s(267730), m_nBirthdayDaysAlarm);

            DbIni.IniDbWriteInt(SList.s(267746), m_bUseMemberPwd ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(267768), m_bPosCloseHide ? 1 : 0);

            DbIni.IniDbWriteInt(SList.s(267786), m_bPosLock ? 1 : 0);
        }

        //保存全部配置（配置文件与数据库）
        public static void Save()
        {
            // Ini file first, then the database table; neither writer reads what the other writes,
            // so the order does not change the stored result.
            SaveConfig();
            SaveDbConfig();
        }

        //记录本次交班（下班）时间
        public static void SetLastSettleTime(DateTime dtTime)
        {
            // Goes through the LastOffDutyTime setter, so the time is written to the database
            // table at once rather than waiting for Save.
            LastOffDutyTime = dtTime;
        }

        //语言/税率配置
        public static LangManage m_cfgLang
        {
            // Exposes the LangManage singleton, the same instance whose settings LoadConfig loads.
            get { return LangManage.Instance; }
        }

        //读取免费版的变量
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadFreeVariables()
        {
            // Call after LoadDbConfig; called before it, the database header and footer would
            // overwrite the free texts.
            if (FreeVersion)
            {
                m_strBill_Header = m_strBill_HeaderFree;
                m_strBill_Footer = m_strBill_FooterFree;
            }
        }

        /// <summary>
        /// 上次下班的时间，让某些程序重置时用
        /// </summary>
        public static DateTime LastOffDutyTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string sLastOffDuty;
                DateTime lastOffDuty;

                // Not cached: each read queries the table through DbIni.Conn, which LoadDbConfig
                // or SaveDbConfig must already have set. When the key is missing the default is
                // the current time, so a first run treats "now" as the last off-duty time.
                sLastOffDuty = DbIni.IniDbReadString(SList.s(269288), DateTime.Now.ToString(SList.s(269300)));

                lastOffDuty = DateTime.Now;
                DateTime.TryParse(sLastOffDuty, out lastOffDuty);

                return lastOffDuty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Written with its own format string; the getter reads it back with
                // DateTime.TryParse, so the stored text must be a form TryParse accepts under the
                // current culture.
                DbIni.IniDbWriteString(SList.s(269288), value.ToString(SList.s(269354)));
            }
        }
    }
}
