/*
 * Copies a deleted invoice and its child rows into the SpeedInvoiceDeleted archive tables, using a
 * command the caller supplies. Insert writes the header first and reads back the new identity from
 * the same batch. It then stamps that id onto every item, adjustment and vaseteh row, so the
 * header insert must always run before the children. The same SqlCommand object is reused for
 * every statement, so its text and parameters are replaced at each step. Nothing the caller set on
 * it survives the call except its connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WebService1.DATA;

namespace WebService1.DA
{
    public class SpeedInvoiceDeletedDA
    {
        /// <summary>
        /// Writes the archive copy of a deleted invoice with its items, adjustments and vaseteh on the
        /// caller's command, so the caller's transaction covers it. Returns the new SpeedInvoiceDeletedId.
        /// </summary>
        public long Insert(SpeedInvoiceDeletedDATA myData, SqlCommand theCommand)
        {
            theCommand.CommandType = CommandType.Text;
            // The INSERT and the select scope_identity() run as one batch on the same command, so
            // the identity read back is the one this insert produced and not one from another
            // scope.
            theCommand.CommandText = "INSERT INTO SpeedInvoiceDeleted (SpeedInvoiceId, CustomerId, UserId, StatusId, StartDate, StartTime, FNaghd, FNesieh, Fcart, BankAccountIdForCart, DeskNumber, Outer_Order, SubTotalPrice, TotalCharge, TotalDiscount, TotalPrice, Description, TotalProduct, SaveFlag, InvoiceType, ShiftId, LocationId, FewGuest, DeletedDate, DeletedTime, DelByUser) " +
                "VALUES (@SpeedInvoiceId, @CustomerId, @UserId, @StatusId, @StartDate, @StartTime, @FNaghd, @FNesieh, @Fcart, @BankAccountIdForCart, @DeskNumber, @Outer_Order, @SubTotalPrice, @TotalCharge, @TotalDiscount, @TotalPrice, @Description, @TotalProduct, @SaveFlag, @InvoiceType, @ShiftId, @LocationId, @FewGuest, @DeletedDate, @DeletedTime, @DelByUser) " +
                "select scope_identity() as SpeedInvoiceDeletedId";
            // Clearing first means only this statement's parameters are sent, whatever the
            // caller's command held before.
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@SpeedInvoiceId", myData.SpeedInvoiceId);
            theCommand.Parameters.AddWithValue("@CustomerId", myData.CustomerId);
            theCommand.Parameters.AddWithValue("@UserId", myData.UserId);
            theCommand.Parameters.AddWithValue("@StatusId", myData.StatusId);
            theCommand.Parameters.AddWithValue("@StartDate", myData.StartDate);
            // Null strings such as StartTime, Description and DeletedTime are stored as empty
            // strings, not database nulls; the item and adjustment text columns below follow the
            // same rule.
            theCommand.Parameters.AddWithValue("@StartTime", (object)myData.StartTime ?? "");
            theCommand.Parameters.AddWithValue("@FNaghd", myData.FNaghd);
            theCommand.Parameters.AddWithValue("@FNesieh", myData.FNesieh);
            theCommand.Parameters.AddWithValue("@Fcart", myData.Fcart);
            theCommand.Parameters.AddWithValue("@BankAccountIdForCart", myData.BankAccountIdForCart);
            theCommand.Parameters.AddWithValue("@DeskNumber", myData.DeskNumber);
            theCommand.Parameters.AddWithValue("@Outer_Order", myData.Outer_Order);
            theCommand.Parameters.AddWithValue("@SubTotalPrice", myData.SubTotalPrice);
            theCommand.Parameters.AddWithValue("@TotalCharge", myData.TotalCharge);
            theCommand.Parameters.AddWithValue("@TotalDiscount", myData.TotalDiscount);
            theCommand.Parameters.AddWithValue("@TotalPrice", myData.TotalPrice);
            theCommand.Parameters.AddWithValue("@Description", (object)myData.Description ?? "");
            theCommand.Parameters.AddWithValue("@TotalProduct", myData.TotalProduct);
            theCommand.Parameters.AddWithValue("@SaveFlag", myData.SaveFlag);
            // InvoiceType is sent as its ToString() text, so the column receives a text form
            // rather than the value itself.
            theCommand.Parameters.AddWithValue("@InvoiceType", myData.InvoiceType.ToString());
            theCommand.Parameters.AddWithValue("@ShiftId", myData.ShiftId);
            theCommand.Parameters.AddWithValue("@LocationId", myData.LocationId);
            theCommand.Parameters.AddWithValue("@FewGuest", myData.FewGuest);
            theCommand.Parameters.AddWithValue("@DeletedDate", myData.DeletedDate);
            theCommand.Parameters.AddWithValue("@DeletedTime", (object)myData.DeletedTime ?? "");
            theCommand.Parameters.AddWithValue("@DelByUser", myData.DelByUser);
            // ExecuteScalar returns the scope_identity() value from the batch's second statement.
            // SQL Server returns that value as a decimal, so it is converted to long here.
            long deletedId = Convert.ToInt64(theCommand.ExecuteScalar());

            // Each item becomes one row keyed by the new deletedId. An empty item list writes no
            // item rows, and the header row still stands.
            foreach (SpeedInvoiceDeletedItemDATA item in myData.theSpeedInvoiceItem)
            {
                theCommand.CommandText = "INSERT INTO SpeedInvoiceDeletedItem (SpeedInvoiceDeletedId, AnbarId, ProductId, ProductCode, BaseUOMId, UOMId, FewInUOM, Few, Price, Description, TotalPrice, PurchasePrice, AvePurchasePrice, IsSaleWithDiscount, SubTotalPrice, DiscountPercent, DiscountValue, FirstTime, EndTime) " +
                    "VALUES (@SpeedInvoiceDeletedId, @AnbarId, @ProductId, @ProductCode, @BaseUOMId, @UOMId, @FewInUOM, @Few, @Price, @Description, @TotalPrice, @PurchasePrice, @AvePurchasePrice, @IsSaleWithDiscount, @SubTotalPrice, @DiscountPercent, @DiscountValue, @FirstTime, @EndTime)";
                // Cleared on every pass because the item, adjustment and vaseteh statements reuse
                // names such as @Description, @Price and @TotalPrice, and each statement must
                // carry only its own values.
                theCommand.Parameters.Clear();
                theCommand.Parameters.AddWithValue("@SpeedInvoiceDeletedId", deletedId);
                theCommand.Parameters.AddWithValue("@AnbarId", item.AnbarId);
                theCommand.Parameters.AddWithValue("@ProductId", item.ProductId);
                theCommand.Parameters.AddWithValue("@ProductCode", (object)item.ProductCode ?? "");
                theCommand.Parameters.AddWithValue("@BaseUOMId", item.BaseUOMId);
                theCommand.Parameters.AddWithValue("@UOMId", item.UOMId);
                theCommand.Parameters.AddWithValue("@FewInUOM", item.FewInUOM);
                theCommand.Parameters.AddWithValue("@Few", item.Few);
                theCommand.Parameters.AddWithValue("@Price", item.Price);
                theCommand.Parameters.AddWithValue("@Description", (object)item.Description ?? "");
                theCommand.Parameters.AddWithValue("@TotalPrice", item.TotalPrice);
                theCommand.Parameters.AddWithValue("@PurchasePrice", item.PurchasePrice);
                theCommand.Parameters.AddWithValue("@AvePurchasePrice", item.AvePurchasePrice);
                theCommand.Parameters.AddWithValue("@IsSaleWithDiscount", item.IsSaleWithDiscount);
                theCommand.Parameters.AddWithValue("@SubTotalPrice", item.SubTotalPrice);
                theCommand.Parameters.AddWithValue("@DiscountPercent", item.DiscountPercent);
                theCommand.Parameters.AddWithValue("@DiscountValue", item.DiscountValue);
                theCommand.Parameters.AddWithValue("@FirstTime", (object)item.FirstTime ?? "");
                theCommand.Parameters.AddWithValue("@EndTime", (object)item.EndTime ?? "");
                theCommand.ExecuteNonQuery();
            }

            // Adjustments are written one row each, after all items, with the same deletedId.
            foreach (SpeedInvoiceDeletedAdjustmentDATA adjustment in myData.TheSpeedInvoiceAdjustment)
            {
                theCommand.CommandText = "INSERT INTO SpeedInvoiceDeletedAdjustment (SpeedInvoiceDeletedId, AdjustmentId, Ispercent, BaseValue, Amount, CommentLine) " +
                    "VALUES (@SpeedInvoiceDeletedId, @AdjustmentId, @Ispercent, @BaseValue, @Amount, @CommentLine)";
                theCommand.Parameters.Clear();
                theCommand.Parameters.AddWithValue("@SpeedInvoiceDeletedId", deletedId);
                theCommand.Parameters.AddWithValue("@AdjustmentId", adjustment.AdjustmentId);
                theCommand.Parameters.AddWithValue("@Ispercent", adjustment.Ispercent);
                theCommand.Parameters.AddWithValue("@BaseValue", adjustment.BaseValue);
                theCommand.Parameters.AddWithValue("@Amount", adjustment.Amount);
                theCommand.Parameters.AddWithValue("@CommentLine", (object)adjustment.CommentLine ?? "");
                theCommand.ExecuteNonQuery();
            }

            // At most one vaseteh row is written, and only when VasetehId is positive; an id of 0
            // or less writes nothing.
            if (myData.TheSpeedInvoiceVaseteh.VasetehId > 0)
            {
                theCommand.CommandText = "INSERT INTO SpeedInvoiceDeletedVaseteh (SpeedInvoiceDeletedId, VasetehId, Darsad_Porsant, Price, Value_Porsant) " +
                    "VALUES (@SpeedInvoiceDeletedId, @VasetehId, @Darsad_Porsant, @Price, @Value_Porsant)";
                theCommand.Parameters.Clear();
                theCommand.Parameters.AddWithValue("@SpeedInvoiceDeletedId", deletedId);
                theCommand.Parameters.AddWithValue("@VasetehId", myData.TheSpeedInvoiceVaseteh.VasetehId);
                theCommand.Parameters.AddWithValue("@Darsad_Porsant", myData.TheSpeedInvoiceVaseteh.Darsad_Porsant);
                theCommand.Parameters.AddWithValue("@Price", myData.TheSpeedInvoiceVaseteh.Price);
                theCommand.Parameters.AddWithValue("@Value_Porsant", myData.TheSpeedInvoiceVaseteh.Value_Porsant);
                theCommand.ExecuteNonQuery();
            }
            // Returns the header's identity even when no child rows were written.
            return deletedId;
        }
    }
}
