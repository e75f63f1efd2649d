/*
 * Checks which print jobs each print method sends and to which printer. A test builds an order or
 * invoice, clears the spool, calls one print method, then reads the spooled jobs as text. Each job
 * starts with a "Report: name" line and carries "Row ", "Parameter", "Text" and "Suppressed" lines
 * that the helpers and asserts look for. Tests that switch a kitchen, store or paper setting put
 * it back in a finally block.
 */
using System.Data;
using System.Xml.Linq;
using Xunit;

// J20 to J25: kitchen, buffet and cash-desk tickets, receipts and invoices, entrance tickets.
public class PrintTests
{
    /// <summary>
    /// Seed runs before every test, because xUnit makes a new instance for each one.
    /// </summary>
    public PrintTests() => Service.Seed();

    /// <summary>
    /// Picks the jobs of one report by their first line; the trailing newline stops one report name
    /// from matching another name that starts the same way.
    /// </summary>
    static List<string> Jobs(string report) => Service.Printed().Where(j => j.StartsWith("Report: " + report + "\n")).ToList();

    /// <summary>
    /// Keeps only the data-row lines of a job, one per printed line.
    /// </summary>
    static List<string> Rows(string job) => job.Split('\n').Where(l => l.StartsWith("Row ")).ToList();

    [Fact]
    public void OrderTicketsGoToEachKitchenBuffetAndBackPrinter()
    {
        // Three lines, one for each kitchen: product 10 x2, 11 x1 and 12 x3.
        int id = Service.Order(1, 3, (10, 1, 2), (11, 2, 1), (12, 3, 3));
        Service.ClearSpool();
        // NewMode true also prints the customer paper; RePrint false keeps the reprint heading
        // off.
        Service.Call("RestInvoicePrintAndroid", ("SpeedInvoiceId", id), ("UserId", 1), ("NewMode", true), ("RePrint", false));
        var tickets = Jobs("SpeedInvoiceKitchen_CrystalReport");
        // Single fails unless exactly one ticket went to that printer.
        string Ticket(string printer) => Assert.Single(tickets, t => t.Printer() == printer);
        // Each kitchen gets only its own items; the tea (place 1) goes to the stored buffet printer.
        Assert.Equal(3, tickets.Count);
        // Quantities print with three decimals, so 2 shows as 2.000.
        Assert.Contains("ProductName=Kebab plate; Few=2.000", Assert.Single(Rows(Ticket("GrillPrinter"))));
        Assert.Contains("ProductName=Garden salad; Few=1.000", Assert.Single(Rows(Ticket("ColdPrinter"))));
        Assert.Contains("ProductName=Black tea; Few=3.000", Assert.Single(Rows(Ticket("BuffetPrinter"))));
        // Column headings are set on the heading objects of the title section, above the rows.
        Assert.Contains("Text Section2.ProductName1 = ", Ticket("GrillPrinter"));
        // The back copy holds the whole order; its horizontal line follows KitchenInvoiceHorLine (on).
        string back = Assert.Single(Jobs("SpeedInvoiceForBack_CrystalReport"));
        Assert.Equal("BuffetPrinter", back.Printer());
        Assert.Equal(3, Rows(back).Count);
        // With the horizontal-line setting on, the detail line object is not suppressed.
        Assert.DoesNotContain("Suppressed Section3.LineHorDetail", back);
        Assert.Contains("Text Section2.ProductName1 = ", back);
        // A new order also prints the customer's paper on the kitchen printer that Setup1 names.
        string paper = Assert.Single(Jobs("CustomerPaper_CrystalReport"));
        Assert.Equal("ColdPrinter", paper.Printer());
        // The paper job gets the order id as a report parameter.
        Assert.Contains($"Parameter SpeedInvoiceId = {id}\n", paper);
    }

