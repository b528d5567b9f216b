namespace obriTro.Data
{
    /// <summary>
    /// 顾客显示屏类型
    /// </summary>
    public enum DisplayType
    {
        /// <summary>
        /// LED8 is 0 and is the default; VFD_COM is 1.
        /// </summary>
        LED8 = 0,
        VFD_COM,
        //不使用顾客显示屏
        无,
    }
}
