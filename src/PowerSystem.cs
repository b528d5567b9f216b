using obriTro.Data;

namespace obriTro
{
    public static class PowerSystem
    {
        /// <summary>
        /// Whether the current user holds the power, without a message.
        /// </summary>
        public static bool IsPowerDefine(PowerType ptType)
        {
            return DataUser.HasPower(ptType);
        }
    }
}