    [Fact]
    public void AProductOnTwoLinesIsReprintedOnceInItsOtherKitchen()
    {
        // Product 10 is also linked to kitchen 2, so its lines have a second kitchen; the finally
        // block empties Kitchen_Product again.
        Service.Sql("INSERT INTO Kitchen_Product (KitchenId, ProductId) VALUES (2, 10)");
        try
        {
            // Product 10 is ordered on two lines, both on kitchen 1.
            int id = Service.Order(1, 41, (10, 1, 1), (10, 1, 1));
            Service.ClearSpool();
            Service.Call("RestInvoicePrintAndroid", ("SpeedInvoiceId", id), ("UserId", 1), ("NewMode", false), ("RePrint", false));
        }
        finally { Service.Sql("DELETE FROM Kitchen_Product"); }
        var tickets = Jobs("SpeedInvoiceKitchen_CrystalReport");
        // The grill ticket keeps both lines.
        Assert.Equal(2, Rows(Assert.Single(tickets, t => t.Printer() == "GrillPrinter")).Count);
        // The linked kitchen gets the product once, not once per line.
        Assert.Contains("ProductName=Kebab plate", Assert.Single(Rows(Assert.Single(tickets, t => t.Printer() == "ColdPrinter"))));
        // An order with no lines prints nothing and answers no fault.
        Service.ClearSpool();
        // Order with no tuples creates an order without lines.
        Service.Call("RestInvoicePrintAndroid", ("SpeedInvoiceId", Service.Order(1, 42)), ("UserId", 1), ("NewMode", false), ("RePrint", false));
        Assert.Empty(Service.Printed());
    }

    [Fact]
    public void AKitchenPaperThatThePrinterOffersIsUsed()
    {
        int id = Service.Order(1, 43, (10, 1, 1));
        // The kitchen's paper is set to a name the printer offers; the finally block puts back
        // Roll80.
        Service.Sql("UPDATE Kitchen SET PaperName = 'Receipt roll' WHERE KitchenId = 1");
        try
        {
            Service.ClearSpool();
            Service.Call("RestInvoicePrintAndroid", ("SpeedInvoiceId", id), ("UserId", 1), ("NewMode", false), ("RePrint", false));
        }
        finally { Service.Sql("UPDATE Kitchen SET PaperName = 'Roll80' WHERE KitchenId = 1"); }
        // The ticket still reaches the grill printer with that paper.
        Assert.Single(Jobs("SpeedInvoiceKitchen_CrystalReport"), t => t.Printer() == "GrillPrinter");
    }

    [Fact]
    public void CashDeskTicketHoldsTheWholeOrderWhenFoodIsNotSplit()
    {
        int id = Service.Order(1, 5, (10, 1, 1), (12, 3, 2));
        // RestFoodTafkik off means food is not split by kitchen; the finally block turns it back
        // on.
        Service.Sql("UPDATE MyPcDefault SET BooleanValue = 0 WHERE Name = 'RestFoodTafkik'");
        try
        {
            Service.ClearSpool();
            Service.Call("RestInvoicePrintAndroid", ("SpeedInvoiceId", id), ("UserId", 1), ("NewMode", false), ("RePrint", true));
        }
        finally { Service.Sql("UPDATE MyPcDefault SET BooleanValue = 1 WHERE Name = 'RestFoodTafkik'"); }
        // Exactly one kitchen-report job is spooled, carrying every line.
        string ticket = Assert.Single(Jobs("SpeedInvoiceKitchen_CrystalReport"));
        Assert.Equal("CashDeskPrinter", ticket.Printer());
        // Both lines, products 10 and 12, are on the one ticket.
        Assert.Equal(2, Rows(ticket).Count);
        // RePrint true makes the reprint heading visible, with its text set and no suppression
        // line.
        Assert.Contains("Text Section2.Text_RePrint = ", ticket);
        Assert.DoesNotContain("Suppressed Section2.Text_RePrint", ticket);
    }

