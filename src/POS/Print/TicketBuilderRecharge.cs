/*
 * Produces the text of a printed receipt for one member card recharge. GetContent loads the
 * recharge record by the stored ID and then its member, builds a fixed sequence of labelled lines,
 * passes each through SetArgPosition with the base ticket width, and joins the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using obriTro.Data.Model;
using obriTro.Data;
using DevExpress.XtraGrid.Columns;
using ZalneNex.Dev;
using DevExpress.XtraCharts;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace obriTro.POS.Print
{
    public class TicketBuilderRecharge : TicketBase
    {
        /// <summary>
        /// Set only by the constructor; GetContent uses it to look up the recharge record.
        /// </summary>
        long lngPreCardRechargeID;

        public TicketBuilderRecharge(long nID)
        {
            lngPreCardRechargeID = nID;
        }
        protected override string GetContent()
        {
            MemberRechargeInfo preCardRechargeInfo;
            MemberInfo memberInfo;

            preCardRechargeInfo = (MemberRechargeInfo)DataCRUD.GetMemberRechargeInfo(lngPreCardRechargeID);

            memberInfo = DataCRUD.GetMemberInfo(preCardRechargeInfo.会员ID, new string[0]);

            List<string> value1ToValue2s = new List<string>();

            StringBuilder tBuild = new StringBuilder();

            value1ToValue2s.Add(string.Format("充值收据", preCardRechargeInfo.流水号));
            value1ToValue2s.Add(string.Format("收款日期：{0:yy年MM月dd日 HH:mm:ss}", preCardRechargeInfo.充值日期));
            // Surrounding carriage returns and line feeds are stripped so the separator is laid
            // out like the other entries.
            value1ToValue2s.Add( CreateLineWeight().Trim('\r', '\n'));
            value1ToValue2s.Add(string.Format("会员卡：{0}", memberInfo.卡号));
            value1ToValue2s.Add(string.Format("收款人：{0}", memberInfo.姓名));
            // Bonus is the recharged amount minus the amount paid; recharging 120 for 100 paid
            // prints 20.00.
            value1ToValue2s.Add(string.Format("赠送金额：{0}", (preCardRechargeInfo.充值金额 - preCardRechargeInfo.付款金额).ToString("#0.00")));
            value1ToValue2s.Add(string.Format("付款金额：{0}", preCardRechargeInfo.付款金额.ToString("#0.00")));
            value1ToValue2s.Add(string.Format("充值金额：{0}", preCardRechargeInfo.充值金额.ToString("#0.00")));
            // Balance comes from the member record loaded at print time, not from the recharge
            // record.
            value1ToValue2s.Add(string.Format("余额：{0}", memberInfo.账户余额.ToString("#0.00") ));
            value1ToValue2s.Add(string.Format("付款方式：{0}", preCardRechargeInfo.支付方式));
            value1ToValue2s.Add(CreateLineWeight().Trim('\r', '\n'));
            value1ToValue2s.Add(string.Format("收银员：{0}", preCardRechargeInfo.操作员));
            // Prints the current time, separate from the recharge date above.
            value1ToValue2s.Add(string.Format("{0}", DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss")));

            foreach  (string val1ToVal2 in value1ToValue2s)
            {
                tBuild.Append(SetArgPosition(val1ToVal2, base.TicketWidth,false));
            }

            return tBuild.ToString();
        }
    }
}
