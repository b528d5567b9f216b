/*
 * Builds a ticket that keeps the base builder's layout but takes its footer from GetBottom2 rather
 * than the default bottom section.
 */
using obriTro.Data.Model;

namespace obriTro.POS.Print
{
    public class TicketBuilderPOS1 : TicketBuilderPOS
    {
        public TicketBuilderPOS1(PosInfo info) :base(info)
        {
            InitializeRuntime();
        }
        public TicketBuilderPOS1()
        {
            InitializeRuntime();
        }

        protected override string GetBottom()
        {
            return GetBottom2();
        }

        internal static void InitializeRuntime()
		{
			b.s.DycTmKFzxfyX4();
		}
	}
}
