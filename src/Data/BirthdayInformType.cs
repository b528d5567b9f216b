/*
 * Birthday reminder modes: 0 turns reminders off, 1 Gregorian, 2 lunar.
 */
namespace obriTro.Data
{
    /// <summary>
    /// 生日提醒方式
    /// </summary>
    public enum BirthdayInformType
    {
        不使用 = 0,
        公历,
        农历,
    }
}
