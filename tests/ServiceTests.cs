/*
 * Calls the service's two simplest methods and reads its WSDL. The date test builds the expected
 * text with .NET's PersianCalendar, and the WSDL test counts the operation names of the first port
 * type.
 */
using System.Globalization;
using System.Xml.Linq;
using Xunit;

// J01: the service is up and tells the server's date in the Persian calendar.
public class ServiceTests
{
    [Fact]
    public void HelloWorldAndTodaysShamsiDate()
    {
        Assert.Equal("Hello World 3", Service.Call("HelloWorld").Value);
        var calendar = new PersianCalendar();
        var today = DateTime.Now;
        // Year, month and day are zero-padded and joined with slashes; the test assumes the client
        // and server clocks are on the same day.
        string expected = $"{calendar.GetYear(today):0000}/{calendar.GetMonth(today):00}/{calendar.GetDayOfMonth(today):00}";
        Assert.Equal(expected, Service.Call("GetCurrentShamsiDateFromServer").Value);
    }

    [Fact]
    public void WsdlListsEveryWebMethod()
    {
        // SERVICE_URL overrides the default service address, and ?wsdl asks the ASMX endpoint for
        // its description.
        string url = (Environment.GetEnvironmentVariable("SERVICE_URL") ?? "http://127.0.0.1:8080/Service1.asmx") + "?wsdl";
        var wsdl = XDocument.Parse(new HttpClient().GetStringAsync(url).Result);
        XNamespace ns = "http://schemas.xmlsoap.org/wsdl/";
        // Only the first portType is read, and its operation names are collected.
        var operations = wsdl.Descendants(ns + "portType").First().Elements(ns + "operation").Select(o => (string)o.Attribute("name")).ToList();
        // Distinct counts each name once even if an operation name is listed more than once.
        Assert.Equal(105, operations.Distinct().Count());
        Assert.Contains("RestInvoicePrintAndroid", operations);
    }
}
