/*
 * Mutable key/value pair whose ToString gives the value's text, or an empty string for a null
 * value, so list controls show the value.
 */
namespace ZalneNex.Utility
{
    /// <summary>
    /// 可修改的键值对；显示（ToString）为值，用于下拉框项
    /// </summary>
    public class KeyValuePairEx<TKey, TValue>
    {
        public TKey Key { get; set; }
        public TValue Value { get; set; }

        public KeyValuePairEx(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public override string ToString()
        {
            return Value == null ? "" : Value.ToString();
        }
    }
}
