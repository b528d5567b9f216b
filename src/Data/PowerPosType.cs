/*
 * Where a permission applies; 前后台 is 3, which equals 前台 | 后台.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 权限使用位置
    /// </summary>
    public enum PowerPosType
    {
        前台 = 1,
        后台 = 2,
        前后台 = 3,
    }
}
