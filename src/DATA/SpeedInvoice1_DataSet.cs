using System;
using System.Data;

namespace WebService1.DATA
{
    /// <summary>
    /// The data source of the short receipt: the tables of SpeedInvoice_DataSet with the receipt's own columns.
    /// </summary>
    public class SpeedInvoice1_DataSet : SpeedInvoice_DataSet
    {
        public SpeedInvoice1_DataSet()
        {
            DataTable table = Tables["SpeedInvoiceDT"];
            table.Columns.Add("Bon", typeof(int));
            table.Columns.Add("GerdShodeh", typeof(int));
            table.Columns.Add("ProductCode", typeof(string));
            table.Columns.Add("DiscountPercent", typeof(decimal));
            table.Columns.Add("DiscountValue", typeof(decimal));
            table.Columns.Add("TotalProduct", typeof(decimal));
            table.Columns.Add("RowSubTotalPrice", typeof(decimal));
            table.Columns.Add("TimeWork", typeof(string));
        }
    }
}
