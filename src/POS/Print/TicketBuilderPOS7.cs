/*
 * Builds the same ticket as TicketBuilderPOS6, except that the footer comes from the base
 * GetBottom2 instead of GetBottom.
 */
using obriTro.Data.Model;
using obriTro.Data;

namespace obriTro.POS.Print
{
    public class TicketBuilderPOS7 : TicketBuilderPOS6
    {
        public TicketBuilderPOS7(PosInfo info)
            : base(info)
        {
        }

        public TicketBuilderPOS7()
            : base()
        {
        }

        protected override string GetBottom()
        {
            return base.GetBottom2();
        }
    }
}
