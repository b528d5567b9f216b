namespace obriTro.Member
{
    /// <summary>
    /// Texts of the consumption-detail report (its query, filter formats, period names). Their
    /// content is not in the tree; as with the string stand-in, each one stands as its own name,
    /// so the report's query fails until the texts are supplied.
    /// </summary>
    public static class DxConstant
    {
        public const string ConsumeDetailSql = "ConsumeDetailSql", ConsumeDetailSqlTail = "ConsumeDetailSqlTail", SaleDateRangeFormat = "SaleDateRangeFormat";
        public const string FilterJoin = "FilterJoin", FilterGoodsTypeFormat = "FilterGoodsTypeFormat", FilterMemberNoFormat = "FilterMemberNoFormat",
            FilterGoodsFormat = "FilterGoodsFormat", FilterGoodsNameFormat = "FilterGoodsNameFormat", FilterFlagOffFormat = "FilterFlagOffFormat",
            FilterFlagOnFormat = "FilterFlagOnFormat";
        public const string PeriodNoDateFilter = "PeriodOption6", PeriodOption0 = "PeriodOption0", PeriodOption1 = "PeriodOption1", PeriodOption2 = "PeriodOption2",
            PeriodOption3 = "PeriodOption3", PeriodOption4 = "PeriodOption4", PeriodOption5 = "PeriodOption5", PeriodOption6 = "PeriodOption6";
        public const string ProfitRateCaption = "ProfitRateCaption", ProfitRateFieldName = "ProfitRateFieldName", ProfitRateAltFieldName = "ProfitRateAltFieldName",
            ProfitRateFormat = "ProfitRateFormat", ProfitRateSuffix = "ProfitRateSuffix";
    }
}
