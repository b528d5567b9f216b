/*
 * Reports whether the current user holds the given power by asking DataUser.HasPower.
 */
using obriTro.Data;

namespace ZalneNex
{
    /// <summary>
    /// 按钮权限，转到当前用户的权限 DataUser.HasPower
    /// </summary>
    public static class Perm
    {
        public static bool BtnEnabled(PowerType ptType)
        {
            return DataUser.HasPower(ptType);
        }
    }
}
