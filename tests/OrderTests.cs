/*
 * Drives the order web methods end to end and checks what they store and return. Restaurant orders
 * are inserted, given items and charges, read back through several getters, then re-saved, moved
 * or cancelled. Shop invoices are inserted, updated and checked against the open-order lists. Each
 * test gets an id from an insert call and then passes it to every later call. Some tests change
 * settings or rows with raw SQL and restore them in a finally block, so later tests see the seeded
 * values again.
 */
using System.Globalization;
using Xunit;

// J15 to J19: restaurant orders and shop invoices, reopened, moved and cancelled.
public class OrderTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so Seed runs before each one, and the catalogue
    /// ids and names asserted below rely on it.
    /// </summary>
    public OrderTests() => Service.Seed();

    /// <summary>
    /// The service answers decimals as text such as "10300.00"; the invariant culture keeps the dot
    /// from being read as a group separator on machines with other regional settings.
    /// </summary>
    static decimal Number(string text) => decimal.Parse(text, CultureInfo.InvariantCulture);

    [Fact]
    public void RestaurantOrderIsStoredAndReadBack()
    {
        // The totals fit together: 31998 subtotal + 3000 charge - 1000 discount = 33998. The
        // getters below expect this same 33998 back as the stored total.
        int id = int.Parse(Service.Call("InsertInvoiceRest", ("CustomerId", 1), ("UserId", 1), ("StatusId", 2), ("LocationId", 2), ("DeskNumber", 12),
            ("Outer_Order", false), ("SubTotalPrice", "31998"), ("TotalCharge", "3000"), ("TotalDiscount", "1000"), ("TotalPrice", "33998"),
            ("Description", "window"), ("TotalProduct", 4), ("FewGuest", 3)).Value);
        // The insert answers the new order's id as text, and a positive id means the row was
        // stored.
        Assert.True(id > 0);
        // No price is sent here; the getter later reports 2 x 15000 = 30000.00 for this line,
        // taken from the catalogue.
        Service.Call("InsertInvoiceItem", ("SpeedInvoiceId", id), ("AnbarId", 1), ("ProductId", 10), ("Few", 2), ("Description", "no onion"), ("KitchenId", 1), ("OtherKitchen", 0));
        // This form takes price and discount from the caller: 2 x 999 = 1998, less 5% (99.9),
        // gives 1898.1.
        Service.Call("InsertInvoiceItemEVROBEX", ("SpeedInvoiceId", id), ("AnbarId", 1), ("ProductId", 11), ("Few", "2"), ("Price", "999"), ("Description", ""),
            ("KitchenId", 2), ("OtherKitchen", 0), ("Maliat", "0"), ("Avarez", "0"), ("DiscountPercent", "5"), ("DiscountValue", "99.9"), ("SubTotalPrice", "1998"), ("TotalPrice", "1898.1"));
        // The adjustment is sent with a percent base of 10 and a ready amount of 3000; the getters
        // only echo the amount back.
        Service.Call("InsertInvoiceAdjustment", ("SpeedInvoiceId", id), ("AdjustmentId", 6), ("IsPercent", true), ("BaseValue", 10), ("Amount", 3000), ("CommentLine", "service"));

        var header = Service.Call("GetSpeedInvoiceByIdEVROBEX", ("SpeedInvoiceId", id));
        // With the seeded pay-type setting the whole total lands in the FNaghd column, which
        // PayTypeSettingChoosesCashCreditOrCard varies.
        Assert.Equal("33998.00", header.Value("FNaghd"));
        Assert.Equal("3000.00", header.Value("TotalCharge"));
        // InvoiceType comes back as a number that is the character code of the order type;
        // restaurant orders give 'D' and shop invoices 'S' (see
        // ShopInvoiceIsStoredUpdatedAndReopened).
        Assert.Equal("D", ((char)int.Parse(header.Value("InvoiceType"))).ToString());
        var summary = Service.Call("GetSpeedInvoiceById", ("SpeedInvoiceId", id));
        // The summary getter joins the location, so LocationId 2 comes back as its name.
        Assert.Equal("Terrace", summary.Value("LocationName"));
        Assert.Equal("1000.00", summary.Value("TotalDiscount"));

        // Item prices come from the catalogue for InsertInvoiceItem and from the client for the EVROBEX form.
        var items = Service.Call("GetSpeedInvoiceItemById", ("SpeedInvoiceId", id)).Items();
        // Items come back in insert order, so the catalogue-priced line is first.
        Assert.Equal(new[] { "30000.00", "1898.10" }, items.Select(i => i.Value("TotalPrice")));
        // The plain item getter nests product fields in a TheProduct element, while the EVROBEX
        // getter below returns them flat on each item.
        Assert.Equal("Kebab plate", items[0].Element(Service.Ns + "TheProduct").Value("ProductName"));
        var joined = Service.Call("GetSpeedInvoiceItemByIdEVROBEX", ("SpeedInvoiceId", id)).Items();
        Assert.Equal(new[] { "Kebab plate", "Garden salad" }, joined.Select(i => i.Value("ProductName")));
        Assert.Equal("3000.00", Service.Call("GetSpeedInvoiceAdjustmentBySpeedInvoiceId", ("SpeedInvoiceId", id)).Items().Single().Value("Amount"));
        // No Vaseteh rows were added, so that list is empty rather than missing.
        Assert.Empty(Service.Call("GetSpeedInvoiceVasetehBySpeedInvoiceId", ("SpeedInvoiceId", id)).Items());
        // StatusId 2 from the insert is read back unchanged.
        Assert.Equal("2", Service.Call("GetStatusId", ("SpeedInvoiceId", id)).Value);
        Assert.Equal("false", Service.Call("GetStatuOfEditting", ("SpeedInvoiceId", id)).Value);
        // The open-order list for user 1 holds this order with its desk number.
        Assert.Contains(Service.Call("FindSpeedInvoiceForUserId", ("UserId", 1)).Items(), o => o.Value("SpeedInvoiceId") == id.ToString() && o.Value("DeskNumber") == "12");

        // Re-saving replaces the header, the items and the charges.
        Service.Call("UpdateRestInvoice", ("SpeedInvoiceId", id), ("CustomerId", 2), ("UserId", 1), ("StatusId", 2), ("LocationId", 2), ("DeskNumber", 12),
            ("Outer_Order", true), ("SubTotalPrice", "15000"), ("TotalCharge", "0"), ("TotalDiscount", "0"), ("TotalPrice", "15000"),
            ("Description", "takeaway"), ("TotalProduct", "1"), ("FewGuest", 1));
        // Items and charges are not replaced by the header update; they must be deleted and
        // inserted again, as done here.
        Service.Call("DeleteInvoiceItem", ("SpeedInvoiceId", id));
        Service.Call("DeleteInvoiceAdjustment", ("SpeedInvoiceId", id));
        Service.Call("InsertInvoiceItem", ("SpeedInvoiceId", id), ("AnbarId", 1), ("ProductId", 10), ("Few", 1), ("Description", ""), ("KitchenId", 1), ("OtherKitchen", 0));
        header = Service.Call("GetSpeedInvoiceByIdEVROBEX", ("SpeedInvoiceId", id));
        // The header update reaches customer, takeaway flag and total alike.
        Assert.Equal(("2", "true", "15000.00"), (header.Value("CustomerId"), header.Value("Outer_Order"), header.Value("FNaghd")));
        // Only the one re-inserted line remains, so the delete removed both earlier lines.
        Assert.Single(Service.Call("GetSpeedInvoiceItemById", ("SpeedInvoiceId", id)).Items());
        Assert.Empty(Service.Call("GetSpeedInvoiceAdjustmentBySpeedInvoiceId", ("SpeedInvoiceId", id)).Items());
    }

    /// <summary>
    /// The AfterForoshOk setting picks which pay column gets the total: 1 gives FNaghd, 2 FNesieh
    /// and 4 Fcart.
    /// </summary>
    [Fact]
    public void PayTypeSettingChoosesCashCreditOrCard()
    {
        // The finally block puts the setting back to 1, the value the other tests expect.
        try
        {
            foreach (var (payType, column) in new[] { (1, "FNaghd"), (2, "FNesieh"), (4, "Fcart") })
            {
                Service.Sql($"UPDATE Setup1 SET IntegerValue = {payType} WHERE Name = 'AfterForoshOk'");
                // 10000 + 500 - 200 = 10300 is the total expected in the chosen column; 30 +
                // payType gives each round its own desk.
                var args = new (string, object)[] { ("CustomerId", 1), ("UserId", 2), ("StatusId", 2), ("LocationId", 1), ("DeskNumber", 30 + payType),
                    ("Outer_Order", false), ("SubTotalPrice", "10000"), ("TotalCharge", "500"), ("TotalDiscount", "200"), ("TotalPrice", "10300"),
                    ("Description", ""), ("TotalProduct", 1), ("FewGuest", 1) };
                int id = int.Parse(Service.Call("InsertInvoiceRest", args).Value);
                var header = Service.Call("GetSpeedInvoiceByIdEVROBEX", ("SpeedInvoiceId", id));
                // Exactly one column holds 10300 and the other two hold 0.
                foreach (string pay in new[] { "FNaghd", "FNesieh", "Fcart" })
                    Assert.Equal(pay == column ? 10300m : 0m, Number(header.Value(pay)));
                // Re-saving keeps the amount in the same column.
                Service.Call("UpdateRestInvoice", new (string, object)[] { ("SpeedInvoiceId", id) }.Concat(args).ToArray());
                // Re-saving with the same arguments, prefixed by the id, must not move the amount
                // to another column.
                Assert.Equal(10300m, Number(Service.Call("GetSpeedInvoiceByIdEVROBEX", ("SpeedInvoiceId", id)).Value(column)));
            }
        }
        finally { Service.Sql("UPDATE Setup1 SET IntegerValue = 1 WHERE Name = 'AfterForoshOk'"); }
    }

    [Fact]
    public void DeskIsTakenOnlyByAnOpenTableOrder()
    {
        // Order's second argument is the desk number; each tuple gives product, a second value,
        // then quantity.
        int id = Service.Order(2, 21, (10, 1, 1));
        // A taken desk answers the id of the order on it.
        Assert.Equal(id.ToString(), Service.Call("GetRepeatedDeskNumber", ("LocationId", 1), ("DeskNumber", 21)).Value);
        // The same desk number at another location counts as free and answers "0".
        Assert.Equal("0", Service.Call("GetRepeatedDeskNumber", ("LocationId", 2), ("DeskNumber", 21)).Value);
        Assert.Equal("0", Service.Call("GetRepeatedDeskNumber", ("LocationId", 1), ("DeskNumber", 22)).Value);
    }

    [Fact]
    public void OrderWithoutUserIsNotStored()
    {
        string before = Service.Sql("SELECT COUNT(*) FROM SpeedInvoice")[0][0];
        // With UserId 0 the insert answers "0" instead of an id.
        Assert.Equal("0", Service.Call("InsertInvoiceRest", ("CustomerId", 1), ("UserId", 0), ("StatusId", 2), ("LocationId", 1), ("DeskNumber", 1),
            ("Outer_Order", false), ("SubTotalPrice", "1"), ("TotalCharge", "0"), ("TotalDiscount", "0"), ("TotalPrice", "1"),
            ("Description", ""), ("TotalProduct", 1), ("FewGuest", 1)).Value);
        // Comparing counts taken before and after shows that no row was written.
        Assert.Equal(before, Service.Sql("SELECT COUNT(*) FROM SpeedInvoice")[0][0]);
    }

    [Fact]
    public void ShopInvoiceIsStoredUpdatedAndReopened()
    {
        // 20000 + 1000 - 500 = 20500, the total expected back in FNaghd.
        var totals = new (string, object)[] { ("SubTotalPrice", "20000"), ("TotalCharge", "1000"), ("TotalDiscount", "500"), ("TotalPrice", "20500"), ("Description", "shop"), ("TotalProduct", "2") };
        // The shop insert takes no location or desk, so only customer, user and status are put
        // before the shared totals.
        int id = int.Parse(Service.Call("InsertInvoiceMarket", new (string, object)[] { ("CustomerId", 1), ("UserId", 2), ("StatusId", 2) }.Concat(totals).ToArray()).Value);
        Service.Call("InsertInvoiceItem", ("SpeedInvoiceId", id), ("AnbarId", 1), ("ProductId", 12), ("Few", 2), ("Description", ""), ("KitchenId", 3), ("OtherKitchen", 0));
        var header = Service.Call("GetSpeedInvoiceByIdEVROBEX", ("SpeedInvoiceId", id));
        // The shop invoice is of type 'S' and its total goes to the same column as a restaurant
        // order's.
        Assert.Equal(("S", "20500.00"), (((char)int.Parse(header.Value("InvoiceType"))).ToString(), header.Value("FNaghd")));
        // The shop's open list for user 2 holds the invoice and joins in the customer's name.
        var open = Service.Call("FindMarketSpeedInvoiceForUserId", ("UserId", 2)).Items().Single(o => o.Value("SpeedInvoiceId") == id.ToString());
        Assert.Equal("Ali Rezaei", open.Value("CustomerName"));
        Service.Call("UpdateMarketInvoice", ("SpeedInvoiceId", id), ("CustomerId", 2), ("UserId", 2), ("StatusId", 2), ("SubTotalPrice", "30000"), ("TotalCharge", "0"),
            ("TotalDiscount", "0"), ("TotalPrice", "30000"), ("Description", "shop"), ("TotalProduct", "3"));
        header = Service.Call("GetSpeedInvoiceByIdEVROBEX", ("SpeedInvoiceId", id));
        // LocationId reads "0" because the shop path never sets a location.
        Assert.Equal(("2", "30000.00", "0"), (header.Value("CustomerId"), header.Value("FNaghd"), header.Value("LocationId")));
        // Shop invoices never appear in the restaurant open-order list, even for the same user.
        Assert.DoesNotContain(Service.Call("FindSpeedInvoiceForUserId", ("UserId", 2)).Items(), o => o.Value("SpeedInvoiceId") == id.ToString());
    }

    [Fact]
    public void MovedOrderPrintsOneNoticePerKitchenPrinter()
    {
        // Three lines over two kitchens (two of product 10 and one of product 11) should give two
        // notices, not three.
        int id = Service.Order(1, 8, (10, 1, 1), (11, 2, 1), (10, 1, 2));
        // Clearing the spool first leaves only the jobs from the move in Printed.
        Service.ClearSpool();
        // An empty answer means the move reported no fault.
        Assert.Equal("", Service.Call("ChangeLocationOfSpeedInvoice", ("SpeedInvoiceId", id), ("LocationId", 2), ("DeskNumber", 9)).Value);
        var header = Service.Call("GetSpeedInvoiceByIdEVROBEX", ("SpeedInvoiceId", id));
        Assert.Equal(("2", "9"), (header.Value("LocationId"), header.Value("DeskNumber")));
        var notices = Service.Printed();
        // Notices are sorted by printer before comparing, so print order does not matter.
        Assert.Equal(new[] { "ColdPrinter", "GrillPrinter" }, notices.Select(n => n.Printer()).OrderBy(p => p));
        // Each notice carries both the old and the new place and desk as report parameters.
        Assert.All(notices, n => Assert.Contains("Parameter OldPlaceName = Hall\nParameter OldDeskNumber = 8\nParameter NewPlaceName = Terrace\nParameter NewDeskNumber = 9", n));
    }

    [Fact]
    public void CancelledOrderIsArchivedAndGone()
    {
        // Two lines, products 10 and 12, with quantities 2 and 1; the archive must hold both.
        int id = Service.Order(1, 14, (10, 1, 2), (12, 3, 1));
        Service.Call("InsertInvoiceAdjustment", ("SpeedInvoiceId", id), ("AdjustmentId", 1), ("IsPercent", false), ("BaseValue", 0), ("Amount", 700), ("CommentLine", "friend"));
        // These columns and the Vaseteh row cannot be set through the insert calls, so SQL writes
        // them, which lets the archive be checked for copying them too.
        Service.Sql($"UPDATE SpeedInvoice SET FNesieh = 35000, TotalCharge = 100, ShiftId = 3, BankAccountIdForCart = 2 WHERE SpeedInvoiceId = {id}; " +
            $"INSERT INTO SpeedInvoiceVaseteh (SpeedInvoiceId, SanadId, VasetehId, Darsad_Porsant, Price, Value_Porsant) VALUES ({id}, 0, 2, 5, 20000, 1000)");
        // Delete answers an empty text when it succeeds.
        Assert.Equal("", Service.Call("DeleteSpeedInvoice", ("SpeedInvoiceId", id)).Value);
        // The order, its items and its adjustments are all removed from the live tables.
        Assert.Empty(Service.Sql($"SELECT * FROM SpeedInvoice WHERE SpeedInvoiceId = {id}"));
        Assert.Empty(Service.Sql($"SELECT * FROM SpeedInvoiceItem WHERE SpeedInvoiceId = {id}"));
        Assert.Empty(Service.Sql($"SELECT * FROM SpeedInvoiceAdjustment WHERE SpeedInvoiceId = {id}"));
        // The archive row gets its own SpeedInvoiceDeletedId, read first here so the archived
        // items, adjustments and Vaseteh rows can be looked up by it.
        var archive = Service.Sql($"SELECT SpeedInvoiceDeletedId, DeskNumber, FNesieh, TotalCharge, InvoiceType, ShiftId, BankAccountIdForCart FROM SpeedInvoiceDeleted WHERE SpeedInvoiceId = {id}").Single();
        // Skip(1) drops the archive id; InvoiceType is stored in the archive as the letter 'D' and
        // not as a number.
        Assert.Equal(new[] { "14", "35000", "100", "D", "3", "2" }, archive.Skip(1));
        // Each archived item row is joined as "ProductId|Few", ordered by product.
        Assert.Equal(new[] { "10|2", "12|1" }, Service.Sql($"SELECT ProductId, Few FROM SpeedInvoiceDeletedItem WHERE SpeedInvoiceDeletedId = {archive[0]} ORDER BY ProductId").Select(r => string.Join("|", r)));
        Assert.Equal("700", Service.Sql($"SELECT Amount FROM SpeedInvoiceDeletedAdjustment WHERE SpeedInvoiceDeletedId = {archive[0]}").Single()[0]);
        // The Vaseteh row keeps its VasetehId 2 and its 1000 commission.
        Assert.Equal(new[] { "2", "1000" }, Service.Sql($"SELECT VasetehId, Value_Porsant FROM SpeedInvoiceDeletedVaseteh WHERE SpeedInvoiceDeletedId = {archive[0]}").Single());
    }
}
