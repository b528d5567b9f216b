/*
 * Help topic identifiers, including individual controls of the sales-return screen and export
 * formats; every member takes an implicit value counted from 0 in declaration order, so inserting
 * a member before another shifts all later values.
 */
namespace ZalneNex.Utility
{
    /// <summary>
    /// 帮助类型
    /// </summary>
    public enum HelpType
    {
        /// <summary>
        /// First member, so its value is 0; 功能简介 follows as 1.
        /// </summary>
        欢迎使用,
        功能简介,
        登录,
        商品浏览,
        商品浏览查询,
        商品入库,
        收银台,
        联合结账,
        销售退货,
        入库统计,
        销售统计,
        销售明细,
        销售明细查询,
        销售分析,
        销售分类统计,
        商品出库,
        出库统计,
        供货商统计,
        销售日月统计,
        导购销售统计,
        商品销售统计,
        供货商增加,
        商品补货,
        保质期提醒,
        商品类别管理,
        导购员管理,
        /// <summary>
        /// Members sharing a line still get consecutive values, so 交班统计 is one more than 交班结算.
        /// </summary>
        交班结算, 交班统计,
        库存盘点, 盘点统计,
        会员信息,
        会员增加,
        会员积分历史,
        会员消费明细,
        会员查询,
        会员配置,
        商品积分设置,
        会员折扣设置,
        会员生日提醒,
        会员充值, 会员充值统计, 会员收支明细,
        参数配置, 参数配置_自定义语言,
        修改密码, 用户管理, 数据库初始化,
        备份还原_备份, 备份还原_还原, 备份还原_升级,
        导入商品信息, 导入会员信息,
        商品拆装,
        商品折扣设置,
        其他功能, 快捷键,
        如何购买, 注册认证, 检测更新, 技术支持,
        // 销售退货界面的各控件
        CodeHelp, Example_Code, Example_ManName, SalesMan, Button_LookUpMappingItems, Simple_EditGoodsCode,
        Button_AddSpecialProduct, Button_DeleteProduct, Button_ChangeMermberInfo, Button_ChangePOSLable,
        Button_CloseTable, Button_AutoOpenPOS, Button_OpenCashDrawerAndPrintTR, Button_Example_Discount,
        Button_DisappointDiscount, Button_Exit, Button_Order, SpinEdit_PosBackQty, SpinEdit_PosBackMoney,
        SpinEdit_PointsAdjusting, SpinEdit_PosOverallDiscount, SpinEdit_PosPoint, SpinEdit_PosMemberPointAll,
        SpinEdit_PosTotal,
        // 入库统计界面
        Normal, Module,
        // 出库统计界面的导出菜单
        Excel, Html, Rtf, Text,

    }
}
