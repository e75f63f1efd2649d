/*
 * Exposes catalogue, settings and invoice-entry operations as ASMX SOAP methods on the partial
 * Service1 class. Almost every method builds a fresh data-access object from WebService1.DA,
 * forwards its arguments unchanged and returns that object's result, so filtering, ordering and
 * null handling are decided in those DA classes. The two insert methods are the only writers: they
 * copy SOAP arguments onto a DATA object and skip the write entirely when the invoice id is not
 * positive. Machine-level settings are keyed by the lower-cased ServerName app setting and
 * per-user settings by a user id. The encryption region derives a key and IV from a password and
 * round-trips text through Base64, so Decrypt only reverses Encrypt when given the same password.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using WebService1.DATA;
using WebService1.DTO;
using WebService1.DA;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;

namespace WebService1
{
    /// <summary>
    /// Summary description for Service1
    /// </summary>
    public partial class Service1 : System.Web.Services.WebService
    {
        #region SpeedInvoiceItem
      
        /// <summary>
        /// Numeric item fields arrive as strings rather than decimals, and each is parsed here with
        /// the invariant culture. A client sending "2.5" therefore gets 2.5 whatever the server's
        /// regional settings are.
        /// </summary>
        [WebMethod]
        public void InsertInvoiceItemEVROBEX(int SpeedInvoiceId, int AnbarId, int ProductId, string Few, string Price, string Description, int KitchenId, int OtherKitchen, string Maliat, string Avarez, string DiscountPercent, string DiscountValue, string SubTotalPrice, string TotalPrice)
        {
            // A zero or negative invoice id makes the whole call a silent no-op: nothing is
            // written and no error reaches the client. Callers must create the invoice header
            // first and pass its id.
            if (SpeedInvoiceId > 0)
            {
                // The item object is filled field by field, and any property not set here keeps
                // whatever default SpeedInvoiceItemAndroidDATA gives it.
                WebService1.DATA.SpeedInvoiceItemAndroidDATA item = new WebService1.DATA.SpeedInvoiceItemAndroidDATA();
                item.SpeedInvoiceId = SpeedInvoiceId;
                item.AnbarId = AnbarId;
                item.ProductId = ProductId;
                // decimal.TryParse sets the out value to 0 when parsing fails, so a null, empty or
                // non-numeric Few is stored as 0 rather than rejected. NumberStyles.Any also
                // allows thousands separators, so with the invariant culture "12,5" parses as 125,
                // not 12.5.
                decimal Fewdecimal = 0;
                decimal.TryParse(Few, NumberStyles.Any, CultureInfo.InvariantCulture, out Fewdecimal); item.Few = Fewdecimal;
                decimal Pricedecimal = 0;
                // Price and the Maliat, Avarez, discount and total fields below follow the same
                // rule. Each is stored exactly as parsed, with no check here that TotalPrice
                // agrees with Price, Few or the discounts.
                decimal.TryParse(Price, NumberStyles.Any, CultureInfo.InvariantCulture, out Pricedecimal); item.Price = Pricedecimal;
                item.Description = Description;
                item.KitchenId = KitchenId;
                item.OtherKitchen = OtherKitchen;
                decimal Maliatdecimal = 0;
                decimal.TryParse(Maliat, NumberStyles.Any, CultureInfo.InvariantCulture, out Maliatdecimal); item.Maliat = Maliatdecimal;
                decimal Avarezdecimal = 0;
                decimal.TryParse(Avarez, NumberStyles.Any, CultureInfo.InvariantCulture, out Avarezdecimal); item.Avarez = Avarezdecimal;
                decimal DiscountPercentdecimal = 0;
                decimal.TryParse(DiscountPercent, NumberStyles.Any, CultureInfo.InvariantCulture, out DiscountPercentdecimal); item.DiscountPercent = DiscountPercentdecimal;
                decimal DiscountValuedecimal = 0;
                decimal.TryParse(DiscountValue, NumberStyles.Any, CultureInfo.InvariantCulture, out DiscountValuedecimal); item.DiscountValue = DiscountValuedecimal;
                decimal SubTotalPricedecimal = 0;
                decimal.TryParse(SubTotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out SubTotalPricedecimal); item.SubTotalPrice = SubTotalPricedecimal;
                decimal TotalPricedecimal = 0;
                decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out TotalPricedecimal); item.TotalPrice = TotalPricedecimal;
                // A new SpeedInvoiceItemDA is created for each call, and the actual insert is done
                // by InsertForAndroidEVROBEX.
                WebService1.DA.SpeedInvoiceItemDA itemDA = new WebService1.DA.SpeedInvoiceItemDA();
                itemDA.InsertForAndroidEVROBEX(item);
            }
        }

        /// <summary>
        /// Unlike the item insert, BaseValue and Amount arrive as typed decimals. The SOAP layer
        /// therefore rejects a malformed number before the method body runs, instead of turning it
        /// into 0.
        /// </summary>
        [WebMethod]
        public void InsertInvoiceAdjustment(int SpeedInvoiceId, int AdjustmentId, bool IsPercent, decimal BaseValue, decimal Amount, string CommentLine)
        {
            // Uses the same guard as the item insert: a non-positive invoice id writes nothing and
            // reports nothing.
            if (SpeedInvoiceId > 0)
            {
                WebService1.DATA.SpeedInvoiceAdjustmentDATA item = new WebService1.DATA.SpeedInvoiceAdjustmentDATA();
                item.SpeedInvoiceId = SpeedInvoiceId;
                item.AdjustmentId = AdjustmentId;
                // IsPercent is copied onto the differently cased Ispercent property. Amount is
                // stored as sent and is not recomputed from BaseValue here.
                item.Ispercent = IsPercent;
                item.BaseValue = BaseValue;
                item.Amount = Amount;
                item.CommentLine = CommentLine;
                WebService1.DA.SpeedInvoiceAdjustmentDA adjustmentDA = new WebService1.DA.SpeedInvoiceAdjustmentDA();
                adjustmentDA.InsertForAndroid(item);
            }
        }
        #endregion 

        #region Kitchen
        /// <summary>
        /// This and each Find/Get method after it is a pass-through: it creates a new DA instance
        /// and returns its result unchanged. Any filtering, sorting, or behaviour on an empty list
        /// or unknown id therefore belongs to that DA method.
        /// </summary>
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.KitchenDATA> FindAllKitchen()
        {
            WebService1.DA.KitchenDA myKitchenDA = new WebService1.DA.KitchenDA();
            return myKitchenDA.FindAllKitchen();
        }
        #endregion

        #region Restaurant Locations
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.RestInvoiceLocationDATA> FindAllLocation()
        {
            WebService1.DA.RestInvoiceLocationDA myLocationDA = new WebService1.DA.RestInvoiceLocationDA();
            return myLocationDA.FindAllLocation();
        }
        #endregion Location

        #region Restaurant menu
        /// <summary>
        /// Criteria is passed through unchanged, and how it is matched is decided inside
        /// FindAllProductMenuCategory.
        /// </summary>
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.PPC_ProductMenuCategoryDATA> FindAllProductMenuCategory(string Criteria)
        {
            WebService1.DA.PPC_ProductMenuCategoryDA myPPC_ProductMenuCategoryDA = new WebService1.DA.PPC_ProductMenuCategoryDA();
            return myPPC_ProductMenuCategoryDA.FindAllProductMenuCategory(Criteria);
        }

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.Rest_ProductMenuDATA> FindAllRest_ProductMenu(string Criteria)
        {
            WebService1.DA.Rest_ProductMenuDA myRest_ProductMenuDA = new WebService1.DA.Rest_ProductMenuDA();
            return myRest_ProductMenuDA.FindAllRest_ProductMenu(Criteria);
        }

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.Rest_ProductMenuItemDATA> FindAllRest_ProductMenuItem(string Criteria)
        {
            WebService1.DA.Rest_ProductMenuItemDA myRest_ProductMenuItemDA = new WebService1.DA.Rest_ProductMenuItemDA();
            return myRest_ProductMenuItemDA.FindAllRest_ProductMenuItem(Criteria);
        }
        #endregion Restaurant menu

        #region Pub & Pansiyon menu
        /// <summary>
        /// Calls exactly the same DA method as FindAllProductMenuCategory above, so both operations
        /// return the same list for the same Criteria.
        /// </summary>
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.PPC_ProductMenuCategoryDATA> FindAllPPC_ProductMenuCategory(string Criteria)
        {
            WebService1.DA.PPC_ProductMenuCategoryDA myPPC_ProductMenuCategoryDA = new WebService1.DA.PPC_ProductMenuCategoryDA();
            return myPPC_ProductMenuCategoryDA.FindAllProductMenuCategory(Criteria);
        }

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.PPC_ProductMenuDATA> FindAllPPC_ProductMenu(string Criteria)
        {
            WebService1.DA.PPC_ProductMenuDA myPPC_ProductMenuDA = new WebService1.DA.PPC_ProductMenuDA();
            return myPPC_ProductMenuDA.FindAllPPC_ProductMenu(Criteria);
        }

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.PPC_ProductMenuItemDATA> FindAllPPC_ProductMenuItem(string Criteria)
        {
            WebService1.DA.PPC_ProductMenuItemDA myPPC_ProductMenuItemDA = new WebService1.DA.PPC_ProductMenuItemDA();
            return myPPC_ProductMenuItemDA.FindAllPPC_ProductMenuItem(Criteria);
        }
        #endregion Pub & Pansiyon menu

        #region Anbar
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.AnbarDATA> FindAllAnbar()
        {
            WebService1.DA.AnbarDA myAnbarDA = new WebService1.DA.AnbarDA();
            return myAnbarDA.FindAllAnbar();
        }
        #endregion Anbar

        #region Location
        /// <summary>
        /// Returns whatever GetById yields for an unknown id, because this method adds no null
        /// check of its own.
        /// </summary>
        [WebMethod]
        public WebService1.DATA.RestInvoiceLocationDATA FindLocationById(int Location_Id)
        {
            WebService1.DA.RestInvoiceLocationDA LocationDA = new WebService1.DA.RestInvoiceLocationDA();

            return LocationDA.GetById(Location_Id);
        }
        #endregion Location
        
        #region SoftwareSettings
        /// <summary>
        /// Reads a global setting by name as an int. GetSettingBoolByName and GetSettingByName read
        /// by name as bool and string through the same SoftwareSettingDA class.
        /// </summary>
        [WebMethod]
        public int GetSettingIdByName(string Setup1Name)
        {
            WebService1.DA.SoftwareSettingDA mySoftwareSettingDA = new WebService1.DA.SoftwareSettingDA();
            return mySoftwareSettingDA.GetIdByName(Setup1Name);
        }

        [WebMethod]
        public bool GetSettingBoolByName(string Setup1Name)
        {
            WebService1.DA.SoftwareSettingDA mySoftwareSettingDA = new WebService1.DA.SoftwareSettingDA();
            return mySoftwareSettingDA.GetBoolByName(Setup1Name);
        }

        /// <summary>
        /// The machine key is the ServerName app setting, lower-cased before the lookup in the same
        /// way RestInvoicePrintAndroid builds its key. If the key is missing from configuration,
        /// AppSettings returns null and the ToString call throws before any lookup happens.
        /// </summary>
        [WebMethod]
        public bool GetMyPcDefaultBoolByName(string name)
        {
            WebService1.DA.MyPcDefaultDA myMyPcDefaultDA = new WebService1.DA.MyPcDefaultDA();
            string pcName = System.Configuration.ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
            return myMyPcDefaultDA.GetBoolByName(pcName, name);
        }

        /// <summary>
        /// Uses the same machine key as GetMyPcDefaultBoolByName and returns the int form of the
        /// named default.
        /// </summary>
        [WebMethod]
        public int GetMyPcDefaultIdByName(string name)
        {
            WebService1.DA.MyPcDefaultDA myMyPcDefaultDA = new WebService1.DA.MyPcDefaultDA();
            string pcName = System.Configuration.ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
            return myMyPcDefaultDA.GetIdByName(pcName, name);
        }

        /// <summary>
        /// Returns the string form of a global setting through SoftwareSettingDA.GetStringByName.
        /// </summary>
        [WebMethod]
        public string GetSettingByName(string Setup1Name)
        {
            WebService1.DA.SoftwareSettingDA mySoftwareSettingDA = new WebService1.DA.SoftwareSettingDA();
            return mySoftwareSettingDA.GetStringByName(Setup1Name);
        }

        /// <summary>
        /// Per-user variant of the setting lookup. SetupNetDA reads the value for the given UserId,
        /// which is the same source RestInvoicePrintAndroid uses for its font and layout settings.
        /// </summary>
        [WebMethod]
        public string GetSettingByNameSetupNet(int UserId, string Setup1Name)
        {
            WebService1.DA.SetupNetDA mySetupNetDA = new WebService1.DA.SetupNetDA();
            return mySetupNetDA.GetStringByName(UserId, Setup1Name);
        }
        #endregion SoftwareSettings

        #region Adjustment

        [WebMethod]
        public WebService1.DATA.AdjustmentDATA GetAdjustmentById(int Adjustment_Id)
        {
            WebService1.DA.AdjustmentDA AdjustmentDA = new WebService1.DA.AdjustmentDA();

            return AdjustmentDA.GetById(Adjustment_Id);
        }
        #endregion Adjustment
        #region Product
        /// <summary>
        /// GetmyProduct and GetmyProductById both take a product id but call different DA methods
        /// (GetById and GetmyProductById). A change to one does not affect the other.
        /// </summary>
        [WebMethod]
        public WebService1.DATA.ProductData GetmyProduct(int Product_ID)
        {
            WebService1.DA.ProductDA ProductDA = new WebService1.DA.ProductDA();

            return ProductDA.GetById(Product_ID);
        }

        [WebMethod]
        public WebService1.DATA.ProductData GetmyProductById(int ProductId)
        {
            WebService1.DA.ProductDA ProductDA = new WebService1.DA.ProductDA();

            return ProductDA.GetmyProductById(ProductId);
        }

        /// <summary>
        /// The decimal amount is computed by Product_AnbarDA. Arguments are passed in the order
        /// AnbarId, then ProductId, which matches the DA call.
        /// </summary>
        [WebMethod]
        public decimal GetRealExistOfProductInAnbar(int AnbarId, int ProductId)
        {
            WebService1.DA.Product_AnbarDA Product_AnbarDA = new WebService1.DA.Product_AnbarDA();

            return Product_AnbarDA.GetRealExistOfProductInAnbar(AnbarId, ProductId);
        }

        /// <summary>
        /// Looks a product up by code alone. GetProductByCodeInAnbar below restricts the search to
        /// one Anbar.
        /// </summary>
        [WebMethod]
        public WebService1.DATA.ProductData GetmyProductByCode(string ProductCode)
        {
            WebService1.DA.ProductDA ProductDA = new WebService1.DA.ProductDA();

            return ProductDA.GetByCode(ProductCode);
        }

        /// <summary>
        /// Searches within a single Anbar, unlike GetmyProductByCode, which searches by code alone.
        /// </summary>
        [WebMethod]
        public WebService1.DATA.ProductData GetProductByCodeInAnbar(int AnbarId, string ProductCode)
        {
            WebService1.DA.ProductDA ProductDA = new WebService1.DA.ProductDA();

            return ProductDA.GetProductByCodeInAnbar(AnbarId, ProductCode);
        }

        [WebMethod]
        public WebService1.DATA.ProductData GetmyProductByFanniCode(string ProductFanniCode)
        {
            WebService1.DA.ProductDA ProductDA = new WebService1.DA.ProductDA();

            return ProductDA.GetByFanniCode(ProductFanniCode);
        }

        /// <summary>
        /// Name search on a partial Criteria string. The ForAnbargardani variant below passes the
        /// same argument to a separate DA query.
        /// </summary>
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.ProductData> GetmyProductListByPartioalName(string Criteria)
        {
            WebService1.DA.ProductDA ProductDA = new WebService1.DA.ProductDA();

            return ProductDA.GetmyProductListByPartioalName(Criteria);

        }

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.ProductData> GetmyProductListByPartioalNameForAnbargardani(string Criteria)
        {
            WebService1.DA.ProductDA ProductDA = new WebService1.DA.ProductDA();

            return ProductDA.GetmyProductListByPartioalNameForAnbargardani(Criteria);

        }


        /// <summary>
        /// Searches ProductCodeDA rather than ProductDA and returns a ProductCodeDATA instead of a
        /// ProductData, so the caller gets the code record, not the product itself.
        /// </summary>
        [WebMethod]
        public WebService1.DATA.ProductCodeDATA GetProductByOtherCode(string ProductCode)
        {
            WebService1.DA.ProductCodeDA ProductCodeDA = new WebService1.DA.ProductCodeDA();

            return ProductCodeDA.GetByCode(ProductCode);

        }
        #endregion Product
        #region Room
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.RoomDATA> GetAllRoom()
        {
            WebService1.DA.RoomDA RoomDA = new WebService1.DA.RoomDA();
            return RoomDA.GetAllRoom();
        }
        #endregion Room
        #region UOM
        [WebMethod]
        public WebService1.DATA.UOMData UOMGetById(int UOM_Id)
        {
            WebService1.DA.UOMDA UOMDA = new WebService1.DA.UOMDA();

            return UOMDA.GetById(UOM_Id);
        }
        #endregion UOM
        #region Pro_UOM
        [WebMethod]
        public WebService1.DATA.Pro_UOMDATA ProUOMGetByCode(string ProCode)
        {
            WebService1.DA.Pro_UOMDA Pro_UOMDA = new WebService1.DA.Pro_UOMDA();

            return Pro_UOMDA.GetByCode(ProCode);
        }
        #endregion Pro_UOM
        #region Product_Anbar
        [WebMethod]
        public WebService1.DATA.Product_AnbarDATA GetmyProductAnbar(int Product_AnbarID)
        {
            WebService1.DA.Product_AnbarDA Product_AnbarDA = new WebService1.DA.Product_AnbarDA();

            return Product_AnbarDA.GetById(Product_AnbarID);
        }

        /// <summary>
        /// Finds the Product_Anbar row by its pair of ids, rather than by Product_AnbarID as
        /// GetmyProductAnbar does.
        /// </summary>
        [WebMethod]
        public WebService1.DATA.Product_AnbarDATA GetmyProductByAnbarIdProductId(int AnbarId, int ProductId)
        {
            WebService1.DA.Product_AnbarDA Product_AnbarDA = new WebService1.DA.Product_AnbarDA();
            return Product_AnbarDA.GetByAnbarIdProductId(AnbarId, ProductId);
        }
        #endregion Product_Anbar
        #region User
        /// <summary>
        /// FindAllUser returns UsersDATA, while GetAllUser below returns UserDATA. Both go through
        /// UserDA with the same Criteria but are separate DA queries.
        /// </summary>
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.UsersDATA> FindAllUser(string Criteria)
        {
            WebService1.DA.UserDA UserDA = new WebService1.DA.UserDA();
            return UserDA.FindAllUser(Criteria);
        }
        #endregion User
        #region ///Get

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.AdjustmentDATA> FindAllAdjustment()
        {
            WebService1.DA.AdjustmentDA AdjustmentDA = new WebService1.DA.AdjustmentDA();
            return AdjustmentDA.FindAllAdjustment();
        }

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.AdjustmentTypeDATA> FindAllAdjustmentType()
        {
            WebService1.DA.AdjustmentTypeDA AdjustmentTypeDA = new WebService1.DA.AdjustmentTypeDA();
            return AdjustmentTypeDA.FindAllAdjustmentType();
        }

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.StatusDATA> FindAllStatus()
        {
            WebService1.DA.StatusDA StatusDA = new WebService1.DA.StatusDA();
            return StatusDA.FindAllStatus();
        }

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.UserDATA> GetAllUser(string Criteria)
        {
            WebService1.DA.UserDA UserDA = new WebService1.DA.UserDA();
            return UserDA.GetAllUser(Criteria);
        }

        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.RemotePrinterDATA> GetAllRemotePrinter(string Criteria)
        {
            WebService1.DA.RemotePrinterDA RemotePrinterDA = new WebService1.DA.RemotePrinterDA();
            return RemotePrinterDA.GetAllRemotePrinter(Criteria);
        }

        #endregion ///Get
        #region Room

        [WebMethod]
        public WebService1.DATA.RoomDATA GetRoomByRoomNumber(int RoomNumber)
        {
            WebService1.DA.RoomDA RoomDA = new WebService1.DA.RoomDA();

            return RoomDA.GetRoomByRoomNumber(RoomNumber);
        }
        #endregion Room
        #region Room_Customer        
        [WebMethod]
        public WebService1.DATA.Room_CustomerDATA GetRoom_CustomerByRoom_CustomerId(int Room_CustomerId)
        {
            WebService1.DA.Room_CustomerDA Room_CustomerDA = new WebService1.DA.Room_CustomerDA();

            return Room_CustomerDA.GetRoom_CustomerByRoom_CustomerId(Room_CustomerId);
        }
        #endregion Room_Customer

        #region User

        [WebMethod]
        public WebService1.DATA.UserDATA GetUserById(int UserId)
        {
            WebService1.DA.UserDA myUserDA = new WebService1.DA.UserDA();
            return myUserDA.GetUserById(UserId);
        }

        #endregion User

        #region RemotePrinter

        [WebMethod]
        public WebService1.DATA.RemotePrinterDATA GetRemotePrinterById(int RemotePrinterId)
        {
            WebService1.DA.RemotePrinterDA RemotePrinterDA = new WebService1.DA.RemotePrinterDA();

            return RemotePrinterDA.GetRemotePrinterById(RemotePrinterId);
        }
        #endregion RemotePrinter
        //FindDTO
        #region RestInvoiceCommentMenu
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DTO.RestInvoiceCommentMenuDTO> RestInvoiceCommentMenuFindDTO(string Criteria)
        {
            // Lookup driven by Criteria. FindAllRestInvoiceCommentMenu below takes no criteria and
            // returns the same DTO type.
            WebService1.DA.RestInvoiceCommentMenuDA RestInvoiceCommentMenuDA = new WebService1.DA.RestInvoiceCommentMenuDA();
            return RestInvoiceCommentMenuDA.FindDTO(Criteria);
        }
        #endregion RestInvoiceCommentMenu

        #region RestInvoiceCommentMenu_ForAndroid 11/4/2016
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DTO.RestInvoiceCommentMenuDTO> FindAllRestInvoiceCommentMenu()
        {
            WebService1.DA.RestInvoiceCommentMenuDA RestInvoiceCommentMenuDA = new WebService1.DA.RestInvoiceCommentMenuDA();
            return RestInvoiceCommentMenuDA.FindAllRestInvoiceCommentMenu();
        }
        #endregion RestInvoiceCommentMenu_ForAndroid


        #region RestInvoiceComment_ForAndroid 11/4/2016
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.RestInvoiceCommentDATA> FindAllRestInvoiceComment()
        {
            WebService1.DA.RestInvoiceCommentDA RestInvoiceCommentDA = new WebService1.DA.RestInvoiceCommentDA();
            return RestInvoiceCommentDA.FindAllRestInvoiceComment();
        }
        #endregion RestInvoiceComment_ForAndroid

        #region RestInvoiceCommentMenuItem
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DTO.RestInvoiceCommentMenuItemDTO> RestInvoiceCommentMenuItemFindDTO(string Criteria)
        {
            WebService1.DA.RestInvoiceCommentMenuItemDA RestInvoiceCommentMenuItemDA = new WebService1.DA.RestInvoiceCommentMenuItemDA();
            return RestInvoiceCommentMenuItemDA.FindDTO(Criteria);
        }
        #endregion RestInvoiceCommentMenuItem

        #region RestInvoiceCommentMenuItem_ForAndroid 11/4/2016
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DTO.RestInvoiceCommentMenuItemDTO> FindAllRestInvoiceCommentMenuItem()
        {
            WebService1.DA.RestInvoiceCommentMenuItemDA RestInvoiceCommentMenuItemDA = new WebService1.DA.RestInvoiceCommentMenuItemDA();
            return RestInvoiceCommentMenuItemDA.FindAllRestInvoiceCommentMenuItem();
        }
        #endregion RestInvoiceCommentMenuItem_ForAndroid

        #region Product_Anbar
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.Product_AnbarDATA> FindAllProduct_Anbar(string Criteria)
        {
            WebService1.DA.Product_AnbarDA Product_AnbarDA = new WebService1.DA.Product_AnbarDA();
            return Product_AnbarDA.FindAllProduct_Anbar(Criteria);
        }
        #endregion Product_Anbar
        #region Product
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.ProductData> FindAllProduct(string Criteria)
        {
            WebService1.DA.ProductDA ProductDA = new WebService1.DA.ProductDA();
            return ProductDA.FindAllProduct(Criteria);
        }
        #endregion Product
        #region UOM
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.UOMData> FindAllUOM(string Criteria)
        {
            WebService1.DA.UOMDA UOMDA = new WebService1.DA.UOMDA();
            return UOMDA.FindAllUOM();
        }
        #endregion UOM
        #region ProductMainGroup
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.ProductMainGroupDATA> FindAllProductMainGroup(string Criteria)
        {
            WebService1.DA.ProductMainGroupDA ProductMainGroupDA = new WebService1.DA.ProductMainGroupDA();
            return ProductMainGroupDA.FindAllProductMainGroup(Criteria);
        }
        #endregion ProductMainGroup
        #region ProductSubGroup
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.ProductSubGroupDATA> FindAllProductSubGroup(string Criteria)
        {
            WebService1.DA.ProductSubGroupDA ProductSubGroupDA = new WebService1.DA.ProductSubGroupDA();
            return ProductSubGroupDA.FindAllProductSubGroup(Criteria);
        }
        #endregion ProductSubGroup
        #region BankAccounts
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.BankAccountsDATA> FindAllBankAccounts()
        {
            WebService1.DA.BankAccountsDA BankAccountsDA = new WebService1.DA.BankAccountsDA();
            return BankAccountsDA.FindAllBankAccounts();
        }
        #endregion BankAccounts
        #region Banks
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.BanksDATA> FindAllBanks()
        {
            WebService1.DA.BanksDA BanksDA = new WebService1.DA.BanksDA();
            return BanksDA.FindAllBanks();
        }
        #endregion Banks
        #region CustomerEvrobex
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.CustomerEvrobexDATA> FindAllCustomer(string Criteria)
        {
            WebService1.DA.CustomerEvrobexDA CustomerEvrobexDA = new WebService1.DA.CustomerEvrobexDA();
            return CustomerEvrobexDA.FindAllCustomer(Criteria);
        }


        /// <summary>
        /// Returns CustomerEtebarDTO records filtered by Criteria, from the same CustomerEvrobexDA
        /// that FindAllCustomer uses.
        /// </summary>
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DTO.CustomerEtebarDTO> FindCustomerEtebar(string Criteria)
        {
            WebService1.DA.CustomerEvrobexDA CustomerEvrobexDA = new WebService1.DA.CustomerEvrobexDA();
            return CustomerEvrobexDA.FindCustomerEtebar(Criteria);
        }

        #endregion CustomerEvrobex

        #region SellType
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DATA.SellTypeDATA> FindAllSellType()
        {
            WebService1.DA.SellTypeDA SellTypeDA = new WebService1.DA.SellTypeDA();
            return SellTypeDA.FindAllSellType();
        }
        #endregion SellType

        #region ProductMenu
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DTO.ProductMenuDTO> ProductMenuFindDTO(string Criteria)
        {
            WebService1.DA.ProductMenuDA ProductMenuDA = new WebService1.DA.ProductMenuDA();
            return ProductMenuDA.FindDTO(Criteria);
        }
        #endregion ProductMenu

        #region ProductMenuItem
        [WebMethod]
        public System.Collections.Generic.List<WebService1.DTO.ProductMenuItemDTO> ProductMenuItemFindDTO(string Criteria)
        {
            WebService1.DA.ProductMenuItemDA ProductMenuItemDA = new WebService1.DA.ProductMenuItemDA();
            return ProductMenuItemDA.FindDTO(Criteria);
        }
        #endregion ProductMenuItem

         #region Encryption

        /// <summary>
        /// Not marked [WebMethod], so it can only be called from server code and is not a SOAP
        /// operation. The CryptoStream writes through the Rijndael encryptor into a MemoryStream.
        /// Close must run before ToArray, because closing flushes the final padded block; without
        /// it the output would be short by up to one block.
        /// </summary>
        public byte[] EncryptArray(byte[] clearData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();

            // Rijndael.Create keeps its default CBC mode and PKCS7 padding, so the ciphertext is
            // always a whole number of 16-byte blocks.
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            cs.Close();

            byte[] encryptedData = ms.ToArray();
            return encryptedData;
        }
        /// <summary>
        /// Text is encoded as UTF-16 (Encoding.Unicode) before encryption. For example, "ab"
        /// becomes 4 bytes, is padded to one 16-byte block, and comes back as a 24-character Base64
        /// string.
        /// </summary>
        [WebMethod]
        public string Encrypt(string clearText, string Password)
        {
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            // The key derivation uses a fixed salt literal that must stay byte-for-byte identical
            // to the one in Decrypt. Changing either one makes earlier ciphertexts impossible to
            // decrypt.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            // The first GetBytes(32) call yields the 256-bit key and the next GetBytes(16) yields
            // the IV. PasswordDeriveBytes continues its output stream between calls, so Decrypt
            // must request the same sizes in the same order to get the same pair.
            byte[] encryptedData = EncryptArray(clearBytes,
                     pdb.GetBytes(32), pdb.GetBytes(16));
            return Convert.ToBase64String(encryptedData);
        }
        /// <summary>
        /// Mirror of EncryptArray using a decryptor. Padding is checked and removed when Close
        /// flushes, so a wrong key usually throws a CryptographicException there instead of
        /// returning data.
        /// </summary>
        public byte[] DecryptArray(byte[] cipherData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms,
                alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            byte[] decryptedData = ms.ToArray();
            return decryptedData;
        }
        /// <summary>
        /// Reverses Encrypt only for the same password. A cipherText that is not valid Base64
        /// throws FormatException before any decryption starts.
        /// </summary>
        [WebMethod]
        public string Decrypt(string cipherText, string Password)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password,
                new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            byte[] decryptedData = DecryptArray(cipherBytes,
                     pdb.GetBytes(32), pdb.GetBytes(16));

            // Decodes with Encoding.Unicode to match the UTF-16 encoding used in Encrypt; using
            // another encoding here would garble the text.
            return System.Text.Encoding.Unicode.GetString(decryptedData);
        }
        #endregion Encryption
    }
}
