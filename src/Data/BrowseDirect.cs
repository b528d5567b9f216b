/*
 * Record navigation directions (first, previous, next, last), valued 0 to 3.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 浏览方向
    /// </summary>
    public enum BrowseDirect
    {
        bdFirst = 0,
        bdPrev,
        bdNext,
        bdLast,
    }
}
