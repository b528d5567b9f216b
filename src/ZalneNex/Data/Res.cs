namespace ZalneNex.Data
{
    /// <summary>
    /// 界面文字资源：会员配置（S*/M*/Q*）、商品拆装（XtraComponent）、数据库升级（Upgrade）
    /// </summary>
    public static class Res
    {
        #region 会员配置
        public const string S0_Ok = "确定";
        public const string Q_Cancel = "取消";
        public const string Q_QueryHelp = "帮助";
        public const string S10_Yuan = "元";
        public const string S11_MemberOrFavorableRate = "会员折扣率";
        public const string M_x = "×";
        public const string S13_5DiscountPoint = "计 1 积分";
        public const string S14_Base = "基本设置";
        public const string S15_MemberGradeSet = "取消会员折扣";
        public const string S16_SysPara = "系统参数";
        public const string S17_IgnoreMemberPointIntegerNumber = "会员积分只取整数";
        public const string S18_WhenMemberConsumeComputePointRoundNum = "会员消费计算积分时，舍去积分的小数部分";
        public const string S19_MemberOpLogSet = "设置会员折扣";
        public const string S20_DiscountBaseOnSingleGoodsPrice = "会员折扣以单品价格为准：";
        public const string S21_RateLowerZero = "按较低的折扣率";
        public const string S22_MemberPriceMore = "按会员价";
        public const string S23_FavorableRatePrice = "按优惠折扣价";
        public const string S24_IgnoreDiscount = "不打折";
        public const string S25_CutMemberDiscountTipEvaluation = "会员购买已打折商品时按上面的设置计算价格";
        public const string S26_PrintLeftPointAndBalance = "小票打印会员剩余积分和余额";
        public const string S27_CanVoucherPrintPointAmount = "小票打印本次积分";
        public const string S28_CancelSalesDoNotCheckMemberPassword = "会员消费时不验证会员密码";
        public const string S29_UseBirthdayAlarm = "启用会员生日提醒";
        public const string S30_GridFullScreen = "会员列表全屏显示";
        public const string S31_SysFunctionConfig = "会员配置";
        public const string M_MemberDay = "天内过生日的会员";
        public const string M_lblCancelSalesTip = "设置后所有会员的折扣率统一改为此值";
        public const string S39_InitPermitDiscountAndMemberDiscountNoMatch = "所有会员的折扣率将改为此值，是否继续？";
        public const string S40_SaveMemberDiscountSetError = "保存会员折扣设置失败！";
        public const string S43_SureWantSetDiscountRateZero = "确定要取消所有会员的折扣吗？";
        public const string S44_ErrorDiscountRate = "折扣率必须大于0";
        #endregion

        /// <summary>
        /// 商品拆装（dlgUnbox）
        /// </summary>
        public static class XtraComponent
        {
            public const string TxtUnboxFormTitle = "商品拆装";
            public const string TxtUnboxTipsTitle = "说明";
            public const string TxtUnboxTips = "设置大包装商品拆成多少个拆零商品。销售拆零商品而库存不足时，按此设置自动拆开大包装。";
            public const string TxtUnboxListTitle = "拆装列表";
            public const string TxtUnboxEditTitle = "拆装设置";
            public const string TxtUnboxGoods = "大包装商品";
            public const string TxtUnboxTo = "为";
            public const string TxtUnboxAmount = "×";
            public const string TxtUnboxGoodsChd = "拆零商品";
            public const string TxtUnboxDelete = "删除";
            public const string TxtUnboxCancel = "取消";
            public const string TxtUnboxHelp = "帮助";
            public const string TxtUnboxOK = "确定";
            public const string TipUnboxGoods = "输入大包装商品的编号";
            public const string TipUnboxGoodsChd = "输入拆零商品的编号";
            public const string TipUnboxAdd = "加入拆装列表";
            public const string TipUnboxRemove = "从拆装列表中删除";
            public const string TipUnboxCancel = "不保存并关闭";
            public const string TipUnboxHelp = "查看帮助";
            public const string TipUnboxOK = "保存拆装列表并关闭";
            public const string CapUnboxGoodsCode = "商品编号";
            public const string CapUnboxGoodsName = "品名";
            public const string CapUnboxSpc = "规格";
            public const string CapUnboxAmount = "拆零数量";
            public const string CapUnboxGoodsCode2 = "拆零商品编号";
            public const string CapUnboxGoodsName2 = "拆零商品品名";
            public const string CapUnboxSpc2 = "拆零商品规格";
            public const string FmtUnboxCount = "共 {0} 条";
            public const string FmtUnboxAmount = "0.###";
            public const string FontUnboxAmount = "Tahoma";
            // 列名与 SqlUnboxInfo 的结果列一致；保存（DataCRUD.SaveUnbox）读 ParentID/GoodsID/Num
            public const string ColUnboxInfoGoodsID = "ParentID";
            public const string ColUnboxInfoGoodsCode = "编号";
            public const string ColUnboxInfoGoodsName = "品名";
            public const string ColUnboxInfoSpc = "规格";
            public const string ColUnboxInfoAmount = "Num";
            public const string ColUnboxInfoGoodsID2 = "GoodsID";
            public const string ColUnboxInfoGoodsCode2 = "拆零编号";
            public const string ColUnboxInfoGoodsName2 = "拆零品名";
            public const string ColUnboxInfoSpc2 = "拆零规格";
            public const string SqlUnboxInfo = "SELECT u.ParentID, u.ID, u.GoodsID, u.Num, u.Retail, p.编号, p.品名, p.规格, "
                + "c.编号 AS 拆零编号, c.品名 AS 拆零品名, c.规格 AS 拆零规格 FROM Unbox u "
                + "LEFT JOIN GoodsInfo p ON p._Rowid_ = u.ParentID LEFT JOIN GoodsInfo c ON c._Rowid_ = u.GoodsID";
            public const string MsgUnboxGoodsEmpty = "请输入大包装商品的编号";
            public const string MsgUnboxGoodsChdEmpty = "请输入拆零商品的编号";
            public const string MsgUnboxGoodsSame = "大包装商品和拆零商品不能相同";
            public const string MsgUnboxGoodsNotFound = "大包装商品不存在";
            public const string MsgUnboxGoodsChdNotFound = "拆零商品不存在";
            public const string MsgUnboxAmountError = "拆零数量必须大于0";
            public const string MsgUnboxReplace = "拆零商品 {0} 已在拆装列表中，是否替换？";
            public const string MsgUnboxSaveOK = "保存成功！";
            public const string MsgUnboxSaveFail = "保存失败！";
        }

        /// <summary>
        /// 数据库升级
        /// </summary>
        public static class Upgrade
        {
            /// <summary>
            /// 数据库结构检查：每项检查为一个计数子查询，sINDEX 包住一项，sEND 连接各项，sTEST 组成整句
            /// </summary>
            public static class Sql
            {
                public static class Check
                {
                    public const string Table1 = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name='";
                    public const string Table2 = "'";
                    public const string Index1 = "SELECT COUNT(*) FROM sqlite_master WHERE type='index' AND sql LIKE '%";
                    public const string Index2 = "%' AND tbl_name='";
                    public const string Index3 = "'";
                    public const string sINDEX = "({0})";
                    public const string sEND = " + ";
                    public const string sTEST = "SELECT {0}";
                }
            }

            public static class Ex
            {
                public const string DbVersionErr = "数据库版本错误，无法使用该数据库！";
                public const string VersionTooLow = "数据库版本过低，请先升级数据库！";
                public const string VersionNotLatest = "数据库不是最新版本，请使用最新版本的程序！";
                public const string DbUpgrade = "数据库升级";
                public const string DbUpgrading = "正在升级数据库...";
                public const string DbUpgradingHint = "正在升级数据库，请稍候...";
                public const string DbUpgradingHint2 = "升级完成前请不要关闭程序...";
                public const string DbUpgradeRes1 = "数据库升级成功！";
                public const string DbUpgradeRes2 = "数据库升级失败！";
            }
        }
    }
}
