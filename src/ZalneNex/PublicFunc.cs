namespace ZalneNex
{
    /// <summary>
    /// 公共函数（ZalneNex.Dev.PublicFunc 的另一名称）
    /// </summary>
    public class PublicFunc : ZalneNex.Dev.PublicFunc
    {
    }
}
