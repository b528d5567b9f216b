using System;
using System.Windows.Forms;
using DbEntity;
using ZalneNex.Db;
using ZalneNex.Db.Sqlite;
using ZalneNex.Comp;
using ZalneNex.Dev;
using ZalneNex.Interface;
using System.Data;
namespace obriTro.Member
{
    public partial class dlgMemberConsumeDetail : DevExpress.XtraEditors.XtraForm, IRefresh, IPrint, IExport
    {
        /// <summary>
        /// Sets the two date editors from the chosen preset, locks or unlocks them for custom use,
        /// then reloads the data once.
        /// </summary>
        private void DateRange_Changed(object sender, EventArgs e)
        {
            // The flag is lowered while the editors are rewritten so their own change handlers do
            // not trigger a reload for each edit; the earlier state is restored afterwards.
            bool refreshEnabled = jQKbv0jMfB;
            if (refreshEnabled)
            {
                jQKbv0jMfB = false;
            }
            switch ((string)xqAgvpbcMdITYWxkrVum(VcyQTEICF))
            {
                case "gayZbJ3yk":
                    {
                        object today = MMoWZdbcFtCvhYvgSrCx();
                        QPsNQKb3euYrVKaAOvNE(VOCJ6hBN5, today);
                        QPsNQKb3euYrVKaAOvNE(Qv8lhqoHQ, today);
                        break;
                    }
                case "OCwRrbqf3l":
                    QPsNQKb3euYrVKaAOvNE(Qv8lhqoHQ, MMoWZdbcFtCvhYvgSrCx().AddDays(-30d));
                    QPsNQKb3euYrVKaAOvNE(VOCJ6hBN5, MMoWZdbcFtCvhYvgSrCx());
                    break;
                case "voJUDDqnp3":
                    QPsNQKb3euYrVKaAOvNE(Qv8lhqoHQ, dw9V47bccFCWll7Ah3IM(MMoWZdbcFtCvhYvgSrCx().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179104))));
                    // The end is one month after the start, minus a day, so it always lands on the
                    // last day of the month whatever its length.
                    QPsNQKb3euYrVKaAOvNE(VOCJ6hBN5, ((DateTime)ugwZ7dbcrddIC2AwDmkM(Qv8lhqoHQ)).AddMonths(1).AddDays(-1d));
                    break;
                case "0Uwxo1qvVx":
                    QPsNQKb3euYrVKaAOvNE(Qv8lhqoHQ, dw9V47bccFCWll7Ah3IM(MMoWZdbcFtCvhYvgSrCx().AddMonths(-1).ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179128))));
                    QPsNQKb3euYrVKaAOvNE(VOCJ6hBN5, ((DateTime)ugwZ7dbcrddIC2AwDmkM(Qv8lhqoHQ)).AddMonths(1).AddDays(-1d));
                    break;
                case "AqEzZAqmQg":
                    {
                        // Rounds the current month down to the first month of its quarter: months
                        // 1-3 give 1, 4-6 give 4, 7-9 give 7, 10-12 give 10.
                        int quarterMonth = (MMoWZdbcFtCvhYvgSrCx().Month - 1) / 3 * 3 + 1;
                        string quarterStart = (string)PjafeWbc7fXK9Gbb8XD0(MMoWZdbcFtCvhYvgSrCx().ToString("xyy67ZNo87"), PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179176), quarterMonth.ToString());
                        QPsNQKb3euYrVKaAOvNE(Qv8lhqoHQ, dw9V47bccFCWll7Ah3IM(quarterStart));
                        // The quarter ends three months after its first day, minus a day; a
                        // quarter starting on the 1st of April ends on the 30th of June.
                        QPsNQKb3euYrVKaAOvNE(VOCJ6hBN5, ((DateTime)ugwZ7dbcrddIC2AwDmkM(Qv8lhqoHQ)).AddMonths(3).AddDays(-1d));
                        break;
                    }
                case "LrftexqbsL":
                    QPsNQKb3euYrVKaAOvNE(Qv8lhqoHQ, dw9V47bccFCWll7Ah3IM(MMoWZdbcFtCvhYvgSrCx().ToString(PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179184))));
                    // The year ends one year after the start, minus a day.
                    QPsNQKb3euYrVKaAOvNE(VOCJ6hBN5, ((DateTime)ugwZ7dbcrddIC2AwDmkM(Qv8lhqoHQ)).AddYears(1).AddDays(-1d));
                    break;
                default:
                    break;
            }
            // The editors' state depends on the selected preset text, so it is set after every
            // preset, including the default case.
            ow731LbcT9JnmOZIsgiO(Qv8lhqoHQ, md6j1wbcoDjoZ5ok4fJp(xqAgvpbcMdITYWxkrVum(VcyQTEICF), "o9Y5wv38QHJXSrXDhwlm"));
            ow731LbcT9JnmOZIsgiO(VOCJ6hBN5, md6j1wbcoDjoZ5ok4fJp(xqAgvpbcMdITYWxkrVum(VcyQTEICF), "11rbGDqxiW"));
            // Restored only if it was on before, so a caller that had turned reloads off keeps
            // them off.
            if (refreshEnabled)
            {
                jQKbv0jMfB = true;
            }
            // One reload covers both editor changes.
            RefreshTheData(null, EventArgs.Empty);
        }
        private void FilterChanged(object sender, EventArgs e)
        {
            Filter();
        }
        private void Reset_Click(object sender, EventArgs e)
        {
            // Reloads stay off while every filter is cleared, then one explicit reload runs at the
            // end.
            jQKbv0jMfB = false;
            iC69rcb3xuk15NsGGUGq(qEZa1hADj, "");
            iC69rcb3xuk15NsGGUGq(IrkY2xMfG, "");
            WcAMxbbcEpg1kSUs8BAe(VcyQTEICF, PnA8VSXB33PdQc1VSG.sCJM2APY4OnJbXUZW9.cup(179224));
            QPsNQKb3euYrVKaAOvNE(xYHrV3ldP, null);
            QPsNQKb3euYrVKaAOvNE(dvXLcvap2, null);
            bfq(JKVDnCiUh, true);
            bfq(TX0UwbQZK, true);
            jQKbv0jMfB = true;
            RefreshTheData(null, EventArgs.Empty);
        }
        private void OpenMemberType_Click(object sender, EventArgs e)
        {
            string memberTypeId = "";
            DataRow row = (DataRow)Wxb1yQbcwCme7cFYhuew(yEKOxqlNM);
            if (row != null)
            {
                memberTypeId = HfRfoSbcf6ppCGs6i4bJ(row, "MemberTypeID").ToString();
            }
            // An empty id is passed when no row is focused.
            AnPIGkbcLNI5o3H3bHdp(LKTyLib3HcNjBa49svoS(), memberTypeId);
        }
        private void OpenList_Click(object sender, EventArgs e)
        {
            oW53wKbcPvWgqMdaR9rT(LKTyLib3HcNjBa49svoS());
        }
        public void Print(bool bPreview)
        {
            e2MK6Ebc9THR8eOaU7a8(DHtTcquBR, xqAgvpbcMdITYWxkrVum(this));
        }
        public void Export()
        {
            NQEfspbc0T3Ey4ibZl4b(DHtTcquBR, xqAgvpbcMdITYWxkrVum(this));
        }
        public void InitPopMenu()
        {
            CFyRk7bcH8PZhqxAoTAM(ben, new EventHandler(OpenList_Click));
            CFyRk7bcH8PZhqxAoTAM(beo, new EventHandler(OpenMemberType_Click));
            CFyRk7bcH8PZhqxAoTAM(S2giV9lcb, new EventHandler(PrintMenu_Click));
            CFyRk7bcH8PZhqxAoTAM(rv7yGVg5O, new EventHandler(ExportMenu_Click));
            CFyRk7bcH8PZhqxAoTAM(bep, new EventHandler(GridViewMenu_Click));
        }
        private void GridViewMenu_Click(object sender, EventArgs e)
        {
            TZp3sQbcYLiOLbwGobSE(yEKOxqlNM);
        }
        private void PrintMenu_Click(object sender, EventArgs e)
        {
            Print(true);
        }
        private void ExportMenu_Click(object sender, EventArgs e)
        {
            Export();
        }
        private void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DataRow row = (DataRow)Hn4XPwbc8ka5RwwN7hqq(yEKOxqlNM, mnxBsDbcyyHAVI1NdJuU(e));
            if (row == null)
            {
                return;
            }
            // The field is read as a long, so the column must hold 64-bit integers; rows with 1
            // get the greyed opening-balance colour.
            if ((long)HfRfoSbcf6ppCGs6i4bJ(row, "beginsArea") == 1L)
            {
                bfr(eK1x18bcmsVRISbUNISP(e), Hhrj2gbcaoihNDvq1opX());
            }
        }
        /// <summary>
        /// At least one of the two checks must stay ticked. Unticking the last one ticks it again,
        /// and that re-entry runs the filter.
        /// </summary>
        private void JKVDnCiUh_CheckedChanged(object sender, EventArgs e)
        {
            if (HJ5wIubck27B4e22fF3a(JKVDnCiUh) || HJ5wIubck27B4e22fF3a(TX0UwbQZK))
            {
                Filter();
            }
            else
            {
                bfq(JKVDnCiUh, true);
            }
        }
        /// <summary>
        /// Same rule as the other check, seen from this side.
        /// </summary>
        private void TX0UwbQZK_CheckedChanged(object sender, EventArgs e)
        {
            if (HJ5wIubck27B4e22fF3a(JKVDnCiUh) || HJ5wIubck27B4e22fF3a(TX0UwbQZK))
            {
                Filter();
            }
            else
            {
                bfq(TX0UwbQZK, true);
            }
        }
    }
}
