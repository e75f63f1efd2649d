// Calls the started service over SOAP 1.1 and loads rows through the SQL Server stand-in.
// The README's test command starts the program and sets SERVICE_URL, POS_SQL, PRINT_SPOOL and RUN_SH.
using System.Diagnostics;
using System.Globalization;
using System.Net.Http.Headers;
using System.Text;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Service
{
    static readonly HttpClient http = new() { Timeout = TimeSpan.FromMinutes(2) };
    public static readonly XNamespace Ns = "http://tempuri.org/";
    static readonly string url = Environment.GetEnvironmentVariable("SERVICE_URL") ?? "http://127.0.0.1:8080/Service1.asmx";
    public static readonly string Spool = Environment.GetEnvironmentVariable("PRINT_SPOOL");

    /// <summary>Calls a web method and answers its Result element (null for a void method).</summary>
    public static XElement Call(string method, params (string Name, object Value)[] args)
    {
        var (ok, text) = Send(method, args);
        Assert.True(ok, method + ": " + text);
        return XDocument.Parse(text).Descendants(Ns + method + "Result").FirstOrDefault();
    }

    /// <summary>Calls a web method that must fail and answers the text of its SOAP fault.</summary>
    public static string Fault(string method, params (string Name, object Value)[] args)
    {
        var (ok, text) = Send(method, args);
        Assert.False(ok, method + " answered no fault");
        return XDocument.Parse(text).Descendants("faultstring").Single().Value;
    }

    static (bool, string) Send(string method, (string Name, object Value)[] args)
    {
        var body = new XElement(Ns + method, args.Select(a => a.Value as XElement ?? new XElement(Ns + a.Name,
            a.Value is bool b ? (b ? "true" : "false") : Convert.ToString(a.Value, CultureInfo.InvariantCulture))));
        XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        var envelope = new XDocument(new XElement(soap + "Envelope", new XElement(soap + "Body", body)));
        var content = new StringContent(envelope.ToString(), Encoding.UTF8);
        content.Headers.ContentType = new MediaTypeHeaderValue("text/xml") { CharSet = "utf-8" };
        content.Headers.Add("SOAPAction", $"\"http://tempuri.org/{method}\"");
        var response = http.PostAsync(url, content).Result;
        return (response.IsSuccessStatusCode, response.Content.ReadAsStringAsync().Result);
    }

    public static string Value(this XElement element, string name) => element.Element(Ns + name)?.Value;

    public static List<XElement> Items(this XElement element) => element.Elements().ToList();

    /// <summary>Runs T-SQL on the stand-in's database and answers the rows that it selects.</summary>
    public static List<string[]> Sql(string sql)
    {
        string[] command = Environment.GetEnvironmentVariable("POS_SQL").Split(' ', 2);
        var start = new ProcessStartInfo(command[0]) { RedirectStandardError = true, RedirectStandardOutput = true };
        foreach (string arg in command[1].Split(' ')) start.ArgumentList.Add(arg);
        start.ArgumentList.Add("--sql");
        start.ArgumentList.Add(sql);
        using var process = Process.Start(start);
        var error = process.StandardError.ReadToEndAsync();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.True(process.ExitCode == 0, error.Result);
        return output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r').Split('\t')).ToList();
    }

    static readonly Lazy<bool> seeded = new(() =>
    {
        Sql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Seed.sql")));
        // The printers that Seed.sql names are installed as CUPS queues, before the service first prints.
        Process.Start(Environment.GetEnvironmentVariable("RUN_SH"), new[] { "printer", "GrillPrinter", "ColdPrinter", "BarPrinter", "CounterPrinter", "GatePrinter", "ManagerPrinter", "InvoicePrinter", "CashDeskPrinter", "BuffetPrinter" }).WaitForExit();
        return true;
    });

    /// <summary>Loads the shared rows once for the whole run.</summary>
    public static void Seed() => _ = seeded.Value;

    /// <summary>A restaurant order of the given items (product, kitchen, quantity) in store 1 for customer 1.</summary>
    public static int Order(int user, int desk, params (int Product, int Kitchen, decimal Few)[] items)
    {
        int id = int.Parse(Call("InsertInvoiceRest", ("CustomerId", 1), ("UserId", user), ("StatusId", 2), ("LocationId", 1), ("DeskNumber", desk),
            ("Outer_Order", false), ("SubTotalPrice", "0"), ("TotalCharge", "0"), ("TotalDiscount", "0"), ("TotalPrice", "0"),
            ("Description", "desk " + desk), ("TotalProduct", items.Length), ("FewGuest", 2)).Value);
        foreach (var item in items)
            Call("InsertInvoiceItem", ("SpeedInvoiceId", id), ("AnbarId", 1), ("ProductId", item.Product), ("Few", item.Few),
                ("Description", "item " + item.Product), ("KitchenId", item.Kitchen), ("OtherKitchen", 0));
        return id;
    }

    /// <summary>Empties the printer spool.</summary>
    public static void ClearSpool()
    {
        if (Directory.Exists(Spool)) foreach (string file in Directory.GetFiles(Spool)) File.Delete(file);
    }

    /// <summary>The printed jobs, oldest first.</summary>
    public static List<string> Printed() =>
        Directory.Exists(Spool) ? Directory.GetFiles(Spool).OrderBy(f => f).Select(File.ReadAllText).ToList() : new List<string>();

    public static string Printer(this string job) => job.Split('\n').First(l => l.StartsWith("Printer: "))[9..].Trim();
}
