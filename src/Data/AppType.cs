/*
 * Lists the program types as an enum whose members take implicit values from 0 upward in
 * declaration order.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 程序类型
    /// </summary>
    public enum AppType
    {
        /// <summary>
        /// 星宇超市收银软件
        /// </summary>
        星宇超市收银软件,

        星宇专卖店POS收银软件管理系统,

        星宇孕婴店POS收银软件,

        星宇服装店POS收银软件,

        星宇专卖店小型超市POS收银软件,

        星宇母婴服务器店收银软件,

        星宇零售店面收银软件,

        星宇鞋店POS收银软件系统,

        星宇文体用品店收银软件,

        星宇便利店收银软件系统,
    }
}
