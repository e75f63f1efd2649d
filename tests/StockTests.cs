/*
 * Covers stocktaking sent from handheld clients, wholesale orders and the ledger review lists.
 * Headers are inserted first and their ids passed to the item inserts, and the stored rows are
 * then read back with raw SQL. The ledger test writes its own documents, details, index rows and
 * invoices before it calls the three review lists.
 */
using Xunit;

// J26 stocktaking, J27 wholesale orders, J28 ledger review.
public class StockTests
{
    /// <summary>
    /// Seed runs before every test, because xUnit makes a new instance for each one.
    /// </summary>
    public StockTests() => Service.Seed();

    [Fact]
    public void StocktakingHeaderAndCountedLinesAreStored()
    {
        // The criteria is a raw SQL filter on the product name; only one product matches here.
        var found = Service.Call("GetmyProductListByPartioalNameForAnbargardani", ("Criteria", "WHERE dbo.Product.ProductName LIKE '%tea%'")).Items();
        Assert.Equal(("12", "Main store"), (Assert.Single(found).Value("ProductId"), found[0].Value("AnbarName")));
        int first = int.Parse(Service.Call("InsertAnbargardaniFromAndroid", ("AnbargardaniNumber", 5), ("AnbargadaniShamsiDate", "1405/09/20"), ("AnbargardaniTime", "10:00"),
            ("UserId", 1), ("Shenaseh", 3), ("FewRadif", 2)).Value);
        int second = int.Parse(Service.Call("InsertAnbargardaniFromAndroid", ("AnbargardaniNumber", 6), ("AnbargadaniShamsiDate", "1405/01/01"), ("AnbargardaniTime", "11:00"),
            ("UserId", 1), ("Shenaseh", 3), ("FewRadif", 1)).Value);
        // Ids grow with each insert, so the second header has the larger id.
        Assert.True(first > 0 && second > first);
        // Counts may be fractional; 12.5 is stored and read back as 12.5.
        Service.Call("InsertAnbargardaniItemFromAndroid", ("AnbargardaniFromAndroidId", first), ("ProductId", 10), ("ProductCode", "K10"), ("ProductFanniCode", "F-K10"), ("ProductName", "Kebab plate"), ("Shomaresh", 12.5m));
        Service.Call("InsertAnbargardaniItemFromAndroid", ("AnbargardaniFromAndroidId", first), ("ProductId", 12), ("ProductCode", "T12"), ("ProductFanniCode", "F-T12"), ("ProductName", "Black tea"), ("Shomaresh", 40m));
        // The Shamsi dates are stored in the Gregorian calendar.
        Assert.Equal(new[] { "2026-12-11 00:00:00.000", "2026-03-21 00:00:00.000" },
            Service.Sql($"SELECT AnbargadaniDate FROM AnbargardaniFromAndroid WHERE AnbargardaniFromAndroidId IN ({first}, {second}) ORDER BY AnbargardaniFromAndroidId").Select(r => r[0]));
        // Each item row is joined as "ProductId|Shomaresh" and ordered by product.
        Assert.Equal(new[] { "10|12.5", "12|40" },
            Service.Sql($"SELECT ProductId, Shomaresh FROM AnbargardaniItemFromAndroid WHERE AnbargardaniFromAndroidId = {first} ORDER BY ProductId").Select(r => string.Join("|", r)));
    }

    [Fact]
    public void WholesaleOrderLinesArePricedFromTheStore()
    {
        int id = int.Parse(Service.Call("InsertProductOrder", ("OrderNumber", 9), ("OrderShamsiDate", "1405/09/23"), ("OrderTime", "11:00"), ("CustomerId", 2), ("UserId", 1), ("OrderType", "W")).Value);
        Assert.True(id > 0);
        // No price is passed; price and discount are filled from the store's catalogue.
        Service.Call("InsertProductOrderItem", ("ProductOrderId", id), ("AnbarId", 1), ("ProductId", 10), ("ProductCode", "K10"), ("ProductFanniCode", "F-K10"), ("Few", "4"), ("FewBox", 1));
        Service.Call("InsertProductOrderItem", ("ProductOrderId", id), ("AnbarId", 1), ("ProductId", 11), ("ProductCode", "S11"), ("ProductFanniCode", "F-S11"), ("Few", "2"), ("FewBox", 0));
        // The header keeps the customer and the order type letter.
        Assert.Equal(new[] { "2", "W" }, Service.Sql($"SELECT CustomerId, OrderType FROM ProductOrder WHERE ProductOrderId = {id}").Single());
        // Price, percent discount and total from the catalogue: 4 x 15000 less 10%, 2 x 999 less 5%.
        Assert.Equal(new[] { "10|4|15000|60000|6000|54000", "11|2|999|1998|99.9|1898.1" },
            Service.Sql($"SELECT ProductId, Few, Price, SubTotalPrice, DiscountValue, TotalPrice FROM ProductOrderItem WHERE ProductOrderId = {id} ORDER BY ProductId").Select(r => string.Join("|", r)));
    }

