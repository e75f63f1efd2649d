/*
 * Builds an untyped DataSet whose constructor creates a single KitchenEditedDT table with fixed
 * columns. Code that fills it must add rows using exactly these column names and types.
 */
using System;
using System.Data;

namespace WebService1.DATA
{
    /// <summary>
    /// The data source of the kitchen ticket of an order's edited lines (the RestEditedTMP rows).
    /// </summary>
    public class KitchenEdited_DataSet : DataSet
    {
        public KitchenEdited_DataSet()
        {
            // Anything that reads this DataSet by table name depends on the exact name
            // KitchenEditedDT.
            DataTable table = Tables.Add("KitchenEditedDT");
            table.Columns.Add("SpeedInvoiceId", typeof(int));
            table.Columns.Add("TitleId", typeof(int));
            table.Columns.Add("TitleName", typeof(string));
            table.Columns.Add("ProductId", typeof(int));
            table.Columns.Add("ProductName", typeof(string));
            // Few and DeskNumber are decimal and Outer_Order is bool. Values assigned to these
            // columns must convert to those types, or the DataRow assignment throws.
            table.Columns.Add("Few", typeof(decimal));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("LocationName", typeof(string));
            table.Columns.Add("FewGuest", typeof(int));
            table.Columns.Add("StartDate", typeof(DateTime));
            table.Columns.Add("StartTime", typeof(string));
            table.Columns.Add("CustomerName", typeof(string));
            table.Columns.Add("UserName", typeof(string));
            table.Columns.Add("ItemDescription", typeof(string));
            table.Columns.Add("DeskNumber", typeof(decimal));
            table.Columns.Add("PlaceId", typeof(int));
            table.Columns.Add("Outer_Order", typeof(bool));
            table.Columns.Add("KitchenId", typeof(int));
        }
    }
}
