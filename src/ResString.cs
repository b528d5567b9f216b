/*
 * Holds fixed text, the site address and the table Main uses to create forms from an integer
 * token. Each FormClass value is a factory, so every lookup builds a new form. The goods-out
 * detail entry is given the range from the first of the current month to today: on the 17th,
 * AddDays(1 − 17) steps back 16 days to the 1st.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace obriTro
{
    /// <summary>
    /// Texts, addresses and the token-to-form table read by Main.
    /// </summary>
    public static class ResString
    {
        public const string WebUrl = "http://www.shop-vendor.example";
        /// <summary>
        /// Built from WebUrl, so changing WebUrl moves this address too.
        /// </summary>
        public const string BbsAddress = WebUrl + "/bbs";
        public const string NotFindRcdMemberChrge = "请先打开会员信息并选中要充值的会员！";

        /// <summary>
        /// The site address with the visitor query appended.
        /// </summary>
        public static string GetVisitSiteUrl(string strQuery)
        {
            // Joins with a single slash and no escaping, so a query "a?b=1" is appended as
            // "/a?b=1".
            return WebUrl + "/" + strQuery;
        }

        /// <summary>
        /// The forms Main opens through Interface.GetForm, by token (jobs.md 1.2a).
        /// </summary>
        public static readonly Dictionary<int, Func<Form>> FormClass = new Dictionary<int, Func<Form>>
        {
            { 33554459, () => new Forms.dlgHelpTutorial() },
            { 33554460, () => new Report.dlgGoodsSaleStat() },
            { 33554464, () => new Report.dlgPosAnalyse() },
            { 33554470, () => new Member.dlgMemberRechargeList() },
            { 33554473, () => new Report.dlgReplenish() },
            { 33554474, () => new Member.dlgMemberDiscountSetup() },
            { 33554519, () => new Report.dlgSellerSaleStat() },
            { 33554520, () => new Report.dlgGoodsOutDetail(DateTime.Today.AddDays(1 - DateTime.Today.Day), DateTime.Today) },
            { 33554521, () => new Report.dlgGoodsView() },
            { 33554545, () => new Member.dlgMemberBirthday() },
            { 33554569, () => new Member.dlgMemberConsumeDetail() },
            { 33554570, () => new Member.dlgMemberList() },
            { 33554578, () => new Report.dlgPosDetail() },
            { 33554585, () => new Member.dlgMemberBalanceSheet() },
            { 33554590, () => new Report.dlgGoodsInDetail() },
            { 33554596, () => new Report.dlgCustomerList() },
            { 33554604, () => new Member.dlgMemberHistory() },
            { 33554653, () => new Report.dlgPosAnalyse_Date() },
            { 33554654, () => new Report.dlgPosCategoryList() },
            { 33554655, () => new Report.dlgPosList() },
            { 33554659, () => new dlgWelcome() },
            { 33554668, () => new SysManage.User.dlgUserList() },
        };
    }
}