    [Fact]
    public void LedgerDocumentsShowBothSidesAndTheirInvoices()
    {
        // Three documents: two with status 1 and one with status 2, which the list must leave out.
        // Document 1 has 50000 on the Bed side, document 2 has 20000 on the Bes side, and document
        // 2's number has a second part of 2.
        Service.Sql(@"INSERT INTO Sanad VALUES (1, '2026-12-01 00:00:00', 100, 0, 1);
            INSERT INTO Sanad VALUES (2, '2026-12-02 00:00:00', 101, 2, 1);
            INSERT INTO Sanad VALUES (3, '2026-12-03 00:00:00', 102, 0, 2);
            INSERT INTO SanadDetail VALUES (1, 'sale', '1', '2', '3', 50000, 0);
            INSERT INTO SanadDetail VALUES (2, 'refund', '1', '2', '3', 0, 20000);
            INSERT INTO SanadDetail VALUES (3, 'draft', '1', '2', '3', 10, 0);
            INSERT INTO SanadIndex VALUES (1, 5, 0);
            INSERT INTO SanadIndex VALUES (2, 6, 7);
            INSERT INTO Invoice VALUES (5, 500);
            INSERT INTO Invoice VALUES (6, 501);
            INSERT INTO InvoiceItem VALUES (5, 1, 10, 'K10', 2, 1, 15000, 30000);
            INSERT INTO InvoiceItem VALUES (6, 1, 11, 'S11', 1, 1, 999, 999)");
        // An empty criteria lists every status-1 line.
        var lines = Service.Call("FindMororeHesabHaRizList", ("Criteria", "")).Items();
        // Only documents of status 1; the number has its second part only when there is one.
        Assert.Equal(new[] { "100", "101/2" }, lines.Select(l => l.Value("SanadNumber")));
        Assert.Equal(new[] { "50000.00", "0.00" }, lines.Select(l => l.Value("Bed")));
        Assert.Equal(new[] { "0.00", "20000.00" }, lines.Select(l => l.Value("Bes")));
        // The balance of one line and its side come from the SQL; over several lines they run on.
        var refund = Assert.Single(Service.Call("FindMororeHesabHaRizList", ("Criteria", "AND (dbo.Sanad.SanadId = 2)")).Items());
        // A single line's balance is its own amount, together with the side label its column
        // holds.
        Assert.Equal(("20000", "بس"), (refund.Value("Mandeh"), refund.Value("Tashkhis")));
        // Running on: 50000 on the Bed side, less 20000 on the Bes side, leaves 30000 still on the
        // Bed side.
        Assert.Equal(new[] { "50000", "30000.00" }, lines.Select(l => l.Value("Mandeh")));
        Assert.Equal(new[] { "بد", "بد" }, lines.Select(l => l.Value("Tashkhis")));
        var index = Service.Call("FindMororeHesabHaRizSanadIndexList", ("Criteria", "AND (dbo.Sanad.SanadId = 2)")).Items();
        // The index row links document 2 to invoice 6 and check 7.
        Assert.Equal(("6", "7"), (Assert.Single(index).Value("InvoiceId"), index[0].Value("CheckId")));
        var items = Service.Call("FindMororeHesabHaRizInvoiceItemsList", ("Criteria", "")).Items();
        Assert.Equal(new[] { "Kebab plate", "Garden salad" }, items.Select(i => i.Value("ProductName")));
        // Each invoice item carries its invoice's number, 500 and 501.
        Assert.Equal(new[] { "500", "501" }, items.Select(i => i.Value("InvoiceNumber")));
    }
}
