/*
 * Auxiliary accounting categories; None is 0 and the rest follow from 1.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 辅助核算类型
    /// </summary>
    public enum AssistTitleType
    {
        None = 0,
        实物,
        实物数量,
        部门,
        户头,
        日记账,
        单位,
        项目,
    }
}
