/*
 * Checks the service's catalogue, stock, menu, customer, charge, room and printer calls against
 * seeded data through the Service helper. Each test calls a named method with name and value
 * pairs, then reads a field of the single answer or of each entry in its Items list, and lists are
 * compared in order. xUnit builds a new instance for every test, so the constructor runs
 * Service.Seed before each one. Some tests first add rows with Service.Sql. The last two expect
 * Service.Fault to see a fault, both for criteria that are not SQL and for rows that cannot be
 * converted.
 */
using Xunit;

// J05 to J14: catalogue, stock, menus, remarks, floor, customers, charges, rooms and printers.
public class CatalogueTests
{
    public CatalogueTests() => Service.Seed();

    /// <summary>
    /// A null criteria sends no Criteria parameter at all, while "" sends an empty one. The tests
    /// use both forms, and the result keeps the order of Items, so the expected arrays also check
    /// the row order.
    /// </summary>
    static List<string> Names(string method, string field, string criteria = null) =>
        (criteria == null ? Service.Call(method) : Service.Call(method, ("Criteria", criteria))).Items().Select(i => i.Value(field)).ToList();

    [Fact]
    public void ProductsAreFoundByIdCodeBarcodeAndName()
    {
        Assert.Equal(new[] { "K10", "S11", "T12", "J13" }, Names("FindAllProduct", "ProductCode", ""));
        // Criteria is passed as a SQL clause, here a full WHERE, and it narrows the four products
        // of the empty-criteria call to one.
        Assert.Equal(new[] { "S11" }, Names("FindAllProduct", "ProductCode", "WHERE ProductId = 11"));
        Assert.Equal("Kebab plate", Service.Call("GetmyProduct", ("Product_ID", 10)).Value("ProductName"));
        Assert.Equal("Garden salad", Service.Call("GetmyProductById", ("ProductId", 11)).Value("ProductName"));
        Assert.Equal("10", Service.Call("GetmyProductByCode", ("ProductCode", "K10")).Value("ProductId"));
        Assert.Equal("11", Service.Call("GetmyProductByFanniCode", ("ProductFanniCode", "F-S11")).Value("ProductId"));
        Assert.Equal(new[] { "Garden salad" }, Names("GetmyProductListByPartioalName", "ProductName", "WHERE ProductName LIKE '%salad%'"));
        // This barcode leads to product 11 through its own lookup, separately from ProductCode
        // "S11" and the fanni code "F-S11" used above.
        Assert.Equal("11", Service.Call("GetProductByOtherCode", ("ProductCode", "6260000000011")).Value("ProductId"));
        // A code that no row holds answers nothing, as an unknown product does.
        Assert.Null(Service.Call("GetProductByOtherCode", ("ProductCode", "6260000000099")));
        // Only two barcodes are listed, so the barcode lookup covers fewer rows than the product
        // list above.
        Assert.Equal(new[] { "6260000000010", "6260000000011" }, Names("FindAllProductCodes", "ProductCode", ""));
    }

    [Fact]
    public void SalePriceAfterDiscountTakesThePercentOrTheFixedValue()
    {
        // The value is parsed with the invariant culture, so '.' is read as the decimal point
        // whatever the machine's culture.
        decimal Price(int store, string code) => decimal.Parse(Service.Call("GetProductByCodeInAnbar", ("AnbarId", store), ("ProductCode", code)).Value("SalePriceAfterDiscount"), System.Globalization.CultureInfo.InvariantCulture);
        Assert.Equal(13500m, Price(1, "K10"));
        // Decimal equality ignores trailing zeros, so an answer of "949.050" would also pass.
        Assert.Equal(949.05m, Price(1, "S11"));
        Assert.Equal(13000m, Price(2, "J13"));
        // The product is looked up in its own default store.
        Assert.Null(Service.Call("GetProductByCodeInAnbar", ("AnbarId", 2), ("ProductCode", "K10")));
    }

