/*
 * Kinds of backup file, valued 0 to 3 in declaration order.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 备份文件类型
    /// </summary>
    public enum BackupFileType
    {
        备份 = 0,
        升级前,
        初始化前,
        还原前,
    }
}
