namespace obriTro.Data
{
	/// <summary>
	/// 盘点状态
	/// </summary>
	public enum StocktakingStatus
	{
		/// <summary>
		/// 待盘 is 0 and is the default; the others follow in declaration order from 1.
		/// </summary>
		待盘	= 0	,
		开始盘点	,
		暂停盘点	,
		查看盘点	,
	}
}