    [Fact]
    public void EditedLinesAloneGoToTheirKitchens()
    {
        int id = Service.Order(1, 6, (10, 1, 1), (11, 2, 1));
        // One edited line for kitchen 1, carrying the title, item note and the names the ticket
        // shows.
        var line = new (string, object)[] { ("SpeedInvoiceId", id), ("TitleId", 1), ("TitleName", "Added"), ("ProductId", 10), ("ProductName", "Kebab plate"), ("Few", 1),
            ("Description", ""), ("LocationName", "Hall"), ("FewGuest", 2), ("CustomerName", "Ali Rezaei"), ("UserName", "admin"), ("ItemDescription", "well done"),
            ("DeskNumber", 6), ("PlaceId", 2), ("Outer_Order", false), ("KitchenId", 1) };
        // Edited lines are kept in RestEditedTMP until DeleteRestEditedTMP clears them.
        Service.Call("InsertRestEditedTMP", line);
        Service.ClearSpool();
        // Only the edited lines are printed, not the order's own two lines.
        Service.Call("RestEditedInvoicePrintAndroid", ("SpeedInvoiceId", id), ("UserId", 1), ("NewMode", false));
        string ticket = Assert.Single(Jobs("SpeedInvoiceKitchenEdited_CrystalReport"));
        Assert.Equal("GrillPrinter", ticket.Printer());
        var row = Assert.Single(Rows(ticket));
        // ProductId prints empty on the edited ticket, while the name and quantity are filled in.
        Assert.Contains("TitleName=Added; ProductId=; ProductName=Kebab plate; Few=1.000", row);
        Assert.Contains("ItemDescription=well done", row);
        // Deleting by order id removes every edited line of that order.
        Service.Call("DeleteRestEditedTMP", ("SpeedInvoiceId", id));
        Assert.Empty(Service.Sql($"SELECT * FROM RestEditedTMP WHERE SpeedInvoiceId = {id}"));
    }

    [Fact]
    public void OneKitchenTicketIsPrintedAgain()
    {
        int id = Service.Order(1, 7, (10, 1, 2), (11, 2, 4));
        Service.ClearSpool();
        // Kitchen 2 holds only product 11, so only its ticket is printed again.
        Service.Call("RestInvoiceRePrintOneKitchenAndroid", ("SpeedInvoiceId", id), ("UserId", 1), ("KitchenId", 2));
        string ticket = Assert.Single(Service.Printed());
        Assert.Equal("ColdPrinter", ticket.Printer());
        Assert.Contains("ProductName=Garden salad; Few=4.000", Assert.Single(Rows(ticket)));
    }

    [Fact]
    public void ClientsDataSetIsPrintedOnTheNamedPrinter()
    {
        // Builds a typed DataSet here to stand for a client's order rows.
        var ds = new DataSet("SpeedInvoice_DataSet");
        var table = ds.Tables.Add("SpeedInvoiceDT");
        table.Columns.Add("SpeedInvoiceId", typeof(int));
        table.Columns.Add("ProductName", typeof(string));
        table.Columns.Add("Few", typeof(decimal));
        table.Rows.Add(501, "Soup", 2m);
        table.Rows.Add(501, "Bread", 1m);
        var diffgram = new StringWriter();
        // DiffGram mode writes the rows with their row state, as a DataSet parameter is sent over
        // SOAP.
        ds.WriteXml(diffgram, XmlWriteMode.DiffGram);
        // The ds parameter is the schema element followed by the diffgram, both wrapped in the
        // service namespace.
        var dataSet = new XElement(Service.Ns + "ds", XElement.Parse(ds.GetXmlSchema()), XElement.Parse(diffgram.ToString()));
        Service.ClearSpool();
        // The printer, paper and layout come from these arguments instead of from stored settings.
        Service.Call("SetPrint", ("ds", dataSet), ("_PlaceId", 2), ("_PrinterNameKey", "GrillPrinter"), ("_PaperSizeKey", "Roll80"), ("_PlaceName", "Grill"),
            ("_Outer", false), ("_UserId", 1), ("NewMode", true), ("_myfontName", ""), ("_myFontStyle", ""), ("_myFontSize", 10), ("_myFontColorCode", 0),
            ("_SpeedInvoiceRepBorder", false), ("_SpeedInvoiceHorLine", true), ("_SpeedInvoiceVerLine", false), ("_myRirghtMargin", 0));
        string ticket = Assert.Single(Service.Printed());
        Assert.Equal("GrillPrinter", ticket.Printer());
        var rows = Rows(ticket);
        Assert.Equal(2, rows.Count);
        // Rows print in the order they were added to the table.
        Assert.Contains("ProductName=Soup", rows[0]);
        Assert.Contains("ProductName=Bread", rows[1]);
        Assert.Contains("Text Section2.ProductName1 = ", ticket);
    }

