// Stand-in for DevExpress (DevExpress.Data, .Data.Filtering): summary kinds and the custom-summary event args used by the grid stand-in.
using System;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public class CustomSummaryEventArgs : EventArgs
    {
        internal CustomSummaryEventArgs(object item, object totalValue) { Item = item; TotalValue = totalValue; }
        public object Item { get; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
    }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}

namespace DevExpress.Data.Filtering
{
    /// <summary>Present so that the namespace resolves.</summary>
    public class CriteriaOperator { }
}
