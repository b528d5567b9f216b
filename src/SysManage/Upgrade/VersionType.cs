/*
 * Software version states, valued 0 to 3 in declaration order.
 */
namespace obriTro.SysManage.Upgrade
{
    /// <summary>
    /// 软件版本状态
    /// </summary>
    public enum VersionType
    {
        VersionExist,
        VersionLatest,
        VersionNotExist,
        VersionError
    }
}