    /// <summary>
    /// Builds the order that the receipt tests print: 2 x 15000 + 1 x 999 = 30999, plus the 3000
    /// charge, less the 1000 discount, gives 32999.
    /// </summary>
    static int Invoice()
    {
        int id = int.Parse(Service.Call("InsertInvoiceRest", ("CustomerId", 1), ("UserId", 1), ("StatusId", 2), ("LocationId", 1), ("DeskNumber", 11),
            ("Outer_Order", false), ("SubTotalPrice", "30999"), ("TotalCharge", "3000"), ("TotalDiscount", "1000"), ("TotalPrice", "32999"),
            ("Description", "receipt"), ("TotalProduct", 3), ("FewGuest", 2)).Value);
        Service.Call("InsertInvoiceItem", ("SpeedInvoiceId", id), ("AnbarId", 1), ("ProductId", 10), ("Few", 2), ("Description", ""), ("KitchenId", 1), ("OtherKitchen", 0));
        Service.Call("InsertInvoiceItem", ("SpeedInvoiceId", id), ("AnbarId", 1), ("ProductId", 11), ("Few", 1), ("Description", ""), ("KitchenId", 2), ("OtherKitchen", 0));
        // Adjustment 6 appears on prints as Service and adjustment 1 as Discount.
        Service.Call("InsertInvoiceAdjustment", ("SpeedInvoiceId", id), ("AdjustmentId", 6), ("IsPercent", true), ("BaseValue", 10), ("Amount", 3000), ("CommentLine", ""));
        Service.Call("InsertInvoiceAdjustment", ("SpeedInvoiceId", id), ("AdjustmentId", 1), ("IsPercent", false), ("BaseValue", 0), ("Amount", 1000), ("CommentLine", ""));
        return id;
    }

    [Fact]
    public void ReceiptAndInvoiceCarryTheStoredItemsChargesAndTotal()
    {
        int id = Invoice();
        Service.ClearSpool();
        // IsFishPrint true prints the short receipt and false prints the invoice; RemotePrinterId
        // 1 sends the receipt to the counter printer.
        Service.Call("RestSpeedInvoicePrintForCustomer", ("SpeedInvoiceId", id), ("IsFishPrint", true), ("RemotePrinterId", 1));
        Service.Call("RestSpeedInvoicePrintForCustomer", ("SpeedInvoiceId", id), ("IsFishPrint", false), ("RemotePrinterId", 1));
        string receipt = Assert.Single(Jobs("SpeedInvoice1_CrystalReport"));
        Assert.Equal("CounterPrinter", receipt.Printer());
        // The total parameter is formatted with a thousands separator, so 32999 prints as 32,999.
        Assert.Contains("Parameter JameKoleInvoice = 32,999\n", receipt);
        var rows = Rows(receipt);
        // Line prices come from the stored items, and every row repeats the order total.
        Assert.Contains(rows, r => r.Contains("ProductName=Kebab plate; Few=2.000; UOMName=Plate; Price=15000.00; TotalPrice=30000.00; FNaghd=32999.00"));
        Assert.Contains(rows, r => r.Contains("ProductName=Garden salad; Few=1.000"));
        // One extra row carries the adjustments split into Service, Afzoodeh and Discount.
        Assert.Contains($"Row SpeedInvoiceId={id}; Service=3000.00; Afzoodeh=0; Discount=1000.00", receipt);
        string invoice = Assert.Single(Jobs("SpeedInvoiceRasmi_CrystalReport"));
        Assert.Equal("InvoicePrinter", invoice.Printer());
        // The invoice's first row carries the stored total charge.
        Assert.Contains("TotalCharge=3000.00", Rows(invoice)[0]);
        Assert.Contains($"Row SpeedInvoiceId={id}; Service=3000.00; Afzoodeh=0; Discount=1000.00", invoice);
    }