    [Fact]
    public void GroupsUnitsAndSaleTypes()
    {
        Assert.Equal(new[] { "Food", "Drinks" }, Names("FindAllProductMainGroup", "ProductMainGroupName", ""));
        Assert.Equal(new[] { "Hot drinks" }, Names("FindAllProductSubGroup", "ProductSubGroupName", "WHERE ProductMainGroupId = 2"));
        Assert.Equal(new[] { "Plate", "Glass" }, Names("FindAllUOM", "UOMName", ""));
        Assert.Equal("Glass", Service.Call("UOMGetById", ("UOM_Id", 2)).Value("UOMName"));
        Assert.Equal(new[] { "K10", "T12" }, Service.Call("FindAllPro_UOM").Items().Select(i => i.Value("ProductCode")));
        // SalePrice is compared as text, so the two decimal places are part of what is checked. An
        // unknown code such as X99 must answer null, not an empty record.
        Assert.Equal("15000.00", Service.Call("ProUOMGetByCode", ("ProCode", "K10")).Value("SalePrice"));
        Assert.Null(Service.Call("ProUOMGetByCode", ("ProCode", "X99")));
        Assert.Equal(new[] { "15000.00", "14000.00" }, Names("FindAllPro_SellType", "Price", "WHERE ProductId = 10"));
        Assert.Equal(new[] { "Retail", "Wholesale" }, Names("FindAllSellType", "SellTypeName"));
    }

    [Fact]
    public void StoresAndStock()
    {
        Assert.Equal(new[] { "Main store", "Bar store" }, Names("FindAllAnbar", "AnbarName"));
        // Exist values come back as text with three decimal places. Their order must be the order
        // the call returns for store 1.
        Assert.Equal(new[] { "50.000", "20.000", "100.000" }, Names("FindAllProduct_Anbar", "Exist", "WHERE AnbarId = 1"));
        var line = Service.Call("GetmyProductAnbar", ("Product_AnbarID", 2));
        Assert.Equal("20.000", line.Value("Exist"));
        Assert.Equal("100.000", Service.Call("GetmyProductByAnbarIdProductId", ("AnbarId", 1), ("ProductId", 12)).Value("Exist"));
    }

