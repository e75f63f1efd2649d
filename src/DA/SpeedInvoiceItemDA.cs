/*
 * Reads and writes the line items of a speed invoice in SQL Server, either through this instance's
 * own connection and command or through a command the caller passes in, so several writes can run
 * in one transaction. The Android and EVROBEX insert paths look up the product with ProductDA and
 * take code, unit, sale price and purchase prices from it instead of from the client. Updates
 * delete all items of the invoice and then insert the new list. The read methods map each result
 * row onto SpeedInvoiceItemDATA by column name, and the FillSpeedInvoice methods then attach
 * related product and unit objects. Every method on one instance reuses the same command and
 * connection objects, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using WebService1.DATA;
using WebService1.DA;

namespace WebService1.DA
{

    /// <summary>
    /// Data access for the SpeedInvoiceItem table, built on one private command and connection pair
    /// per instance.
    /// </summary>
    public class SpeedInvoiceItemDA
    {
        /// <summary>
        /// Shared by every self-contained method here; each call resets CommandType, CommandText
        /// and Parameters before it runs, so nothing from an earlier call carries over.
        /// </summary>
        private SqlCommand m_sqlcommand;
        /// <summary>
        /// Opened and closed inside each self-contained method; the methods that take a SqlCommand
        /// never touch it.
        /// </summary>
        private SqlConnection m_sqlconn;

        /// <summary>
        /// Only wires the connection and command together; no connection is opened until a method
        /// runs.
        /// </summary>
        public SpeedInvoiceItemDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            // Reads the "MyConstring" entry from the application configuration; if that entry is
            // absent, the indexer returns null and construction fails with a
            // NullReferenceException.
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // The timeout is in seconds, so 1800 lets a single call run for up to 30 minutes
            // before SqlClient gives up.
            m_sqlcommand.CommandTimeout = 1800;
        }

        /// <summary>
        /// Runs on the caller's command, so the caller must have opened its connection and owns any
        /// transaction around it; this method neither opens nor closes anything.
        /// </summary>
        public void Insert(SpeedInvoiceItemDATA SpeedItemData,SqlCommand theCommand)
        {

            theCommand.CommandType = CommandType.StoredProcedure;
            theCommand.CommandText = "InsertToSpeedInvoiceItem";
            // Clearing first matters because the same command is reused for each item and for the
            // delete in Update; without it, parameters from the previous call would be sent again.
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedItemData.SpeedInvoiceId);
            theCommand.Parameters.AddWithValue("@AnbarId", SpeedItemData.AnbarId);
            theCommand.Parameters.AddWithValue("@ProductId", SpeedItemData.ProductId);
            theCommand.Parameters.AddWithValue("@ProductCode", SpeedItemData.ProductCode);
            theCommand.Parameters.AddWithValue("@BaseUOMId", SpeedItemData.BaseUOMId);
            theCommand.Parameters.AddWithValue("@UOMId", SpeedItemData.UOMId);
            theCommand.Parameters.AddWithValue("@Few", SpeedItemData.Few);
            theCommand.Parameters.AddWithValue("@FewInUOM", SpeedItemData.FewInUOM);
            theCommand.Parameters.AddWithValue("@Price", SpeedItemData.Price);
            theCommand.Parameters.AddWithValue("@TotalPrice", SpeedItemData.TotalPrice);
            theCommand.Parameters.AddWithValue("@Description", SpeedItemData.Description);
            theCommand.Parameters.AddWithValue("@AvePurchasePrice", SpeedItemData.AvePurchasePrice);
            theCommand.Parameters.AddWithValue("@PurchasePrice", SpeedItemData.PurchasePrice);
            theCommand.Parameters.AddWithValue("@IsSaleWithDiscount", SpeedItemData.IsSaleWithDiscount);
            // The subtotal is sent as the item's TotalPrice, and both discount fields are sent as
            // zero, so every row stored through this path carries no discount.
            theCommand.Parameters.AddWithValue("@SubTotalPrice", SpeedItemData.TotalPrice);
            theCommand.Parameters.AddWithValue("@DiscountPercent", 0);
            theCommand.Parameters.AddWithValue("@DiscountValue", 0);
            // Start and end times are always stored as empty strings on this path.
            theCommand.Parameters.AddWithValue("@FirstTime", "");
            theCommand.Parameters.AddWithValue("@EndTime", "");
            theCommand.Parameters.AddWithValue("@KitchenId", SpeedItemData.KitchenId);
            theCommand.Parameters.AddWithValue("@OtherKitchen", SpeedItemData.OtherKitchen);
            theCommand.Parameters.AddWithValue("@Maliat", SpeedItemData.Maliat);
            theCommand.Parameters.AddWithValue("@Avarez", SpeedItemData.Avarez);
            // The number of affected rows is ignored, so no check is made that a row was actually
            // written.
            theCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Opens and closes this instance's connection for one item, with no transaction. Pricing
        /// comes from the product record, not from the client, so a client can send only the id,
        /// quantity and kitchen fields.
        /// </summary>
        public void InsertForAndroid(SpeedInvoiceItemAndroidDATA SpeedItemData)
        {
            ProductDA mProductDA= new ProductDA();
            // A second connection, owned by ProductDA, is used for this lookup before this
            // instance's connection is opened.
            ProductData Product = mProductDA.GetById(SpeedItemData.ProductId);

            m_sqlcommand.CommandType = CommandType.StoredProcedure;
            m_sqlcommand.CommandText = "InsertToSpeedInvoiceItem";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedItemData.SpeedInvoiceId);
            m_sqlcommand.Parameters.AddWithValue("@AnbarId", SpeedItemData.AnbarId);
            m_sqlcommand.Parameters.AddWithValue("@ProductId", SpeedItemData.ProductId);
            m_sqlcommand.Parameters.AddWithValue("@ProductCode", Product.ProductCode);
            // Both the base unit and the selling unit are set to the product's own unit, and
            // FewInUOM is fixed at 1 below, so the quantity is always expressed in the product's
            // base unit.
            m_sqlcommand.Parameters.AddWithValue("@BaseUOMId", Product.UOMId);
            m_sqlcommand.Parameters.AddWithValue("@UOMId", Product.UOMId);
            m_sqlcommand.Parameters.AddWithValue("@Few", SpeedItemData.Few);
            m_sqlcommand.Parameters.AddWithValue("@FewInUOM", 1);
            m_sqlcommand.Parameters.AddWithValue("@Price", Product.SalePrice);
            // Computed here from the product's sale price, not taken from the client: for example,
            // Few 3 and SalePrice 12500 give TotalPrice 37500, and the same 37500 is sent as
            // SubTotalPrice.
            m_sqlcommand.Parameters.AddWithValue("@TotalPrice", SpeedItemData.Few* Product.SalePrice);
            m_sqlcommand.Parameters.AddWithValue("@Description", SpeedItemData.Description);
            m_sqlcommand.Parameters.AddWithValue("@AvePurchasePrice", Product.AvePurchasePrice);
            m_sqlcommand.Parameters.AddWithValue("@PurchasePrice", Product.PurchasePrice);
            m_sqlcommand.Parameters.AddWithValue("@IsSaleWithDiscount", false);
            m_sqlcommand.Parameters.AddWithValue("@SubTotalPrice", SpeedItemData.Few * Product.SalePrice);
            m_sqlcommand.Parameters.AddWithValue("@DiscountPercent", 0);
            m_sqlcommand.Parameters.AddWithValue("@DiscountValue", 0);
            m_sqlcommand.Parameters.AddWithValue("@FirstTime", "");
            m_sqlcommand.Parameters.AddWithValue("@EndTime", "");
            m_sqlcommand.Parameters.AddWithValue("@KitchenId", SpeedItemData.KitchenId);
            m_sqlcommand.Parameters.AddWithValue("@OtherKitchen", SpeedItemData.OtherKitchen);
            m_sqlcommand.Parameters.AddWithValue("@Maliat", SpeedItemData.Maliat);
            m_sqlcommand.Parameters.AddWithValue("@Avarez", SpeedItemData.Avarez);

            // If ExecuteNonQuery throws, Close is skipped and the connection stays open on this
            // instance.
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();

        }
        
        /// <summary>
        /// Unit, unit price and purchase prices still come from the product record, but the totals
        /// and discount values are taken as the client sent them, with no recomputation from Few
        /// and SalePrice.
        /// </summary>
        public void InsertForAndroidEVROBEX(SpeedInvoiceItemAndroidDATA SpeedItemData)
        {
            ProductDA mProductDA = new ProductDA();
            ProductData Product = mProductDA.GetById(SpeedItemData.ProductId);

            m_sqlcommand.CommandType = CommandType.StoredProcedure;
            m_sqlcommand.CommandText = "InsertToSpeedInvoiceItem";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedItemData.SpeedInvoiceId);
            m_sqlcommand.Parameters.AddWithValue("@AnbarId", SpeedItemData.AnbarId);
            m_sqlcommand.Parameters.AddWithValue("@ProductId", SpeedItemData.ProductId);
            m_sqlcommand.Parameters.AddWithValue("@ProductCode", Product.ProductCode);
            m_sqlcommand.Parameters.AddWithValue("@BaseUOMId", Product.UOMId);
            m_sqlcommand.Parameters.AddWithValue("@UOMId", Product.UOMId);
            m_sqlcommand.Parameters.AddWithValue("@Few", SpeedItemData.Few);
            m_sqlcommand.Parameters.AddWithValue("@FewInUOM", 1);
            m_sqlcommand.Parameters.AddWithValue("@Price", Product.SalePrice);
            // Taken as sent, so it may differ from Few times the product's SalePrice supplied as
            // Price.
            m_sqlcommand.Parameters.AddWithValue("@TotalPrice", SpeedItemData.TotalPrice);
            m_sqlcommand.Parameters.AddWithValue("@Description", SpeedItemData.Description);
            m_sqlcommand.Parameters.AddWithValue("@AvePurchasePrice", Product.AvePurchasePrice);
            m_sqlcommand.Parameters.AddWithValue("@PurchasePrice", Product.PurchasePrice);
            m_sqlcommand.Parameters.AddWithValue("@IsSaleWithDiscount", false);
            // Here the subtotal and discount fields come from the client, where the other Android
            // insert sends zero discount and a computed subtotal.
            m_sqlcommand.Parameters.AddWithValue("@SubTotalPrice", SpeedItemData.SubTotalPrice);
            m_sqlcommand.Parameters.AddWithValue("@DiscountPercent", SpeedItemData.DiscountPercent);
            m_sqlcommand.Parameters.AddWithValue("@DiscountValue", SpeedItemData.DiscountValue);
            m_sqlcommand.Parameters.AddWithValue("@FirstTime", "");
            m_sqlcommand.Parameters.AddWithValue("@EndTime", "");
            m_sqlcommand.Parameters.AddWithValue("@KitchenId", SpeedItemData.KitchenId);
            m_sqlcommand.Parameters.AddWithValue("@OtherKitchen", SpeedItemData.OtherKitchen);
            m_sqlcommand.Parameters.AddWithValue("@Maliat", SpeedItemData.Maliat);
            m_sqlcommand.Parameters.AddWithValue("@Avarez", SpeedItemData.Avarez);

            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();

        }

        /// <summary>
        /// Reads all items of one invoice and attaches each product. If reading fails, the error
        /// is passed on to the caller. A missing invoice gives an empty list.
        /// </summary>
        public List<SpeedInvoiceItemDATA> FillSpeedInvoiceListAndroid(int Speedinvoice_ID)
        {
            // Reads a narrower set of columns than FillSpeedInvoiceList: purchase price, subtotal,
            // discounts and times are not mapped and keep their defaults in SpeedInvoiceItemDATA.
            ProductDA mProductDA = new ProductDA();
            List<SpeedInvoiceItemDATA> Detail = new List<SpeedInvoiceItemDATA>();
            m_sqlcommand.CommandType = CommandType.StoredProcedure;
            m_sqlcommand.CommandText = "usp_Inv_SpeedInvoiceItem_GetBySpeedInvoiceId";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceID", Speedinvoice_ID);
            m_sqlconn.Open();

            SqlDataReader drd;
            // If ExecuteReader fails, the connection is closed here and the error is rethrown
            // before the main try block, so its finally never runs for that case.
            try { drd = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (drd.Read())
                {
                    SpeedInvoiceItemDATA itm = new SpeedInvoiceItemDATA();
                    // Column positions are looked up by name on each row. If the stored procedure
                    // stops returning one of these names, GetOrdinal throws
                    // IndexOutOfRangeException and the catch below closes the reader and rethrows.
                    int SpeedInvoiceItemId = drd.GetOrdinal("SpeedInvoiceItemId");
                    int SpeedInvoiceId = drd.GetOrdinal("SpeedInvoiceId");
                    int AnbarId = drd.GetOrdinal("AnbarId");
                    int ProductId = drd.GetOrdinal("ProductId");
                    int ProductCode = drd.GetOrdinal("ProductCode");
                    int BaseUOMId = drd.GetOrdinal("BaseUOMId");
                    int UOMId = drd.GetOrdinal("UOMId");
                    int FewInUOM = drd.GetOrdinal("FewInUOM");
                    int Few = drd.GetOrdinal("Few");
                    int Price = drd.GetOrdinal("Price");
                    int TotalPrice = drd.GetOrdinal("TotalPrice");
                    int Description = drd.GetOrdinal("Description");
                    int AvePurchasePrice = drd.GetOrdinal("AvePurchasePrice");
                    int KitchenId = drd.GetOrdinal("KitchenId");
                    int OtherKitchen = drd.GetOrdinal("OtherKitchen");
                    int Maliat = drd.GetOrdinal("Maliat");
                    int Avarez = drd.GetOrdinal("Avarez");

                    // A NULL column leaves the property at whatever the SpeedInvoiceItemDATA
                    // constructor gives it, not at a value read from the row.
                    if (!drd.IsDBNull(SpeedInvoiceItemId)) itm.SpeedInvoiceItemId = Convert.ToInt32(drd[SpeedInvoiceItemId]);
                    if (!drd.IsDBNull(SpeedInvoiceId)) itm.SpeedInvoiceId = Convert.ToInt32(drd[SpeedInvoiceId]);
                    if (!drd.IsDBNull(AnbarId)) itm.AnbarId = Convert.ToInt32(drd[AnbarId]);
                    if (!drd.IsDBNull(ProductId)) itm.ProductId = Convert.ToInt32(drd[ProductId]);
                    if (!drd.IsDBNull(ProductCode)) itm.ProductCode = Convert.ToString(drd[ProductCode]);
                    if (!drd.IsDBNull(BaseUOMId)) itm.BaseUOMId = Convert.ToInt32(drd[BaseUOMId]);
                    if (!drd.IsDBNull(UOMId)) itm.UOMId = Convert.ToInt32(drd[UOMId]);
                    if (!drd.IsDBNull(FewInUOM)) itm.FewInUOM = Convert.ToDecimal(drd[FewInUOM]);
                    if (!drd.IsDBNull(Few)) itm.Few = Convert.ToDecimal(drd[Few]);
                    if (!drd.IsDBNull(Price)) itm.Price = Convert.ToDecimal(drd[Price]);
                    if (!drd.IsDBNull(TotalPrice)) itm.TotalPrice = Convert.ToDecimal(drd[TotalPrice]);
                    if (!drd.IsDBNull(Description)) itm.Description = Convert.ToString(drd[Description]);
                    if (!drd.IsDBNull(AvePurchasePrice)) itm.AvePurchasePrice = Convert.ToDecimal(drd[AvePurchasePrice]);
                    if (!drd.IsDBNull(KitchenId)) itm.KitchenId = Convert.ToInt32(drd[KitchenId]);
                    if (!drd.IsDBNull(OtherKitchen)) itm.OtherKitchen = Convert.ToInt32(drd[OtherKitchen]);
                    if (!drd.IsDBNull(Maliat)) itm.Maliat = Convert.ToDecimal(drd[Maliat]);
                    if (!drd.IsDBNull(Avarez)) itm.Avarez = Convert.ToDecimal(drd[Avarez]);

                    Detail.Add(itm);
                }
                drd.Close();
            }
            catch (Exception ex)
            {
                drd.Close();
                throw;
            }
            finally
            {
                // The product lookups run only after this connection is closed, because each
                // GetById uses ProductDA's own connection. Since they sit in finally, they also
                // run for rows read before a failure, and only then does the exception leave the
                // method.
                m_sqlconn.Close();
                for (int i = 0; i < Detail.Count; i++)
                {
                    Detail[i].TheProduct = mProductDA.GetById(Detail[i].ProductId);
                }
            }
            return Detail;

        }
        
        /// <summary>
        /// Same flow as FillSpeedInvoiceListAndroid, with the full column set mapped and both the
        /// product and the unit object attached to each item afterwards.
        /// </summary>
        public IList<SpeedInvoiceItemDATA> FillSpeedInvoiceList(int Speedinvoice_ID)
        {
            ProductDA mProductDA = new ProductDA();
            // Each item costs two extra lookups in the finally block, one for the product and one
            // for the unit. For example, an invoice of 10 items makes 20 further calls after the
            // main read.
            UOMDA mUOM = new UOMDA();
            IList<SpeedInvoiceItemDATA> Detail = new List<SpeedInvoiceItemDATA>();
            m_sqlcommand.CommandType = CommandType.StoredProcedure;
            m_sqlcommand.CommandText = "usp_Inv_SpeedInvoiceItem_GetBySpeedInvoiceId";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceID", Speedinvoice_ID);
            m_sqlconn.Open();

            SqlDataReader drd;
            try { drd = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (drd.Read())
                {
                    SpeedInvoiceItemDATA itm = new SpeedInvoiceItemDATA();
                    int SpeedInvoiceItemId = drd.GetOrdinal("SpeedInvoiceItemId");
                    int SpeedInvoiceId = drd.GetOrdinal("SpeedInvoiceId");
                    int AnbarId = drd.GetOrdinal("AnbarId");
                    int ProductId = drd.GetOrdinal("ProductId");
                    int ProductCode = drd.GetOrdinal("ProductCode");
                    int BaseUOMId = drd.GetOrdinal("BaseUOMId");
                    int UOMId = drd.GetOrdinal("UOMId");
                    int FewInUOM = drd.GetOrdinal("FewInUOM");
                    int Few = drd.GetOrdinal("Few");
                    int Price = drd.GetOrdinal("Price");
                    int TotalPrice = drd.GetOrdinal("TotalPrice");
                    int Description = drd.GetOrdinal("Description");
                    int PurchasePrice = drd.GetOrdinal("PurchasePrice");
                    int AvePurchasePrice = drd.GetOrdinal("AvePurchasePrice");
                    int SubTotalPrice = drd.GetOrdinal("SubTotalPrice");
                    int DiscountPercent = drd.GetOrdinal("DiscountPercent");
                    int DiscountValue = drd.GetOrdinal("DiscountValue");
                    // FirstTime and EndTime are read as strings, matching the empty strings the
                    // insert paths store.
                    int FirstTime = drd.GetOrdinal("FirstTime");
                    int EndTime = drd.GetOrdinal("EndTime");
                    int KitchenId = drd.GetOrdinal("KitchenId");
                    int OtherKitchen = drd.GetOrdinal("OtherKitchen");
                    int Maliat = drd.GetOrdinal("Maliat");
                    int Avarez = drd.GetOrdinal("Avarez");

                    if (!drd.IsDBNull(SpeedInvoiceItemId)) itm.SpeedInvoiceItemId = Convert.ToInt32(drd[SpeedInvoiceItemId]);
                    if (!drd.IsDBNull(SpeedInvoiceId)) itm.SpeedInvoiceId = Convert.ToInt32(drd[SpeedInvoiceId]);
                    if (!drd.IsDBNull(AnbarId)) itm.AnbarId = Convert.ToInt32(drd[AnbarId]);
                    if (!drd.IsDBNull(ProductId)) itm.ProductId = Convert.ToInt32(drd[ProductId]);
                    if (!drd.IsDBNull(ProductCode)) itm.ProductCode = Convert.ToString(drd[ProductCode]);
                    if (!drd.IsDBNull(BaseUOMId)) itm.BaseUOMId = Convert.ToInt32(drd[BaseUOMId]);
                    if (!drd.IsDBNull(UOMId)) itm.UOMId = Convert.ToInt32(drd[UOMId]);
                    if (!drd.IsDBNull(FewInUOM)) itm.FewInUOM = Convert.ToDecimal(drd[FewInUOM]);
                    if (!drd.IsDBNull(Few)) itm.Few = Convert.ToDecimal(drd[Few]);
                    if (!drd.IsDBNull(Price)) itm.Price = Convert.ToDecimal(drd[Price]);
                    if (!drd.IsDBNull(TotalPrice)) itm.TotalPrice = Convert.ToDecimal(drd[TotalPrice]);
                    if (!drd.IsDBNull(Description)) itm.Description = Convert.ToString(drd[Description]);
                    if (!drd.IsDBNull(PurchasePrice)) itm.PurchasePrice = Convert.ToDecimal(drd[PurchasePrice]);
                    if (!drd.IsDBNull(AvePurchasePrice)) itm.AvePurchasePrice = Convert.ToDecimal(drd[AvePurchasePrice]);
                    if (!drd.IsDBNull(SubTotalPrice)) itm.SubTotalPrice = Convert.ToDecimal(drd[SubTotalPrice]);
                    if (!drd.IsDBNull(DiscountPercent)) itm.DiscountPercent = Convert.ToDecimal(drd[DiscountPercent]);
                    if (!drd.IsDBNull(DiscountValue)) itm.DiscountValue = Convert.ToDecimal(drd[DiscountValue]);
                    if (!drd.IsDBNull(FirstTime)) itm.FirstTime = Convert.ToString(drd[FirstTime]);
                    if (!drd.IsDBNull(EndTime)) itm.EndTime = Convert.ToString(drd[EndTime]);
                    if (!drd.IsDBNull(KitchenId)) itm.KitchenId = Convert.ToInt32(drd[KitchenId]);
                    if (!drd.IsDBNull(OtherKitchen)) itm.OtherKitchen = Convert.ToInt32(drd[OtherKitchen]);
                    if (!drd.IsDBNull(Maliat)) itm.Maliat = Convert.ToDecimal(drd[Maliat]);
                    if (!drd.IsDBNull(Avarez)) itm.Avarez = Convert.ToDecimal(drd[Avarez]);

                    Detail.Add(itm);
                }
                drd.Close();
            }
            catch (Exception ex)
            {
                drd.Close();
                throw;
            }
            finally
            {
                m_sqlconn.Close();
                for (int i = 0; i < Detail.Count; i++)
                {
                    Detail[i].TheProduct = mProductDA.GetById(Detail[i].ProductId);
                    // Looked up by UOMId, the selling unit, not by BaseUOMId.
                    Detail[i].TheUOM = mUOM.GetById(Detail[i].UOMId);
                }
            }
            return Detail;


        }
        
        /// <summary>
        /// Uses this instance's connection with no transaction and removes every item of the
        /// invoice. An id with no items affects zero rows and is not treated as an error.
        /// </summary>
        public void DeleteForAndroid(int SpeedInvoiceId)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "delete from SpeedInvoiceItem  where SpeedInvoiceId=@SpeedInvoiceId";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            m_sqlconn.Open();
            // A failure here leaves the connection open, because Close is not in a finally block.
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }
        
        
        /// <summary>
        /// Replaces the items of an invoice on the caller's command: first all existing rows are
        /// deleted, then each item in the invoice's list is inserted again. It is atomic only if
        /// the caller has attached a transaction to theCommand.
        /// </summary>
        public void Update(SpeedInvoiceDATA SpeedInvoice_Data, SqlCommand theCommand)
        {
            theCommand.CommandType = CommandType.Text;
            // Switches the shared command to plain text for the delete; each Insert call below
            // switches it back to StoredProcedure and clears the parameters itself.
            theCommand.CommandText = "delete from SpeedInvoiceItem  where SpeedInvoiceId=@SpeedInvoiceId";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoice_Data.SpeedInvoiceId);
            theCommand.ExecuteNonQuery();

            // An empty item list leaves the invoice with no items after the delete.
            for (int i = 0; i < SpeedInvoice_Data.theSpeedInvoiceItem.Count; i++)
            {
                // Overwrites the invoice id on the caller's item objects, so each inserted row
                // belongs to this invoice whatever id the item held before.
                SpeedInvoice_Data.theSpeedInvoiceItem[i].SpeedInvoiceId = SpeedInvoice_Data.SpeedInvoiceId;
                Insert(SpeedInvoice_Data.theSpeedInvoiceItem[i], theCommand);
            }
        }

        /// <summary>
        /// Replaces the items of an invoice in one transaction on this instance's connection. The
        /// invoice id is taken from the first list element and applied to every element.
        /// </summary>
        public void UpdateForAndroid(List<SpeedInvoiceItemAndroidDATA> SpeedInvoice_Data)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "delete from SpeedInvoiceItem  where SpeedInvoiceId=@SpeedInvoiceId";
            m_sqlcommand.Parameters.Clear();
            // Reading element 0 means an empty list throws ArgumentOutOfRangeException here,
            // before the connection is opened or anything is deleted.
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoice_Data[0].SpeedInvoiceId);
            m_sqlconn.Open();
            // The transaction must be set on the command before the delete runs, and the inserts
            // reuse this same command, so the delete and every insert commit or roll back
            // together.
            SqlTransaction Strans = m_sqlconn.BeginTransaction();
            m_sqlcommand.Transaction = Strans;
            try
            {
                m_sqlcommand.ExecuteNonQuery();

                for (int i = 0; i < SpeedInvoice_Data.Count; i++)
                {
                    // Forces every item onto the first item's invoice id, so one call always
                    // writes to a single invoice even if the elements carried different ids.
                    SpeedInvoice_Data[i].SpeedInvoiceId = SpeedInvoice_Data[0].SpeedInvoiceId;
                    // Calls the overload that takes a command, so each insert runs inside Strans
                    // instead of opening the connection again.
                    InsertForAndroid(SpeedInvoice_Data[i], m_sqlcommand);
                }
                Strans.Commit();
            }
            catch (Exception ex)
            {
                // A failure anywhere in the delete or the inserts is rolled back and rethrown, so
                // the caller sees it and the invoice keeps its previous items.
                Strans.Rollback();
                throw;
            }
            finally
            {
                m_sqlcommand.Dispose();
                m_sqlconn.Close();
            }
        }


        /// <summary>
        /// Builds the insert on the command it is given and runs it inside whatever transaction
        /// that command carries. Prices and units come from the product record, as in the
        /// self-contained Android insert.
        /// </summary>
        public void InsertForAndroid(SpeedInvoiceItemAndroidDATA SpeedItemData, SqlCommand theCommand)
        {
            ProductDA mProductDA = new ProductDA();
            // Resolved through ProductDA for each item, so an update of n items makes n product
            // lookups while the transaction on theCommand stays open.
            ProductData Product = mProductDA.GetById(SpeedItemData.ProductId);


            theCommand.CommandType = CommandType.StoredProcedure;
            theCommand.CommandText = "InsertToSpeedInvoiceItem";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedItemData.SpeedInvoiceId);
            theCommand.Parameters.AddWithValue("@AnbarId", SpeedItemData.AnbarId);
            theCommand.Parameters.AddWithValue("@ProductId", SpeedItemData.ProductId);
            theCommand.Parameters.AddWithValue("@ProductCode", Product.ProductCode);
            theCommand.Parameters.AddWithValue("@BaseUOMId", Product.UOMId);
            theCommand.Parameters.AddWithValue("@UOMId", Product.UOMId);
            theCommand.Parameters.AddWithValue("@Few", SpeedItemData.Few);
            theCommand.Parameters.AddWithValue("@FewInUOM", 1);
            theCommand.Parameters.AddWithValue("@Price", Product.SalePrice);
            // Same computation as the other Android insert: for example, Few 2 and SalePrice 8000
            // give TotalPrice 16000, which is also sent as SubTotalPrice below.
            theCommand.Parameters.AddWithValue("@TotalPrice", SpeedItemData.Few * Product.SalePrice);
            // Here the description is taken from the product record; the overload without a
            // command stores the description sent with the item.
            theCommand.Parameters.AddWithValue("@Description", Product.Description);
            theCommand.Parameters.AddWithValue("@AvePurchasePrice", Product.AvePurchasePrice);
            theCommand.Parameters.AddWithValue("@PurchasePrice", Product.PurchasePrice);
            theCommand.Parameters.AddWithValue("@IsSaleWithDiscount", false);
            theCommand.Parameters.AddWithValue("@SubTotalPrice", SpeedItemData.Few * Product.SalePrice);
            theCommand.Parameters.AddWithValue("@DiscountPercent", 0);
            theCommand.Parameters.AddWithValue("@DiscountValue", 0);
            theCommand.Parameters.AddWithValue("@FirstTime", "");
            theCommand.Parameters.AddWithValue("@EndTime", "");
            theCommand.Parameters.AddWithValue("@KitchenId", SpeedItemData.KitchenId);
            theCommand.Parameters.AddWithValue("@OtherKitchen", SpeedItemData.OtherKitchen);
            theCommand.Parameters.AddWithValue("@Maliat", SpeedItemData.Maliat);
            theCommand.Parameters.AddWithValue("@Avarez", SpeedItemData.Avarez);

            theCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Reads the items of one invoice with an inline query joined to Product, so each item also
        /// carries the product name. No product or unit objects are attached afterwards.
        /// </summary>
        public List<SpeedInvoiceItemDATA> GetSpeedInvoiceItemByIdEVROBEX(int SpeedInvoiceId)
        {
            List<SpeedInvoiceItemDATA> SpeedInvoiceItemlist = new List<SpeedInvoiceItemDATA>();
            m_sqlcommand.CommandType = CommandType.Text;
            // Because of the INNER JOIN, an item whose ProductId has no Product row is left out of
            // the result instead of being returned with empty product fields.
            m_sqlcommand.CommandText = @"SELECT     dbo.SpeedInvoiceItem.SpeedInvoiceItemId, dbo.SpeedInvoiceItem.SpeedInvoiceId, 
                    dbo.SpeedInvoiceItem.AnbarId, dbo.SpeedInvoiceItem.ProductId, dbo.SpeedInvoiceItem.BaseUOMId, dbo.SpeedInvoiceItem.UOMId, 
                    dbo.SpeedInvoiceItem.ProductCode, dbo.Product.ProductName,dbo.SpeedInvoiceItem.FewInUOM, dbo.SpeedInvoiceItem.Few, 
                    dbo.SpeedInvoiceItem.Price, dbo.SpeedInvoiceItem.SubTotalPrice, dbo.SpeedInvoiceItem.DiscountPercent, 
                    dbo.SpeedInvoiceItem.DiscountValue, dbo.SpeedInvoiceItem.Maliat, dbo.SpeedInvoiceItem.Avarez, 
                    dbo.SpeedInvoiceItem.TotalPrice, dbo.SpeedInvoiceItem.Description, dbo.SpeedInvoiceItem.KitchenId, dbo.SpeedInvoiceItem.OtherKitchen 
                    FROM         dbo.SpeedInvoiceItem INNER JOIN
                      dbo.Product ON dbo.SpeedInvoiceItem.ProductId = dbo.Product.ProductId
                    WHERE     (dbo.SpeedInvoiceItem.SpeedInvoiceId = @SpeedInvoiceId)";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            m_sqlconn.Open();

            SqlDataReader drd;
            try { drd = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (drd.Read())
                {
                    SpeedInvoiceItemDATA itm = new SpeedInvoiceItemDATA();
                    // Ordinals are looked up by name, so the column order of the SELECT does not
                    // matter; only the column names must match.
                    int SpeedInvoiceItemId = drd.GetOrdinal("SpeedInvoiceItemId");
                    int SpeedInvoiceId1 = drd.GetOrdinal("SpeedInvoiceId");
                    int AnbarId1 = drd.GetOrdinal("AnbarId");
                    int ProductId1 = drd.GetOrdinal("ProductId");
                    int BaseUOMId1 = drd.GetOrdinal("BaseUOMId");
                    int UOMId1 = drd.GetOrdinal("UOMId");
                    int ProductCode1 = drd.GetOrdinal("ProductCode");
                    int ProductName1 = drd.GetOrdinal("ProductName");
                    int FewInUOM1 = drd.GetOrdinal("FewInUOM");
                    int Few1 = drd.GetOrdinal("Few");
                    int Price1 = drd.GetOrdinal("Price");
                    int SubTotalPrice1 = drd.GetOrdinal("SubTotalPrice");
                    int DiscountPercent1 = drd.GetOrdinal("DiscountPercent");
                    int DiscountValue1 = drd.GetOrdinal("DiscountValue");
                    int Maliat1 = drd.GetOrdinal("Maliat");
                    int Avarez1 = drd.GetOrdinal("Avarez");
                    int TotalPrice1 = drd.GetOrdinal("TotalPrice");
                    int Description1 = drd.GetOrdinal("Description");
                    int KitchenId1 = drd.GetOrdinal("KitchenId");
                    int OtherKitchen1 = drd.GetOrdinal("OtherKitchen");


                    if (!drd.IsDBNull(SpeedInvoiceItemId)) itm.SpeedInvoiceItemId = Convert.ToInt32(drd[SpeedInvoiceItemId]);
                    if (!drd.IsDBNull(SpeedInvoiceId1)) itm.SpeedInvoiceId = Convert.ToInt32(drd[SpeedInvoiceId1]);
                    if (!drd.IsDBNull(AnbarId1)) itm.AnbarId = Convert.ToInt32(drd[AnbarId1]);
                    if (!drd.IsDBNull(ProductId1)) itm.ProductId = Convert.ToInt32(drd[ProductId1]);
                    if (!drd.IsDBNull(BaseUOMId1)) itm.BaseUOMId = Convert.ToInt32(drd[BaseUOMId1]);
                    if (!drd.IsDBNull(UOMId1)) itm.UOMId = Convert.ToInt32(drd[UOMId1]);
                    if (!drd.IsDBNull(ProductCode1)) itm.ProductCode = Convert.ToString(drd[ProductCode1]);
                    // ProductName is filled only on this path; the stored-procedure readers leave
                    // it at its default.
                    if (!drd.IsDBNull(ProductName1)) itm.ProductName = Convert.ToString(drd[ProductName1]);
                    if (!drd.IsDBNull(FewInUOM1)) itm.FewInUOM = Convert.ToDecimal(drd[FewInUOM1]);
                    if (!drd.IsDBNull(Few1)) itm.Few = Convert.ToDecimal(drd[Few1]);
                    if (!drd.IsDBNull(Price1)) itm.Price = Convert.ToDecimal(drd[Price1]);
                    if (!drd.IsDBNull(SubTotalPrice1)) itm.SubTotalPrice = Convert.ToDecimal(drd[SubTotalPrice1]);
                    if (!drd.IsDBNull(DiscountPercent1)) itm.DiscountPercent = Convert.ToDecimal(drd[DiscountPercent1]);
                    if (!drd.IsDBNull(DiscountValue1)) itm.DiscountValue = Convert.ToDecimal(drd[DiscountValue1]);
                    if (!drd.IsDBNull(Maliat1)) itm.Maliat = Convert.ToDecimal(drd[Maliat1]);
                    if (!drd.IsDBNull(Avarez1)) itm.Avarez = Convert.ToDecimal(drd[Avarez1]);
                    if (!drd.IsDBNull(TotalPrice1)) itm.TotalPrice = Convert.ToDecimal(drd[TotalPrice1]);
                    if (!drd.IsDBNull(Description1)) itm.Description = Convert.ToString(drd[Description1]);
                    if (!drd.IsDBNull(KitchenId1)) itm.KitchenId = Convert.ToInt32(drd[KitchenId1]);
                    if (!drd.IsDBNull(OtherKitchen1)) itm.OtherKitchen = Convert.ToInt32(drd[OtherKitchen1]);
                 


                    SpeedInvoiceItemlist.Add(itm);
                }
                drd.Close();
            }
            catch (Exception ex)
            {
                drd.Close();
                throw;
            }
            finally
            {
                // Closing in finally covers both the normal path and the rethrow from the catch
                // above; the reader itself is closed in each of those branches first.
                m_sqlconn.Close();
            }
            return SpeedInvoiceItemlist;
           
        }

        /// <summary>
        /// Runs the same delete as DeleteForAndroid on the caller's command, so it can share the
        /// caller's open connection and transaction. Opening and closing are left to the caller.
        /// </summary>
        public void Delete(int SpeedInvoice_Id, SqlCommand theCommand)
        {
            theCommand.CommandType = CommandType.Text;
            theCommand.CommandText = "delete from SpeedInvoiceItem  where SpeedInvoiceId=@SpeedInvoiceId";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoice_Id);
            theCommand.ExecuteNonQuery();
        }
    }
}