    [Fact]
    public void ManagerAndShopReceiptsReachTheirPrinters()
    {
        int id = Invoice();
        Service.ClearSpool();
        Service.Call("RestSpeedInvoicePrintForModir", ("SpeedInvoiceId", id), ("IsFishPrint", true));
        Service.Call("SpeedInvoiceMarketPrintForCustomer", ("SpeedInvoiceId", id), ("FewOfPrint", 1), ("IsFishPrint", true), ("RemotePrinterId", 2));
        Service.Call("SpeedInvoiceMarketPrintForCustomer", ("SpeedInvoiceId", id), ("FewOfPrint", 1), ("IsFishPrint", false), ("RemotePrinterId", 2));
        Service.Call("RestSpeedInvoicePrintForModir", ("SpeedInvoiceId", id), ("IsFishPrint", false));
        // Receipt jobs are checked in call order: the manager receipt first, then the shop receipt
        // on printer 2.
        Assert.Equal(new[] { "ManagerPrinter", "GatePrinter" }, Jobs("SpeedInvoice1_CrystalReport").Select(j => j.Printer()));
        Assert.All(Jobs("SpeedInvoice1_CrystalReport"), j => Assert.Contains("Parameter JameKoleInvoice = 32,999\n", j));
        // Invoices go to the invoice printer whichever method sends them.
        Assert.Equal(new[] { "InvoicePrinter", "InvoicePrinter" }, Jobs("SpeedInvoiceRasmi_CrystalReport").Select(j => j.Printer()));
    }

    [Fact]
    public void InvoiceWithNoStoredPaperIsPrintedWithTheDefaults()
    {
        int id = Invoice();
        // An empty stored paper size must still let every invoice path print; the finally block
        // restores A5.
        Service.Sql("UPDATE MyPcDefault SET StringValue = '' WHERE Name = 'DefaultRasmiPaperSize'");
        try
        {
            Service.ClearSpool();
            Service.Call("RestSpeedInvoicePrintForCustomer", ("SpeedInvoiceId", id), ("IsFishPrint", false), ("RemotePrinterId", 1));
            Service.Call("RestSpeedInvoicePrintForModir", ("SpeedInvoiceId", id), ("IsFishPrint", false));
            Service.Call("SpeedInvoiceMarketPrintForCustomer", ("SpeedInvoiceId", id), ("FewOfPrint", 1), ("IsFishPrint", false), ("RemotePrinterId", 2));
        }
        finally { Service.Sql("UPDATE MyPcDefault SET StringValue = 'A5' WHERE Name = 'DefaultRasmiPaperSize'"); }
        // All three invoice calls spool a job.
        Assert.Equal(3, Jobs("SpeedInvoiceRasmi_CrystalReport").Count);
    }

    [Fact]
    public void EntranceTicketsArePrintedAsManyAsAsked()
    {
        Service.ClearSpool();
        // Few sets how many copies are spooled.
        Service.Call("BelitPrint", ("BelitId", 42), ("RemotePrinterId", 2), ("UserName", "waiter"), ("Few", 3));
        var tickets = Service.Printed();
        Assert.Equal(3, tickets.Count);
        Assert.All(tickets, t =>
        {
            Assert.Equal("GatePrinter", t.Printer());
            Assert.Contains("Parameter BelitId = 42\n", t);
            Assert.Contains("Parameter UserName = waiter\n", t);
            // The copy count is also passed to each ticket as TedadNafarat.
            Assert.Contains("Parameter TedadNafarat = 3\n", t);
            Assert.Contains("Parameter Sarbarg = Welcome\n", t);
        });
    }
}