    [Fact]
    public void RealStockIsTheStoredStockLessSavedSalesPlusReturns()
    {
        // Reads the call's answer directly rather than a named field, because
        // GetRealExistOfProductInAnbar answers a single value.
        decimal Exist() => decimal.Parse(Service.Call("GetRealExistOfProductInAnbar", ("AnbarId", 2), ("ProductId", 13)).Value, System.Globalization.CultureInfo.InvariantCulture);
        Assert.Equal(40m, Exist());
        // Each SpeedInvoiceItem takes the id of the SpeedInvoice inserted just before it through
        // last_insert_rowid(), so the order of the six inserts matters. Worked: the saved 'D' line
        // counts 3 × 1 = 3 and the saved 'W' line counts 0.5 × 2 = 1, giving 40 − 3 + 1 = 38. The
        // unsaved 'S' line with 5 leaves the result unchanged.
        Service.Sql(@"INSERT INTO SpeedInvoice (CustomerId, UserId, StatusId, InvoiceType, SaveFlag) VALUES (1, 1, 1, 'D', 1);
            INSERT INTO SpeedInvoiceItem (SpeedInvoiceId, AnbarId, ProductId, Few, FewInUOM) VALUES (last_insert_rowid(), 2, 13, 3, 1);
            INSERT INTO SpeedInvoice (CustomerId, UserId, StatusId, InvoiceType, SaveFlag) VALUES (1, 1, 2, 'S', 0);
            INSERT INTO SpeedInvoiceItem (SpeedInvoiceId, AnbarId, ProductId, Few, FewInUOM) VALUES (last_insert_rowid(), 2, 13, 5, 1);
            INSERT INTO SpeedInvoice (CustomerId, UserId, StatusId, InvoiceType, SaveFlag) VALUES (1, 1, 1, 'W', 1);
            INSERT INTO SpeedInvoiceItem (SpeedInvoiceId, AnbarId, ProductId, Few, FewInUOM) VALUES (last_insert_rowid(), 2, 13, 0.5, 2)");
        // 40 in store, 3 sold on a saved invoice, 1 returned; the open invoice holds nothing yet.
        Assert.Equal(38m, Exist());
    }

    [Fact]
    public void OrderingMenus()
    {
        Assert.Equal(new[] { "Main dishes", "Drinks" }, Names("FindAllProductMenuCategory", "CategoryName", ""));
        Assert.Equal(new[] { "Drinks" }, Names("FindAllPPC_ProductMenuCategory", "CategoryName", "WHERE PPC_ProductMenuCategoryId = 2"));
        Assert.Equal(new[] { "Grill", "Tea" }, Names("FindAllRest_ProductMenu", "TabName", ""));
        Assert.Equal(new[] { "Tea" }, Names("FindAllRest_ProductMenuItem", "ProductMinName", "WHERE Rest_ProductMenuId = 2"));
        Assert.Equal(new[] { "Grill", "Tea" }, Names("FindAllPPC_ProductMenu", "TabName", ""));
        Assert.Equal(new[] { "Kebab" }, Names("FindAllPPC_ProductMenuItem", "ProductMinName", "WHERE PPC_ProductMenuId = 1"));
        Assert.Equal(new[] { "Grill", "Tea" }, Names("ProductMenuFindDTO", "TabName", ""));
        // The criteria is written with dbo.-qualified column names, as the service's own queries
        // use them.
        var items = Service.Call("ProductMenuItemFindDTO", ("Criteria", "WHERE dbo.PPC_ProductMenuItem.PPC_ProductMenuId = 2")).Items();
        // Assert.Single fails unless exactly one item comes back, and it returns that item for the
        // ProductId check.
        Assert.Equal("12", Assert.Single(items).Value("ProductId"));
    }

    [Fact]
    public void KitchenRemarkMenus()
    {
        Assert.Equal(new[] { "Remarks", "Extras" }, Names("RestInvoiceCommentMenuFindDTO", "TabName", ""));
        Assert.Equal(new[] { "Remarks", "Extras" }, Names("FindAllRestInvoiceCommentMenu", "TabName"));
        Assert.Equal(new[] { "No onion", "Extra cheese" }, Names("FindAllRestInvoiceComment", "RestInvoiceComment"));
        // Only menu 2's single item, "Cheese", matches. The unfiltered call at the end of this
        // test returns the items of both menus.
        var extras = Service.Call("RestInvoiceCommentMenuItemFindDTO", ("Criteria", "WHERE dbo.RestInvoiceCommentMenuItem.RestInvoiceCommentMenuId = 2")).Items();
        Assert.Equal("Cheese", Assert.Single(extras).Value("CommentMinName"));
        Assert.Equal(new[] { "No onion", "Cheese" }, Names("FindAllRestInvoiceCommentMenuItem", "CommentMinName"));
    }

    [Fact]
    public void KitchensAndFloor()
    {
        Assert.Equal(new[] { "Grill", "Cold", "Bar" }, Names("FindAllKitchen", "KitchenName"));
        Assert.Equal(new[] { "Hall", "Terrace" }, Names("FindAllLocation", "LocationName"));
        Assert.Equal("Terrace", Service.Call("FindLocationById", ("Location_Id", 2)).Value("LocationName"));
    }

    [Fact]
    public void CustomersAndCredit()
    {
        var customer = Service.Call("GetCustomerById", ("CustomerId", 1));
        Assert.Equal("Ali Rezaei", customer.Value("CustomerName"));
        Assert.Equal("0912-1", customer.Value("OfficeMobile"));
        Assert.Null(Service.Call("GetCustomerById", ("CustomerId", 99)));
        // The blacklisted customer is left out; the criteria is added to the fixed filter.
        Assert.Equal(new[] { "C1", "C2" }, Names("FindAllCustomer", "CustomerCode", ""));
        // The criteria begins with AND because it is joined to the call's fixed filter. Single()
        // fails the test if the customer filter yields anything but one row.
        var first = Service.Call("FindAllCustomer", ("Criteria", "AND dbo.Customer.CustomerId = 1")).Items().Single();
        Assert.Equal(120000m, decimal.Parse(first.Value("Mandeh")));
        Assert.Equal(30000m, decimal.Parse(first.Value("HazinehPeik")));
        var credit = Service.Call("FindCustomerEtebar", ("Criteria", "WHERE dbo.Customer.CustomerId = 1")).Items().Single();
        // Etebar is compared as text with two decimals, unlike Mandeh and HazinehPeik above, which
        // are parsed to decimals.
        Assert.Equal("500000.00", credit.Value("Etebar"));
    }

    [Fact]
    public void ChargesStatusesAndBanks()
    {
        Assert.Equal(new[] { "Service", "Extra", "Discount" }, Names("FindAllAdjustment", "AdjustmentName"));
        Assert.Equal(new[] { "Charge", "Deduction" }, Names("FindAllAdjustmentType", "AdjustmentTypeName"));
        // Id 6 is looked up directly, so this checks the alias field of one adjustment rather than
        // the list.
        Assert.Equal("Srv", Service.Call("GetAdjustmentById", ("Adjustment_Id", 6)).Value("AdjustmentAliasName"));
        Assert.Equal(new[] { "Saved", "Open" }, Names("FindAllStatus", "StatusName"));
        // Only the shop's own accounts (CustomerId 0).
        Assert.Equal(new[] { "1001" }, Names("FindAllBankAccounts", "AccountNumber"));
        Assert.Equal(new[] { "Melli", "Saderat" }, Names("FindAllBanks", "BankName"));
    }

    [Fact]
    public void RoomsAndGuests()
    {
        Assert.Equal(new[] { "101" }, Names("GetAllRoom", "RoomNumber"));
        // The room number leads to a Room_CustomerId, and that id then leads to the guest record,
        // whose CustomerId is 2.
        Assert.Equal("1", Service.Call("GetRoomByRoomNumber", ("RoomNumber", 101)).Value("Room_CustomerId"));
        var guest = Service.Call("GetRoom_CustomerByRoom_CustomerId", ("Room_CustomerId", 1));
        Assert.Equal("2", guest.Value("CustomerId"));
    }

    [Fact]
    public void PrintersForTheHandheld()
    {
        Assert.Equal(new[] { "Counter", "Gate" }, Names("GetAllRemotePrinter", "RemotePrinterName", ""));
        // PrinterName is a separate field from the RemotePrinterName listed above ("Gate" against
        // "GatePrinter").
        Assert.Equal("GatePrinter", Service.Call("GetRemotePrinterById", ("RemotePrinterId", 2)).Value("PrinterName"));
    }

    [Fact]
    public void CriteriaThatIsNotSqlAnswersAFault()
    {
        // Criteria that is not valid SQL must reach the caller as a fault rather than as an empty
        // list.
        Service.Fault("FindAllRest_ProductMenu", ("Criteria", "WHERE this is not sql"));
        // "ORDER BY" alone is an incomplete clause. Each of these methods, including the
        // account-ledger lists tested nowhere else here, must answer it with a fault.
        foreach (string method in new[] { "FindAllPPC_ProductMenuCategory", "FindAllPPC_ProductMenu", "FindAllPPC_ProductMenuItem", "FindAllRest_ProductMenuItem",
            "FindAllCustomer", "FindCustomerEtebar", "FindMororeHesabHaRizList", "FindMororeHesabHaRizSanadIndexList", "FindMororeHesabHaRizInvoiceItemsList" })
            Service.Fault(method, ("Criteria", "ORDER BY"));
    }

    [Fact]
    public void ARowThatDoesNotConvertAnswersAFaultNotAShortList()
    {
        // Each Draft menu row sets only its id or name and IsActive, leaving the other columns
        // unset. The DTO calls that list these menus must then fail as a whole rather than skip
        // the row.
        Service.Sql("INSERT INTO RestInvoiceCommentMenu (RestInvoiceCommentMenuId, TabName, IsActive) VALUES (9, 'Draft', 1); INSERT INTO PPC_ProductMenu (TabName, IsActive) VALUES ('Draft', 1)");
        // The finally block deletes both Draft rows even when an assertion fails, so they do not
        // remain in the tables.
        try
        {
            Service.Fault("RestInvoiceCommentMenuFindDTO", ("Criteria", ""));
            Service.Fault("ProductMenuFindDTO", ("Criteria", ""));
        }
        finally { Service.Sql("DELETE FROM RestInvoiceCommentMenu WHERE TabName = 'Draft'; DELETE FROM PPC_ProductMenu WHERE TabName = 'Draft'"); }
    }
}
