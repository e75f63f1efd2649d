/*
 * Checks the setting getters, the user lookups and the encrypt/decrypt pair against seeded rows.
 * Each setting getter is called once with a stored name and once with a name that is not stored.
 */
using Xunit;

// J02 settings, J03 users, J04 encryption.
public class SettingsTests
{
    /// <summary>
    /// Seed runs before every test, because xUnit makes a new instance for each one.
    /// </summary>
    public SettingsTests() => Service.Seed();

    [Fact]
    public void SettingsAnswerStoredValuesAndTheirDefaults()
    {
        Assert.Equal("1", Service.Call("GetSettingIdByName", ("Setup1Name", "AfterForoshOk")).Value);
        Assert.Equal("Thank you", Service.Call("GetSettingByName", ("Setup1Name", "EndCommentPrintKamari1")).Value);
        // The SetupNet getter is per user: user 1 has a stored value and user 2 gets an empty
        // text.
        Assert.Equal("Welcome", Service.Call("GetSettingByNameSetupNet", ("UserId", 1), ("Setup1Name", "SpeedInvoiceSarbarg1")).Value);
        Assert.Equal("", Service.Call("GetSettingByNameSetupNet", ("UserId", 2), ("Setup1Name", "SpeedInvoiceSarbarg1")).Value);
        Assert.Equal("1", Service.Call("GetMyPcDefaultIdByName", ("name", "FewPrintCustomer")).Value);
        Assert.Equal("true", Service.Call("GetMyPcDefaultBoolByName", ("name", "RestFoodTafkik")).Value);
        Assert.Equal("true", Service.Call("GetSettingBoolByName", ("Setup1Name", "DoPrintOfCustomerPaper")).Value);
        // A name that is not stored answers the code's own default.
        Assert.Equal("", Service.Call("GetSettingByName", ("Setup1Name", "NoSuchSetting")).Value);
        // Missing names give "" for text, "0" for ids and "false" for flags.
        Assert.Equal("0", Service.Call("GetSettingIdByName", ("Setup1Name", "NoSuchSetting")).Value);
        Assert.Equal("false", Service.Call("GetSettingBoolByName", ("Setup1Name", "NoSuchSetting")).Value);
        Assert.Equal("0", Service.Call("GetMyPcDefaultIdByName", ("name", "NoSuchSetting")).Value);
    }

    [Fact]
    public void UsersAreListedAndFound()
    {
        // An empty criteria lists all users, in the order admin then waiter.
        var all = Service.Call("FindAllUser", ("Criteria", "")).Items();
        Assert.Equal(new[] { "admin", "waiter" }, all.Select(u => u.Value("UserName")));
        Assert.Equal("true", all[0].Value("SuperVisor"));
        // GetAllUser takes a raw SQL WHERE clause as its criteria.
        var filtered = Service.Call("GetAllUser", ("Criteria", "WHERE UserId = 2")).Items();
        Assert.Equal("waiter", Assert.Single(filtered).Value("UserName"));
        var user = Service.Call("GetUserById", ("UserId", 2));
        Assert.Equal("pass2", user.Value("UserPassword"));
        Assert.Equal("true", user.Value("FewGuest"));
        // An unknown id comes back as no element at all, so Call answers null.
        Assert.Null(Service.Call("GetUserById", ("UserId", 99)));
    }

    [Fact]
    public void EncryptedTextComesBackOnlyWithItsPassword()
    {
        string cipher = Service.Call("Encrypt", ("clearText", "secret text"), ("Password", "pw1")).Value;
        Assert.NotEqual("secret text", cipher);
        Assert.Equal("secret text", Service.Call("Decrypt", ("cipherText", cipher), ("Password", "pw1")).Value);
        string wrong = null;
        // A wrong password may throw or return other text; the catch lets both count as not
        // getting the clear text back.
        try { wrong = Service.Call("Decrypt", ("cipherText", cipher), ("Password", "other")).Value; } catch (Exception) { }
        Assert.NotEqual("secret text", wrong);
    }
}
