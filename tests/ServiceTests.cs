using System.Globalization;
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
        string expected = $"{calendar.GetYear(today):0000}/{calendar.GetMonth(today):00}/{calendar.GetDayOfMonth(today):00}";
        Assert.Equal(expected, Service.Call("GetCurrentShamsiDateFromServer").Value);
    }
}
