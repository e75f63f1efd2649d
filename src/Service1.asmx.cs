/*
 * Exposes ASMX SOAP operations for mobile clients: lookup lists, stock-count and order entry, and
 * the create/update/delete cycle of speed invoices (restaurant type 'D' and market type 'S'). Each
 * web method builds fresh DA objects per call, so the class holds no state between requests and
 * every call stands alone. Header inserts (InsertAnbargardaniFromAndroid, InsertProductOrder,
 * InsertInvoiceRest, InsertInvoiceMarket) return the new row id, and the client passes that id to
 * the matching per-line insert, one item per call. Money totals arrive as strings and are parsed
 * with the invariant culture, so any text that fails to parse becomes 0 instead of raising an
 * error. Dates come in or are produced as Shamsi strings and are converted with CommonDA before
 * storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;



using WebService1.DA;
using WebService1.DATA;
using WebService1.DTO;
using System.Globalization;

namespace WebService1
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class Service1 : System.Web.Services.WebService
    {

        /// <summary>
        /// Takes no input and uses no DA class, so it answers with a fixed string even when no
        /// database call would succeed.
        /// </summary>
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World 3";
        }

        /// <summary>
        /// Criteria is passed unchanged to the DA; its format and how it filters are decided there,
        /// not here.
        /// </summary>
        [WebMethod]
        public List<Pro_SellTypeDATA> FindAllPro_SellType(string Criteria)
        {
            Pro_SellTypeDA proSellTypeDA = new Pro_SellTypeDA();
            return proSellTypeDA.FindAllPro_SellType(Criteria);
        }


        /// <summary>
        /// Takes no filter, so it returns whatever full unit-of-measure list FindAllPro_UOM
        /// produces.
        /// </summary>
        [WebMethod]
        public List<Pro_UOMDATA> FindAllPro_UOM()
        {
            Pro_UOMDA PuomDA = new Pro_UOMDA();
            return PuomDA.FindAllPro_UOM();
        }


        /// <summary>
        /// Pass-through like FindAllPro_SellType: Criteria reaches ProductCodeDA as given and the
        /// list comes back as is.
        /// </summary>
        [WebMethod]
        public List<ProductCodeDATA> FindAllProductCodes(string Criteria)
        {
            ProductCodeDA ProductCodeDA = new ProductCodeDA();
            return ProductCodeDA.FindAllProductCodes(Criteria);
        }


        /// <summary>
        /// Returns DTO rows built by SanadDA; FindMororeHesabHaRizSanadIndexList and
        /// FindMororeHesabHaRizInvoiceItemsList take the same kind of Criteria string and return
        /// the related index and invoice-item rows.
        /// </summary>
        [WebMethod]
        public List<MororeHesabhaRizDTO> FindMororeHesabHaRizList(string Criteria)
        {
            SanadDA sanadDA = new SanadDA();
            return sanadDA.FindMororeHesabHaRizList(Criteria);
        }


        /// <summary>
        /// A separate SanadDA instance is created per call, so nothing is shared with
        /// FindMororeHesabHaRizList even when both are called together.
        /// </summary>
        [WebMethod]
        public List<MororeHesabhaRizSanadIndexDATA> FindMororeHesabHaRizSanadIndexList(string Criteria)
        {
            SanadDA sanadDA = new SanadDA();
            return sanadDA.FindMororeHesabHaRizSanadIndexList(Criteria);
        }

        /// <summary>
        /// Uses InvoiceItemsDA rather than SanadDA, although the Criteria parameter follows the
        /// same pass-through pattern.
        /// </summary>
        [WebMethod]
        public List<MororeHesabhaRizInvoiceItemsDTO> FindMororeHesabHaRizInvoiceItemsList(string Criteria)
        {
            InvoiceItemsDA invoiceItemsDA = new InvoiceItemsDA();
            return invoiceItemsDA.FindMororeHesabHaRizInvoiceItemsList(Criteria);
        }


        /// <summary>
        /// Creates the header of a stock count and returns its new id; the client must keep that id
        /// and send it as AnbargardaniFromAndroidId to InsertAnbargardaniItemFromAndroid for each
        /// counted product.
        /// </summary>
        [WebMethod]
        public int InsertAnbargardaniFromAndroid(int AnbargardaniNumber, string AnbargadaniShamsiDate, string AnbargardaniTime, int UserId, int Shenaseh, int FewRadif)
        {
            int id = 0;
            AnbargardaniFromAndroidDA anbargardaniFromAndroidDA = new AnbargardaniFromAndroidDA();
            CommonDA commonDA = new CommonDA();
            AnbargardaniFromAndroidDATA anbargardaniFromAndroidDATA = new AnbargardaniFromAndroidDATA();
            anbargardaniFromAndroidDATA.AnbargardaniNumber = AnbargardaniNumber;
            // The client sends a Shamsi date string; it is converted to the stored Miladi value
            // here, while the time stays as the raw string the client sent.
            anbargardaniFromAndroidDATA.AnbargadaniDate = commonDA.ShamsiToMiladi(AnbargadaniShamsiDate);
            anbargardaniFromAndroidDATA.AnbargardaniTime = AnbargardaniTime;
            anbargardaniFromAndroidDATA.UserId = UserId;
            anbargardaniFromAndroidDATA.Shenaseh = Shenaseh;
            anbargardaniFromAndroidDATA.FewRadif = FewRadif;
            // id is whatever AnbargardaniFromAndroidDA.Insert returns; the method adds no check of
            // its own, so a 0 or failure value from the DA reaches the client unchanged.
            id = anbargardaniFromAndroidDA.Insert(anbargardaniFromAndroidDATA);
            return id;
        }



        /// <summary>
        /// Adds one counted line under a header created by InsertAnbargardaniFromAndroid; the
        /// header id is stored as given, with no lookup to confirm it exists.
        /// </summary>
        [WebMethod]
        public void InsertAnbargardaniItemFromAndroid(int AnbargardaniFromAndroidId, int ProductId, string ProductCode, string ProductFanniCode, string ProductName, decimal Shomaresh)
        {
            AnbargardaniItemFromAndroidDA anbargardaniItemFromAndroidDA = new AnbargardaniItemFromAndroidDA();
            AnbargardaniItemFromAndroidDATA anbargardaniItemFromAndroidDATA = new AnbargardaniItemFromAndroidDATA();
            anbargardaniItemFromAndroidDATA.AnbargardaniFromAndroidId = AnbargardaniFromAndroidId;
            anbargardaniItemFromAndroidDATA.ProductId = ProductId;
            anbargardaniItemFromAndroidDATA.ProductCode = ProductCode;
            anbargardaniItemFromAndroidDATA.ProductFanniCode = ProductFanniCode;
            anbargardaniItemFromAndroidDATA.ProductName = ProductName;
            anbargardaniItemFromAndroidDATA.Shomaresh = Shomaresh;

            // Returns nothing, so the client gets no row id back; only an exception raised by the
            // DA would surface as a SOAP fault.
            anbargardaniItemFromAndroidDA.Insert(anbargardaniItemFromAndroidDATA);

        }

        /// <summary>
        /// Creates an order header and returns its id for later InsertProductOrderItem calls that
        /// carry it as ProductOrderId.
        /// </summary>
        [WebMethod]
        public int InsertProductOrder(int OrderNumber, string OrderShamsiDate, string OrderTime, int CustomerId, int UserId, string OrderType)
        {
            int id = 0;
            ProductOrderDA productOrderDA = new ProductOrderDA();

            CommonDA commonDA = new CommonDA();
            ProductOrderDATA productOrderDATA = new ProductOrderDATA();
            productOrderDATA.OrderNumber = OrderNumber;
            // Same Shamsi-to-Miladi conversion as the stock-count header; OrderTime is stored as
            // the client's string.
            productOrderDATA.OrderDate = commonDA.ShamsiToMiladi(OrderShamsiDate);
            productOrderDATA.OrderTime = OrderTime;
            productOrderDATA.CustomerId = CustomerId;
            productOrderDATA.UserId = UserId;
            productOrderDATA.OrderType = OrderType;
            // Every order from this method gets the same fixed Persian description, which marks it
            // as entered from this endpoint regardless of client input.
            productOrderDATA.Description = "ثبت سفارش از طریق تبلت";

            id = productOrderDA.Insert(productOrderDATA);
            return id;
        }


        /// <summary>
        /// Builds one order line and computes all of its money fields on the server from the
        /// product record, so the client sends only quantity and box count, never prices.
        /// </summary>
        [WebMethod]
        public void InsertProductOrderItem(int ProductOrderId, int AnbarId, int ProductId, string ProductCode, string ProductFanniCode,
            string Few, int FewBox)
        {
            Product_AnbarDA product_AnbarDA = new Product_AnbarDA();


            // All later price, unit and tax values come from this record; the code reads
            // Product_AnbarDATA.TheProduct directly, so it depends on the DA returning an object
            // with TheProduct filled for this AnbarId/ProductId pair.
            Product_AnbarDATA Product_AnbarDATA = product_AnbarDA.GetByAnbarIdProductId(AnbarId, ProductId);

            ProductOrderItemDA productOrderItemDA = new ProductOrderItemDA();
            ProductOrderItemDATA productOrderItemDATA = new ProductOrderItemDATA();
            productOrderItemDATA.ProductOrderId = ProductOrderId;
            productOrderItemDATA.AnbarId = AnbarId;
            productOrderItemDATA.ProductId = ProductId;
            productOrderItemDATA.ProductCode = ProductCode;
            productOrderItemDATA.ProductFanniCode = ProductFanniCode;
            decimal Few_decimal = 0;
            // Few arrives as text; NumberStyles.Any with the invariant culture takes '.' as the
            // decimal point and ',' as a group separator, so "2.5" gives 2.5, "2,5" gives 25, and
            // unparsable text leaves Few_decimal at 0, which zeroes every amount below.
            decimal.TryParse(Few, NumberStyles.Any, CultureInfo.InvariantCulture, out Few_decimal);
            productOrderItemDATA.Few = Few_decimal;
            // Base unit and chosen unit are both the product's own unit, and FewInUOM is fixed at
            // 1 next, so the quantity is always taken in the base unit.
            productOrderItemDATA.BaseUOMId = Product_AnbarDATA.TheProduct.UOMId;
            productOrderItemDATA.UOMId = Product_AnbarDATA.TheProduct.UOMId;
            productOrderItemDATA.FewInUOM = 1;
            productOrderItemDATA.Price = Product_AnbarDATA.TheProduct.SalePrice;
            // Example: Few 2 at SalePrice 1000 gives SubTotalPrice 2000.
            productOrderItemDATA.SubTotalPrice = productOrderItemDATA.Few * productOrderItemDATA.Price;
            productOrderItemDATA.DiscountPercent = Product_AnbarDATA.TheProduct.PercentDiscount;
            // Discount is a percentage of the subtotal: with PercentDiscount 10, 2000 * 10 / 100 =
            // 200.
            productOrderItemDATA.DiscountValue = productOrderItemDATA.SubTotalPrice * productOrderItemDATA.DiscountPercent / 100;
            productOrderItemDATA.Maliat = 0;
            productOrderItemDATA.Avarez = 0;
            // Tax and levy stay 0 unless the product has Include_MaliatAvarez set to true; both
            // are charged on the amount after discount.
            if (Product_AnbarDATA.TheProduct.Include_MaliatAvarez == true)
            {
                // With Maliat 6: (2000 - 200) * 6 / 100 = 108; with Avarez 3 the next line gives
                // 1800 * 3 / 100 = 54.
                productOrderItemDATA.Maliat = (productOrderItemDATA.SubTotalPrice - productOrderItemDATA.DiscountValue) * Product_AnbarDATA.TheProduct.Maliat / 100;
                productOrderItemDATA.Avarez = (productOrderItemDATA.SubTotalPrice - productOrderItemDATA.DiscountValue) * Product_AnbarDATA.TheProduct.Avarez / 100;
            }
            // Continuing the example: 2000 - 200 + 108 + 54 = 1962; with the tax flag off it would
            // be 1800.
            productOrderItemDATA.TotalPrice = productOrderItemDATA.SubTotalPrice - productOrderItemDATA.DiscountValue + productOrderItemDATA.Maliat + productOrderItemDATA.Avarez;
            productOrderItemDATA.Description = "";
            // FewBox is stored as sent and plays no part in any of the price figures above.
            productOrderItemDATA.FewBox = FewBox;

            productOrderItemDA.Insert(productOrderItemDATA);
        }





        #region زده و رستوران


        /// <summary>
        /// Lets a client take the date from the server clock instead of its own, returning the
        /// Shamsi form of the server's DateTime.Now.
        /// </summary>
        [WebMethod]
        public string GetCurrentShamsiDateFromServer()
        {
            string CurShamsiDate = "";
            CommonDA commonDA = new CommonDA();
            DateTime curDateTime = DateTime.Now;
            // Only the Shamsi string is returned; the time of day is discarded by the conversion
            // result's string form as produced by MiladiToShamsi.
            CurShamsiDate = commonDA.MiladiToShamsi(curDateTime);
            return CurShamsiDate;
        }

        /// <summary>
        /// Thin wrapper; the meaning of the returned status number is defined by
        /// SpeedInvoiceDA.GetStatusId.
        /// </summary>
        [WebMethod]
        public int GetStatusId(int SpeedInvoiceId)
        {
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            return speedInvoiceDA.GetStatusId(SpeedInvoiceId);
        }

        /// <summary>
        /// Returns the bool computed by SpeedInvoiceDA.GetStatuOfEditting for this invoice; the
        /// method name is kept as the DA spells it.
        /// </summary>
        [WebMethod]
        public bool GetStatuOfEditting(int SpeedInvoiceId)
        {
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            return speedInvoiceDA.GetStatuOfEditting(SpeedInvoiceId);
        }

        /// <summary>
        /// Despite the name it returns a list: all item rows the DA's FillSpeedInvoiceListAndroid
        /// yields for the invoice id.
        /// </summary>
        [WebMethod]
        public List<SpeedInvoiceItemDATA> GetSpeedInvoiceItemById(int SpeedInvoiceId)
        {
            SpeedInvoiceItemDA speedInvoiceItemDA = new SpeedInvoiceItemDA();
            return speedInvoiceItemDA.FillSpeedInvoiceListAndroid(SpeedInvoiceId);
        }


        /// <summary>
        /// Same input and result type as GetSpeedInvoiceItemById but served by a separate DA
        /// method, GetSpeedInvoiceItemByIdEVROBEX, whose row selection may differ.
        /// </summary>
        [WebMethod]
        public List<SpeedInvoiceItemDATA> GetSpeedInvoiceItemByIdEVROBEX(int SpeedInvoiceId)
        {
            SpeedInvoiceItemDA speedInvoiceItemDA = new SpeedInvoiceItemDA();
            return speedInvoiceItemDA.GetSpeedInvoiceItemByIdEVROBEX(SpeedInvoiceId);
        }


        /// <summary>
        /// Returns the single CustomerDATA that CustomerDA.GetById yields; what happens for an
        /// unknown id is decided by the DA.
        /// </summary>
        [WebMethod]
        public CustomerDATA GetCustomerById(int CustomerId)
        {
            CustomerDA customerDA = new CustomerDA();
            return customerDA.GetById(CustomerId);
        }

        /// <summary>
        /// Returns the Android-shaped invoice object, the same type the insert and update methods
        /// below build and send.
        /// </summary>
        [WebMethod]
        public SpeedInvoiceAndroidDATA GetSpeedInvoiceById(int SpeedInvoiceId)
        {
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            return speedInvoiceDA.GetByIdAndroid(SpeedInvoiceId);
        }


        /// <summary>
        /// Parallel to GetSpeedInvoiceById but through GetSpeedInvoiceByIdEVROBEX, returning the
        /// same SpeedInvoiceAndroidDATA type.
        /// </summary>
        [WebMethod]
        public SpeedInvoiceAndroidDATA GetSpeedInvoiceByIdEVROBEX(int SpeedInvoiceId)
        {
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            return speedInvoiceDA.GetSpeedInvoiceByIdEVROBEX(SpeedInvoiceId);
        }

        /// <summary>
        /// Lists adjustment rows for one invoice; DeleteInvoiceAdjustment removes rows keyed by the
        /// same invoice id.
        /// </summary>
        [WebMethod]
        public List<SpeedInvoiceAdjustmentDATA> GetSpeedInvoiceAdjustmentBySpeedInvoiceId(int SpeedInvoiceId)
        {
            SpeedInvoiceAdjustmentDA speedInvoiceAdjustmentDA = new SpeedInvoiceAdjustmentDA();
            return speedInvoiceAdjustmentDA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(SpeedInvoiceId);
        }

        /// <summary>
        /// Lists Vaseteh rows keyed by the invoice id; the insert and update methods here always
        /// set InvoiceVasetehId to 0 and never write these rows.
        /// </summary>
        [WebMethod]
        public List<SpeedInvoiceVasetehDATA> GetSpeedInvoiceVasetehBySpeedInvoiceId(int SpeedInvoiceId)
        {
            SpeedInvoiceVasetehDA speedInvoiceVasetehDA = new SpeedInvoiceVasetehDA();
            return speedInvoiceVasetehDA.GetSpeedInvoiceVasetehBySpeedInvoiceId(SpeedInvoiceId);
        }

        /// <summary>
        /// Moves an invoice to another location and desk; the returned string is whatever message
        /// ChangeLocationOfSpeedInvoice produces.
        /// </summary>
        [WebMethod]
        public string ChangeLocationOfSpeedInvoice(int SpeedInvoiceId, int LocationId, int DeskNumber)
        {
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            return speedInvoiceDA.ChangeLocationOfSpeedInvoice(SpeedInvoiceId, LocationId, DeskNumber);
        }

        /// <summary>
        /// Deletes through SpeedInvoiceDA.Delete and returns its string result; item and adjustment
        /// rows have their own delete methods here.
        /// </summary>
        [WebMethod]
        public string DeleteSpeedInvoice(int SpeedInvoiceId)
        {
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            return speedInvoiceDA.Delete(SpeedInvoiceId);
        }

        /// <summary>
        /// Returns the count or id the DA computes for this location/desk pair, letting a client
        /// check a desk before placing an invoice on it.
        /// </summary>
        [WebMethod]
        public int GetRepeatedDeskNumber(int LocationId, int DeskNumber)
        {
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            return speedInvoiceDA.GetRepeatedDeskNumber(LocationId, DeskNumber);
        }


        /// <summary>
        /// Builds a short list of restaurant invoices for a user: first fetches matching ids, then
        /// loads each invoice in full and copies only the fields the client shows.
        /// </summary>
        [WebMethod]
        public List<SpeedInvoiceDTO> FindSpeedInvoiceForUserId(int UserId)
        {
            List<SpeedInvoiceDTO> result = new List<SpeedInvoiceDTO>();
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            // An empty id list skips the loop and returns an empty list, never null.
            List<int> SpeedInvoiceIdList = speedInvoiceDA.FindSpeedInvoiceIdFordUserIdAndroid(UserId);
            for (int i = 0; i < SpeedInvoiceIdList.Count; i++)
            {
                SpeedInvoiceDATA speedInvoiceDATA = new SpeedInvoiceDATA();
                // One GetById call per id, so the number of database reads grows with the number
                // of open invoices; result order follows the id list.
                speedInvoiceDATA = speedInvoiceDA.GetById(SpeedInvoiceIdList[i]);
                SpeedInvoiceDTO speedInvoiceDTO = new SpeedInvoiceDTO();
                speedInvoiceDTO.SpeedInvoiceId = speedInvoiceDATA.SpeedInvoiceId;
                // Depends on GetById filling TheLocation and TheCustomer, since both are read
                // without a null check.
                speedInvoiceDTO.LocationName = speedInvoiceDATA.TheLocation.LocationName;
                speedInvoiceDTO.DeskNumber = speedInvoiceDATA.DeskNumber;
                speedInvoiceDTO.CustomerName = speedInvoiceDATA.TheCustomer.CustomerName;
                speedInvoiceDTO.Outer_Order = speedInvoiceDATA.Outer_Order;
                result.Add(speedInvoiceDTO);
            }
            return result;
        }


        /// <summary>
        /// Market counterpart of FindSpeedInvoiceForUserId: ids come from
        /// FindMarketSpeedInvoiceIdFordUserIdAndroid and each is loaded with the same GetById.
        /// </summary>
        [WebMethod]
        public List<SpeedInvoiceDTO> FindMarketSpeedInvoiceForUserId(int UserId)
        {
            List<SpeedInvoiceDTO> result = new List<SpeedInvoiceDTO>();
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            List<int> SpeedInvoiceIdList = speedInvoiceDA.FindMarketSpeedInvoiceIdFordUserIdAndroid(UserId);
            for (int i = 0; i < SpeedInvoiceIdList.Count; i++)
            {
                SpeedInvoiceDATA speedInvoiceDATA = new SpeedInvoiceDATA();
                speedInvoiceDATA = speedInvoiceDA.GetById(SpeedInvoiceIdList[i]);
                SpeedInvoiceDTO speedInvoiceDTO = new SpeedInvoiceDTO();
                speedInvoiceDTO.SpeedInvoiceId = speedInvoiceDATA.SpeedInvoiceId;
                // Market rows carry TotalPrice and customer name but no location, desk or
                // outer-order flag, as market invoices have no table.
                speedInvoiceDTO.TotalPrice = speedInvoiceDATA.TotalPrice;
                speedInvoiceDTO.CustomerName = speedInvoiceDATA.TheCustomer.CustomerName;
                result.Add(speedInvoiceDTO);
            }
            return result;
        }

        /// <summary>
        /// Creates a restaurant invoice (type 'D') and returns its new id for the InsertInvoiceItem
        /// calls that follow; returns 0 without touching the database when UserId is not positive.
        /// </summary>
        [WebMethod]
        public int InsertInvoiceRest(
                                   int CustomerId,
                                   int UserId,
                                   int StatusId,
                                   int LocationId,
                                   decimal DeskNumber,
                                   bool Outer_Order,
                                   string SubTotalPrice,
                                   string TotalCharge,
                                   string TotalDiscount,
                                   string TotalPrice,
                                   string Description,
                                   decimal TotalProduct,
                                   int FewGuest)
        {

            int id = 0;
            // This guard is the only input check; a 0 return tells the client nothing was written.
            if (UserId > 0)
            {
                CommonDA commonDA = new CommonDA();
                SoftwareSettingDA softwareSettingDA = new SoftwareSettingDA();


                SpeedInvoiceAndroidDATA speedInvoiceAndroidDATA = new SpeedInvoiceAndroidDATA();
                // The current date is turned into Shamsi and then back, so StartDate holds
                // whatever ShamsiToMiladi returns for today's Shamsi date, while the time of day
                // is stored separately in StartTime.
                string curShamsi = commonDA.MiladiToShamsi(DateTime.Now);
                speedInvoiceAndroidDATA.CustomerId = CustomerId;
                speedInvoiceAndroidDATA.InvoiceVasetehId = 0;
                speedInvoiceAndroidDATA.UserId = UserId;
                speedInvoiceAndroidDATA.StatusId = StatusId;
                speedInvoiceAndroidDATA.StartDate = commonDA.ShamsiToMiladi(curShamsi);
                speedInvoiceAndroidDATA.StartTime = commonDA.CurrentTimeLong();
                speedInvoiceAndroidDATA.LocationId = LocationId;
                speedInvoiceAndroidDATA.DeskNumber = DeskNumber;
                speedInvoiceAndroidDATA.Outer_Order = Outer_Order;
                decimal decimalVal = 0;
                // Each money string is parsed on its own; decimalVal is reset to 0 before every
                // TryParse so each failed parse stores 0 for that field only.
                decimal.TryParse(SubTotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.SubTotalPrice = decimalVal;
                decimalVal = 0;
                decimal.TryParse(TotalCharge, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.TotalCharge = decimalVal;
                decimalVal = 0;
                decimal.TryParse(TotalDiscount, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.TotalDiscount = decimalVal;

                // The setting named "AfterForoshOk" picks which payment field receives the net
                // amount: 1 fills FNaghd, 2 fills FNesieh, 4 fills Fcart.
                int PayType = softwareSettingDA.GetIdByName("AfterForoshOk");
                // Example: SubTotal 100000, Charge 5000, Discount 10000 puts 95000 into the chosen
                // field; any other setting value leaves all three payment fields at their
                // defaults.
                switch (PayType)
                {
                    case 1: //نقدی
                        speedInvoiceAndroidDATA.FNaghd = speedInvoiceAndroidDATA.SubTotalPrice + speedInvoiceAndroidDATA.TotalCharge - speedInvoiceAndroidDATA.TotalDiscount;
                        break;
                    case 2: //اعتباری
                        speedInvoiceAndroidDATA.FNesieh = speedInvoiceAndroidDATA.SubTotalPrice + speedInvoiceAndroidDATA.TotalCharge - speedInvoiceAndroidDATA.TotalDiscount;
                        break;
                    case 4: //کارتخوان
                        speedInvoiceAndroidDATA.Fcart = speedInvoiceAndroidDATA.SubTotalPrice + speedInvoiceAndroidDATA.TotalCharge - speedInvoiceAndroidDATA.TotalDiscount;
                        break;
                }
                // TotalPrice is taken from the client as sent, not recomputed from the parts
                // above, so it can differ from the payment amount.
                decimalVal = 0;
                decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.TotalPrice = decimalVal;
                speedInvoiceAndroidDATA.Description = Description;
                speedInvoiceAndroidDATA.TotalProduct = TotalProduct;
                speedInvoiceAndroidDATA.SaveFlag = false;
                // 'D' marks a restaurant invoice; the market methods use 'S' and GetStatus/Find
                // methods separate the two kinds by the DA queries they use.
                speedInvoiceAndroidDATA.InvoiceType = 'D';
                speedInvoiceAndroidDATA.ShiftId = 0;
                speedInvoiceAndroidDATA.FewGuest = FewGuest;
                SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
                id = speedInvoiceDA.InsertForAndroid(speedInvoiceAndroidDATA);

            }

            // id stays 0 when the guard fails, otherwise it is whatever InsertForAndroid returns.
            return id;
        }


        /// <summary>
        /// Rewrites a restaurant invoice in place with the same field rules as InsertInvoiceRest,
        /// but has no UserId guard and returns nothing.
        /// </summary>
        [WebMethod]
        public void UpdateRestInvoice(
                                   int SpeedInvoiceId,
                                   int CustomerId,
                                   int UserId,
                                   int StatusId,
                                   int LocationId,
                                   decimal DeskNumber,
                                   bool Outer_Order,
                                   string SubTotalPrice,
                                   string TotalCharge,
                                   string TotalDiscount,
                                   string TotalPrice,
                                   string Description,
                                   string TotalProduct,
                                   int FewGuest)
        {
            CommonDA commonDA = new CommonDA();
            SoftwareSettingDA softwareSettingDA = new SoftwareSettingDA();


            SpeedInvoiceAndroidDATA speedInvoiceAndroidDATA = new SpeedInvoiceAndroidDATA();
            string curShamsi = commonDA.MiladiToShamsi(DateTime.Now);
            speedInvoiceAndroidDATA.SpeedInvoiceId = SpeedInvoiceId;
            speedInvoiceAndroidDATA.CustomerId = CustomerId;
            speedInvoiceAndroidDATA.InvoiceVasetehId = 0;
            speedInvoiceAndroidDATA.UserId = UserId;
            speedInvoiceAndroidDATA.StatusId = StatusId;
            // StartDate and StartTime are reset to the moment of this call, so each update
            // replaces the original start with the update time.
            speedInvoiceAndroidDATA.StartDate = commonDA.ShamsiToMiladi(curShamsi);
            speedInvoiceAndroidDATA.StartTime = commonDA.CurrentTimeLong();
            speedInvoiceAndroidDATA.LocationId = LocationId;
            speedInvoiceAndroidDATA.DeskNumber = DeskNumber;
            speedInvoiceAndroidDATA.Outer_Order = Outer_Order;
            decimal decimalVal = 0;
            decimal.TryParse(SubTotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.SubTotalPrice = decimalVal;
            decimalVal = 0;
            decimal.TryParse(TotalCharge, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.TotalCharge = decimalVal;
            decimalVal = 0;
            decimal.TryParse(TotalDiscount, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.TotalDiscount = decimalVal;
            // Same payment-type routing as in InsertInvoiceRest; only the chosen field is set on
            // this fresh object, so the others go to UpdateForAndroid at their defaults.
            int PayType = softwareSettingDA.GetIdByName("AfterForoshOk");
            switch (PayType)
            {
                case 1: //نقدی
                    speedInvoiceAndroidDATA.FNaghd = speedInvoiceAndroidDATA.SubTotalPrice + speedInvoiceAndroidDATA.TotalCharge - speedInvoiceAndroidDATA.TotalDiscount;
                    break;
                case 2: //اعتباری
                    speedInvoiceAndroidDATA.FNesieh = speedInvoiceAndroidDATA.SubTotalPrice + speedInvoiceAndroidDATA.TotalCharge - speedInvoiceAndroidDATA.TotalDiscount;
                    break;
                case 4: //کارتخوان
                    speedInvoiceAndroidDATA.Fcart = speedInvoiceAndroidDATA.SubTotalPrice + speedInvoiceAndroidDATA.TotalCharge - speedInvoiceAndroidDATA.TotalDiscount;
                    break;
            }
            decimalVal = 0;
            decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.TotalPrice = decimalVal;
            speedInvoiceAndroidDATA.Description = Description;
            // Unlike InsertInvoiceRest, TotalProduct arrives here as a string and goes through the
            // same parse-or-0 rule as the money fields.
            decimalVal = 0;
            decimal.TryParse(TotalProduct, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.TotalProduct = decimalVal;
            // SaveFlag, InvoiceType and ShiftId are forced to the same fixed values as on insert,
            // whatever they held in the stored invoice.
            speedInvoiceAndroidDATA.SaveFlag = false;

            speedInvoiceAndroidDATA.InvoiceType = 'D';
            speedInvoiceAndroidDATA.ShiftId = 0;
            speedInvoiceAndroidDATA.FewGuest = FewGuest;
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            speedInvoiceDA.UpdateForAndroid(speedInvoiceAndroidDATA);

        }

        /// <summary>
        /// Updates a market invoice (type 'S'); it never reads the payment setting and always
        /// records the whole net amount as cash.
        /// </summary>
        [WebMethod]
        public void UpdateMarketInvoice(
                                   int SpeedInvoiceId,
                                   int CustomerId,
                                   int UserId,
                                   int StatusId,
                                   string SubTotalPrice,
                                   string TotalCharge,
                                   string TotalDiscount,
                                   string TotalPrice,
                                   string Description,
                                   string TotalProduct)
        {
            CommonDA commonDA = new CommonDA();
            SpeedInvoiceAndroidDATA speedInvoiceAndroidDATA = new SpeedInvoiceAndroidDATA();
            string curShamsi = commonDA.MiladiToShamsi(DateTime.Now);
            speedInvoiceAndroidDATA.SpeedInvoiceId = SpeedInvoiceId;
            speedInvoiceAndroidDATA.CustomerId = CustomerId;
            speedInvoiceAndroidDATA.InvoiceVasetehId = 0;
            speedInvoiceAndroidDATA.UserId = UserId;
            speedInvoiceAndroidDATA.StatusId = StatusId;
            // Start date and time are reset to the time of the update, as in UpdateRestInvoice.
            speedInvoiceAndroidDATA.StartDate = commonDA.ShamsiToMiladi(curShamsi);
            speedInvoiceAndroidDATA.StartTime = commonDA.CurrentTimeLong();
            // Location, desk and outer-order are zeroed because market invoices have no table;
            // FewGuest is not set at all.
            speedInvoiceAndroidDATA.LocationId = 0;
            speedInvoiceAndroidDATA.DeskNumber = 0;
            speedInvoiceAndroidDATA.Outer_Order = false;
            decimal decimalVal = 0;
            decimal.TryParse(SubTotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.SubTotalPrice = decimalVal;
            decimalVal = 0;
            decimal.TryParse(TotalCharge, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.TotalCharge = decimalVal;
            decimalVal = 0;
            decimal.TryParse(TotalDiscount, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.TotalDiscount = decimalVal;
            // Net amount goes to FNaghd only; the card, credit and bank-account fields are
            // explicitly zeroed so an earlier value is overwritten.
            speedInvoiceAndroidDATA.FNaghd = speedInvoiceAndroidDATA.SubTotalPrice + speedInvoiceAndroidDATA.TotalCharge - speedInvoiceAndroidDATA.TotalDiscount;
            speedInvoiceAndroidDATA.FNesieh = 0;
            speedInvoiceAndroidDATA.Fcart = 0;
            speedInvoiceAndroidDATA.BankAccountIdForCart = 0;
            decimalVal = 0;
            decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.TotalPrice = decimalVal;
            speedInvoiceAndroidDATA.Description = Description;
            decimalVal = 0;
            decimal.TryParse(TotalProduct, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
            speedInvoiceAndroidDATA.TotalProduct = decimalVal;
            speedInvoiceAndroidDATA.SaveFlag = false;
            // Keeps the invoice as type 'S' so it stays in the list
            // FindMarketSpeedInvoiceIdFordUserIdAndroid returns.
            speedInvoiceAndroidDATA.InvoiceType = 'S';
            speedInvoiceAndroidDATA.ShiftId = 0;
            SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
            speedInvoiceDA.UpdateForAndroid(speedInvoiceAndroidDATA);

        }




        /// <summary>
        /// Writes one snapshot row for an edited restaurant invoice line, storing names (title,
        /// location, customer, user) as text alongside their ids; it does nothing when
        /// SpeedInvoiceId is not positive.
        /// </summary>
        [WebMethod]
        public void InsertRestEditedTMP(int SpeedInvoiceId, int TitleId, string TitleName, int ProductId, string ProductName, decimal Few, string Description,
                                        string LocationName, int FewGuest, string CustomerName, string UserName, string ItemDescription, decimal DeskNumber
                                        , int PlaceId, bool Outer_Order, int KitchenId)
        {
            if (SpeedInvoiceId > 0)
            {
                CommonDA commonDA = new CommonDA();
                RestEditedTMPDATA restEditedTMPDATA = new RestEditedTMPDATA();

                // The timestamp is taken at insert time with the same Shamsi round trip as the
                // invoice methods, so each snapshot row records when it was written.
                string curShamsi = commonDA.MiladiToShamsi(DateTime.Now);
                restEditedTMPDATA.SpeedInvoiceId = SpeedInvoiceId;
                restEditedTMPDATA.TitleId = TitleId;
                restEditedTMPDATA.TitleName = TitleName;
                restEditedTMPDATA.ProductId = ProductId;
                restEditedTMPDATA.ProductName = ProductName;
                restEditedTMPDATA.Few = Few;
                restEditedTMPDATA.Description = Description;
                restEditedTMPDATA.LocationName = LocationName;
                restEditedTMPDATA.FewGuest = FewGuest;
                restEditedTMPDATA.StartDate = commonDA.ShamsiToMiladi(curShamsi);
                restEditedTMPDATA.StartTime = commonDA.CurrentTimeLong();
                restEditedTMPDATA.CustomerName = CustomerName;
                restEditedTMPDATA.UserName = UserName;
                restEditedTMPDATA.ItemDescription = ItemDescription;
                restEditedTMPDATA.DeskNumber = DeskNumber;
                restEditedTMPDATA.PlaceId = PlaceId;
                restEditedTMPDATA.Outer_Order = Outer_Order;
                restEditedTMPDATA.KitchenId = KitchenId;


                RestEditedTMPDA restEditedTMPDA = new RestEditedTMPDA();
                restEditedTMPDA.Insert(restEditedTMPDATA);
            }

        }



        /// <summary>
        /// Removes snapshot rows by invoice id; how many rows go is decided by
        /// RestEditedTMPDA.Delete.
        /// </summary>
        [WebMethod]
        public void DeleteRestEditedTMP(int SpeedInvoiceId)
        {
            RestEditedTMPDA restEditedTMPDA = new RestEditedTMPDA();
            restEditedTMPDA.Delete(SpeedInvoiceId);
        }


        /// <summary>
        /// Creates a market invoice (type 'S') and returns its id, or 0 without any write when
        /// UserId is not positive; payment always goes to cash.
        /// </summary>
        [WebMethod]
        public int InsertInvoiceMarket(
                                   int CustomerId,
                                   int UserId,
                                   int StatusId,
                                   string SubTotalPrice,
                                   string TotalCharge,
                                   string TotalDiscount,
                                   string TotalPrice,
                                   string Description,
                                 string TotalProduct)
        {

            int id = 0;
            if (UserId > 0)
            {
                CommonDA commonDA = new CommonDA();


                SpeedInvoiceAndroidDATA speedInvoiceAndroidDATA = new SpeedInvoiceAndroidDATA();
                string curShamsi = commonDA.MiladiToShamsi(DateTime.Now);
                speedInvoiceAndroidDATA.CustomerId = CustomerId;
                speedInvoiceAndroidDATA.InvoiceVasetehId = 0;
                speedInvoiceAndroidDATA.UserId = UserId;
                speedInvoiceAndroidDATA.StatusId = StatusId;
                speedInvoiceAndroidDATA.StartDate = commonDA.ShamsiToMiladi(curShamsi);
                speedInvoiceAndroidDATA.StartTime = commonDA.CurrentTimeLong();
                decimal decimalVal = 0;
                decimal.TryParse(SubTotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.SubTotalPrice = decimalVal;
                decimalVal = 0;
                decimal.TryParse(TotalCharge, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.TotalCharge = decimalVal;
                decimalVal = 0;
                decimal.TryParse(TotalDiscount, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.TotalDiscount = decimalVal;
                decimalVal = 0;
                decimal.TryParse(TotalPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.TotalPrice = decimalVal;
                decimalVal = 0;
                decimal.TryParse(TotalProduct, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.TotalProduct = decimalVal;
                // The net amount is written out as an invariant-culture string and parsed back
                // with the same culture, so FNaghd ends up equal to the sum, e.g. 100000 + 5000 -
                // 10000 gives "95000" and then 95000.
                string valString = System.Convert.ToString(speedInvoiceAndroidDATA.SubTotalPrice + speedInvoiceAndroidDATA.TotalCharge - speedInvoiceAndroidDATA.TotalDiscount, CultureInfo.InvariantCulture);
                decimalVal = 0;
                decimal.TryParse(valString, NumberStyles.Any, CultureInfo.InvariantCulture, out decimalVal);
                speedInvoiceAndroidDATA.FNaghd = decimalVal;
                speedInvoiceAndroidDATA.FNesieh = 0;
                speedInvoiceAndroidDATA.Fcart = 0;
                speedInvoiceAndroidDATA.BankAccountIdForCart = 0;
                speedInvoiceAndroidDATA.Description = Description;
                speedInvoiceAndroidDATA.SaveFlag = false;
                // No location, desk or guest fields are set, leaving them at the object's
                // defaults.
                speedInvoiceAndroidDATA.InvoiceType = 'S';
                speedInvoiceAndroidDATA.ShiftId = 0;
                SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
                id = speedInvoiceDA.InsertForAndroid(speedInvoiceAndroidDATA);

            }

            return id;

        }



        /// <summary>
        /// Takes the invoice id, not an adjustment id, so it targets adjustment rows by their
        /// parent invoice through DeleteForAndroid.
        /// </summary>
        [WebMethod]
        public void DeleteInvoiceAdjustment(int SpeedInvoiceId)
        {
            SpeedInvoiceAdjustmentDA SpeedInvoiceAdjustmentDA = new SpeedInvoiceAdjustmentDA();
            SpeedInvoiceAdjustmentDA.DeleteForAndroid(SpeedInvoiceId);
        }

        /// <summary>
        /// Also keyed by the parent invoice id; InsertInvoiceItem then adds lines back one call at
        /// a time.
        /// </summary>
        [WebMethod]
        public void DeleteInvoiceItem(int SpeedInvoiceId)
        {
            SpeedInvoiceItemDA SpeedInvoiceItemDA = new SpeedInvoiceItemDA();
            SpeedInvoiceItemDA.DeleteForAndroid(SpeedInvoiceId);
        }




        /// <summary>
        /// Adds one line to an invoice created by InsertInvoiceRest or InsertInvoiceMarket; prices
        /// are not computed here, only quantity, store, kitchen and description are sent to the DA.
        /// </summary>
        [WebMethod]
        public void InsertInvoiceItem(int SpeedInvoiceId, int AnbarId, int ProductId, decimal Few, string Description, int KitchenId, int OtherKitchen)
        {
            // A non-positive id, such as the 0 returned by a refused insert, makes the call a
            // silent no-op.
            if (SpeedInvoiceId > 0)
            {
                SpeedInvoiceItemAndroidDATA speedInvoiceItemAndroidDATA = new SpeedInvoiceItemAndroidDATA();
                speedInvoiceItemAndroidDATA.SpeedInvoiceId = SpeedInvoiceId;
                speedInvoiceItemAndroidDATA.AnbarId = AnbarId;
                speedInvoiceItemAndroidDATA.ProductId = ProductId;
                speedInvoiceItemAndroidDATA.Few = Few;
                speedInvoiceItemAndroidDATA.Description = Description;
                speedInvoiceItemAndroidDATA.KitchenId = KitchenId;
                speedInvoiceItemAndroidDATA.OtherKitchen = OtherKitchen;
                SpeedInvoiceItemDA speedInvoiceItemDA = new SpeedInvoiceItemDA();
                speedInvoiceItemDA.InsertForAndroid(speedInvoiceItemAndroidDATA);

            }
        }
        #endregion زده و رستوران



    }
}
