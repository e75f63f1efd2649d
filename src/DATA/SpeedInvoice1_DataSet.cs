using System;
using System.Data;

namespace WebService1.DATA
{
    /// <summary>
    /// The data source of the invoice reports: the invoice rows, its charges and the logo.
    /// </summary>
    public class SpeedInvoice1_DataSet : DataSet
    {
        public SpeedInvoice1_DataSet()
        {
            DataTable table = Tables.Add("SpeedInvoiceDT");
            table.Columns.Add("SpeedInvoiceId", typeof(int));
            table.Columns.Add("StartDate", typeof(DateTime));
            table.Columns.Add("StartTime", typeof(string));
            table.Columns.Add("CustomerCode", typeof(string));
            table.Columns.Add("CustomerName", typeof(string));
            table.Columns.Add("Address", typeof(string));
            table.Columns.Add("UserName", typeof(string));
            table.Columns.Add("PeikName", typeof(string));
            table.Columns.Add("ProductName", typeof(string));
            table.Columns.Add("Few", typeof(decimal));
            table.Columns.Add("UOMName", typeof(string));
            table.Columns.Add("Price", typeof(decimal));
            table.Columns.Add("TotalPrice", typeof(decimal));
            table.Columns.Add("FNaghd", typeof(decimal));
            table.Columns.Add("FNesieh", typeof(decimal));
            table.Columns.Add("FCart", typeof(decimal));
            table.Columns.Add("SubTotalPrice", typeof(decimal));
            table.Columns.Add("TotalDiscount", typeof(decimal));
            table.Columns.Add("TotalCharge", typeof(decimal));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("DeskNumber", typeof(decimal));
            table.Columns.Add("Outer_Order", typeof(bool));
            table.Columns.Add("PlaceId", typeof(int));
            table.Columns.Add("KitchenId", typeof(int));
            table.Columns.Add("ItemDescription", typeof(string));
            table.Columns.Add("InvoiceType", typeof(string));
            table.Columns.Add("LocationName", typeof(string));
            table.Columns.Add("FewGuest", typeof(string));
            table.Columns.Add("OfficeTel", typeof(string));
            table.Columns.Add("OfficeMobile", typeof(string));
            table.Columns.Add("Bon", typeof(int));
            table.Columns.Add("GerdShodeh", typeof(int));
            table.Columns.Add("ProductCode", typeof(string));
            table.Columns.Add("DiscountPercent", typeof(decimal));
            table.Columns.Add("DiscountValue", typeof(decimal));
            table.Columns.Add("TotalProduct", typeof(decimal));
            table.Columns.Add("RowSubTotalPrice", typeof(decimal));
            table.Columns.Add("TimeWork", typeof(string));
            table = Tables.Add("SpeedAdjustmentDT");
            table.Columns.Add("SpeedInvoiceId", typeof(int));
            table.Columns.Add("Service", typeof(decimal));
            table.Columns.Add("Afzoodeh", typeof(decimal));
            table.Columns.Add("Discount", typeof(decimal));
            table = Tables.Add("SpeedInvoiceArmDT");
            table.Columns.Add("Arm", typeof(byte[]));
        }
    }
}
