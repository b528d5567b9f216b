/*
 * Keeps the TicketBuilderPOS2 layout but builds the ticket bottom through the base GetBottom2
 * instead of GetBottom.
 */
using log4net;

namespace obriTro.POS.Print
{
    public class TicketBuilderPOS3 : TicketBuilderPOS2
    {
        public TicketBuilderPOS3(obriTro.Data.Model.PosInfo info)
            : base(info)
        {
        }
        public TicketBuilderPOS3()
            : base()
        {
        }
        protected override string GetBottom()
        {
            return base.GetBottom2();
        }
    }
}
