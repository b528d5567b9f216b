namespace obriTro.Data
{
    /// <summary>
	/// 权限枚举值
	/// </summary>
    public enum PowerType
    {

        /// <summary>
        /// Codes follow a parent-times-100 scheme. Top-level areas are 1 to 4. The five areas under
        /// 进销存 (1) are 101 to 105. An action code is its parent code times 100 plus a two-digit
        /// index: for example 商品管理_修改 = 101 * 100 + 1 = 10101, and 会员管理_添加 = 2 * 100 + 1 = 201. So
        /// the leading digits of any code name its parent, and each parent has room for 99
        /// children. Under 系统管理 (3) the children begin at 302. Every value is explicit, so
        /// reordering members never changes a code. C# accepts two members with the same value,
        /// though, so a new code must be checked against the existing ones by hand. None is -1 to
        /// keep it apart from every real code. default(PowerType) is 0, which names no member.
        /// </summary>
        None = -1,

        /// <summary>
        /// 管理软件
        /// </summary>
        进销存 = 1,

        #region 商品管理
        /// <summary>
        /// 商品管理
        /// </summary>
        商品管理 = 101,
        /// <summary>
        /// 商品管理_修改
        /// </summary>
        商品管理_修改 = 10101,
        /// <summary>
        /// 商品管理_删除
        /// </summary>
        商品管理_删除 = 10102,
        /// <summary>
        /// 商品管理_统计
        /// </summary>
        商品管理_统计 = 10103,
        /// <summary>
        /// 商品管理_调整库存量
        /// </summary>
        商品管理_调整库存 = 10104,
        /// <summary>
        /// 商品管理_保质期提醒
        /// </summary>
        商品管理_保质期提醒 = 10105,
        /// <summary>
        /// 商品管理_类别管理
        /// </summary>
        商品管理_类别管理 = 10106,
        /// <summary>
        /// 商品管理_导购员管理
        /// </summary>
        商品管理_导购员管理 = 10107,
        #endregion

        #region 商品入库指商品采购、进货。

        /// <summary>
        /// 商品入库
        /// </summary>
        商品入库 = 102,
        /// <summary>
        /// 商品入库_添加
        /// </summary>
        商品入库_添加 = 10201,
        /// <summary>
        /// 商品入库_修改
        /// </summary>
        商品入库_修改 = 10202,
        /// <summary>
        /// 商品入库_删除
        /// </summary>
        商品入库_删除 = 10203,
        /// <summary>
        /// 商品入库_统计
        /// </summary>
        商品入库_统计 = 10204,
        /// <summary>
        /// 商品入库_补货
        /// </summary>
        商品入库_补货 = 10205,
        #endregion

        #region 商品出库包括调拨，退货和库存降低
        /// <summary>
        /// 商品出库
        /// </summary>
        商品出库 = 103,
        /// <summary>
        /// 商品出库_添加
        /// </summary>
        商品出库_添加 = 10301,
        /// <summary>
        /// 商品出库_修改
        /// </summary>
        商品出库_修改 = 10302,
        /// <summary>
        /// 商品出库_删除
        /// </summary>
        商品出库_删除 = 10303,
        /// <summary>
        /// 商品出库_统计
        /// </summary>
        商品出库_统计 = 10304,
        /// <summary>
        /// 商品出库_打印小票
        /// </summary>
        商品出库_打印小票 = 10305,

        #endregion

        #region 商品销售
        /// <summary>
        /// 商品销售
        /// </summary>
        商品销售 = 104,
        /// <summary>
        /// 商品销售_收银台
        /// </summary>
        商品销售_收银台 = 10401,
        /// <summary>
        /// 商品销售_退货
        /// </summary>
        商品销售_退货 = 10402,
        /// <summary>
        /// 商品销售_修改
        /// </summary>
        商品销售_修改 = 10403,
        /// <summary>
        /// 商品销售_删除
        /// </summary>
        商品销售_删除 = 10404,
        /// <summary>
        /// 商品销售_统计
        /// </summary>
        商品销售_统计 = 10405,
        /// <summary>
        /// 商品销售_明细
        /// </summary>
        商品销售_明细 = 10406,
        /// <summary>
        /// 商品销售_图形分析
        /// </summary>
        商品销售_图形分析 = 10407,
        /// <summary>
        /// 商品销售_分类统计
        /// </summary>
        商品销售_分类统计 = 10408,
        /// <summary>
        /// 商品销售_打印小票
        /// </summary>
        商品销售_打印小票 = 10409,
        /// <summary>
        /// 商品销售_日月统计
        /// </summary>
        商品销售_日月统计 = 10410,
        /// <summary>
        /// 商品销售_导购统计
        /// </summary>
        商品销售_导购统计 = 10411,
        /// <summary>
        /// 商品销售_商品销售统计
        /// </summary>
        商品销售_商品销售统计 = 10412,
        /// <summary>
        /// 商品销售_销售打折
        /// </summary>
        商品销售_销售打折 = 10413,
        #endregion

        #region 供货商
        /// <summary>
        /// 供货商
        /// </summary>
        供货商 = 105,
        /// <summary>
        /// 供货商_统计
        /// </summary>
        供货商_统计 = 10501,
        /// <summary>
        /// 供货商_添加
        /// </summary>
        供货商_添加 = 10502,
        /// <summary>
        /// 供货商_修改
        /// </summary>
        供货商_修改 = 10503,
        /// <summary>
        /// 供货商_删除
        /// </summary>
        供货商_删除 = 10504,
        #endregion

        /// <summary>
        /// 会员管理
        /// </summary>
        会员管理 = 2,
        /// <summary>
        /// 会员管理_添加
        /// </summary>
        会员管理_添加 = 201,
        /// <summary>
        /// 会员管理_修改
        /// </summary>
        会员管理_修改 = 202,
        /// <summary>
        /// 会员管理_删除
        /// </summary>
        会员管理_删除 = 203,
        /// <summary>
        /// 会员管理_浏览
        /// </summary>
        会员管理_浏览 = 204,
        /// <summary>
        /// 会员管理_积分历史
        /// </summary>
        会员管理_积分历史 = 205,
        /// <summary>
        /// 会员管理_消费明细
        /// </summary>
        会员管理_消费明细 = 206,
        /// <summary>
        /// 会员管理_配置
        /// </summary>
        会员管理_配置 = 207,
        /// <summary>
        /// 会员管理_折扣设置
        /// </summary>
        会员管理_折扣设置 = 208,
        /// <summary>
        /// 会员管理_会员充值
        /// </summary>
        会员管理_会员充值 = 209,
        /// <summary>
        /// 会员管理_修改充值
        /// </summary>
        会员管理_修改充值 = 210,
        /// <summary>
        /// 会员管理_删除充值
        /// </summary>
        会员管理_删除充值 = 211,
        /// <summary>
        /// 会员管理_充值统计
        /// </summary>
        会员管理_充值统计 = 212,
        /// <summary>
        /// 会员管理_收支明细
        /// </summary>
        会员管理_收支明细 = 213,
        /// <summary>
        /// 会员管理_生日提醒
        /// </summary>
        会员管理_生日提醒 = 214,

        /// <summary>
        /// 系统管理
        /// </summary>
        系统管理 = 3,
        /// <summary>
        /// 系统管理_参数配置
        /// </summary>
        系统管理_参数配置 = 302,

        /// <summary>
        /// 系统管理_导入信息
        /// </summary>
        系统管理_导入信息 = 303,

        /// <summary>
        /// 系统管理_交班结算
        /// </summary>
        系统管理_交班结算 = 304,

        /// <summary>
        /// 系统管理_交班结算统计
        /// </summary>
        系统管理_交班结算统计 = 305,

        /// <summary>
        /// 系统管理_交班结算删除
        /// </summary>
        系统管理_交班结算删除 = 306,

        /// <summary>
        /// 系统管理_盘点增加
        /// </summary>
        系统管理_盘点增加 = 307,

        /// <summary>
        /// 系统管理_盘点删除
        /// </summary>
        系统管理_盘点删除 = 308,

        /// <summary>
        /// 系统管理_盘点查看
        /// </summary>
        系统管理_盘点查看 = 309,

        /// <summary>
        /// 系统管理_盘点统计
        /// </summary>
        系统管理_盘点统计 = 310,

        /// <summary>
        /// 系统管理_商品积分设置
        /// </summary>
        系统管理_商品积分设置 = 311,
        /// <summary>
        /// 系统管理_手动备份
        /// </summary>
        系统管理_手动备份 = 312,
        /// <summary>
        /// 商品拆装
        /// </summary>
        系统管理_商品拆装 = 313,
        /// <summary>
        /// 商品折扣设置
        /// </summary>
        系统管理_商品折扣设置 = 314,

        /// <summary>
        /// 其他功能
        /// </summary>
        其他功能 = 4,
        /// <summary>
        /// 其他功能_打印
        /// </summary>
        其他功能_打印 = 401,
        /// <summary>
        /// 其他功能_导出
        /// </summary>
        其他功能_导出 = 402,
        /// <summary>
        /// 其他功能_查看成本
        /// </summary>
        其他功能_查看成本 = 403,
        /// <summary>
        /// 其他功能_查看利润
        /// </summary>
        其他功能_查看利润 = 404,
        /// <summary>
        /// 其他功能_复制
        /// </summary>
        其他功能_复制 = 405,
        /// <summary>
        /// 报表中显示价格
        /// </summary>
        Report_ListShowPrice = 406,
        /// <summary>
        /// 入库统计按供应商查询
        /// </summary>
        MI_GoodsReportSupplierQuery = 407,
        /// <summary>
        /// 删除单据
        /// </summary>
        MI_DeleteBill = 408,
        /// <summary>
        /// 管理员功能
        /// </summary>
        ADM = 409,
    }
}
