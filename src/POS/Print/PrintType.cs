namespace obriTro.POS.Print
{
	/// <summary>
	/// 打印方式
	/// </summary>
	public enum PrintType
	{
		/// <summary>
		/// ptPOS takes 0 implicitly, so it is the default; reordering shifts all values.
		/// </summary>
		ptPOS	,		// 打印到小票机
		ptText	,		// 打印到文本
		ptData	,		// 输出到Grid表格
	}
}
