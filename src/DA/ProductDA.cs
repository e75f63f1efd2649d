/*
 * Reads product rows from a SQL Server database through ADO.NET and maps each row onto ProductData
 * objects. It returns either one product, matched by ProductId, ProductCode, ProductFanniCode or
 * AnbarId plus ProductCode, or a list filtered by a SQL tail that the caller supplies. Every
 * method shares the instance's single SqlCommand and SqlConnection: it overwrites the command
 * text, clears parameters, opens the connection, reads through a SqlDataReader, and closes both
 * reader and connection before leaving. Calls on one instance must therefore run one after
 * another. Single-row lookups map only the first row and turn a mapping failure, an empty result
 * included, into a null return. FindAllProduct rethrows instead, and the two partial-name list
 * methods return null.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using WebService1.DATA;

namespace WebService1.DA
{
/// <summary>
/// Holds one command bound to one connection for its whole life. Every public method reconfigures
/// that pair, and every path past Open closes the connection again before the method returns or
/// throws.
/// </summary>
public class ProductDA
{
   /// <summary>
   /// Reused by every method. CommandType, CommandText and Parameters are overwritten at the start
   /// of each call, so only Connection and CommandTimeout carry over from the constructor.
   /// </summary>
   private SqlCommand m_sqlcommand;
    /// <summary>
    /// Opened at the start of each query and closed in a catch or finally. SqlConnection.Open
    /// throws when the connection is already open, so two queries on the same instance cannot
    /// overlap.
    /// </summary>
    private SqlConnection m_sqlconn;
    string _ConSTR = "";
    /// <summary>
    /// Reads the "MyConstring" entry from the application configuration. If that entry is absent,
    /// ConnectionStrings returns null and the constructor throws a NullReferenceException before
    /// any query can run.
    /// </summary>
    public ProductDA()
        
    {
        m_sqlcommand = new SqlCommand();
        m_sqlconn = new SqlConnection();
        m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        // Binding the connection once here is what lets each method just set CommandText and call
        // Open.
        m_sqlcommand.Connection = m_sqlconn;
        // CommandTimeout is in seconds, so 1800 lets a single query run for up to 30 minutes
        // before SqlClient aborts it.
        m_sqlcommand.CommandTimeout = 1800;
    }
    /// <summary>
    /// Returns every dbo.Product row that Criteria admits, mapped field by field. Criteria is
    /// appended verbatim after "FROM dbo.Product ", whose trailing space lets a tail such as "WHERE
    /// IsActive = 1 ORDER BY ProductName" follow directly; an empty string returns all rows. No
    /// parameters are bound, so any filter values must already be inside the Criteria text.
    /// </summary>
    public List<ProductData> FindAllProduct(string Criteria)
    {
        // Created before the query runs, so an empty result set returns this empty list rather
        // than null.
        List<ProductData> productList = new List<ProductData>();
        m_sqlcommand.CommandType = CommandType.Text;
        // SalePriceAfterDiscount is computed in SQL, with NULL inputs counted as 0. When
        // ForceDiscountByValue is NULL or 0 it is SalePrice minus SalePrice*PercentDiscount/100;
        // otherwise it is SalePrice minus DiscountValue. With SalePrice 200 and PercentDiscount 10
        // the first branch gives 200 - 20 = 180. With the flag set and DiscountValue 15 it gives
        // 185. Model comes back as '' instead of NULL.
        m_sqlcommand.CommandText = "SELECT  ProductId,   AnbarId,ProductSubGroupId,UOMId, ProductCode, ProductName, AvePurchasePrice, PurchasePrice, SalePrice, IsActive, ISNULL(dbo.Product.Model, '') AS Model, P_Country, Description,  KitchenId,   PlaceId , Personeli, Include_MaliatAvarez , Maliat, Avarez ,PercentDiscount,HasOtherKitchen,OtherKitchenId,DiscountValue ,  ForceDiscountByValue, CASE WHEN ISNULL(dbo.Product.ForceDiscountByValue, 0)= 0 THEN ISNULL(dbo.Product.SalePrice, 0)  - ISNULL(dbo.Product.SalePrice, 0) * ISNULL(dbo.Product.PercentDiscount, 0) / 100 ELSE  ISNULL(dbo.Product.SalePrice, 0) - ISNULL(dbo.Product.DiscountValue, 0) END AS SalePriceAfterDiscount,  dbo.Product.MasrafkonandehPrice, dbo.Product.LastSalePrice, dbo.Product.PhiTamamShodehAfterMaliatAvarez, dbo.Product.Vazn,  dbo.Product.Picture  FROM         dbo.Product " + Criteria;
        // Clears parameters left behind by an earlier single-row lookup on this instance. This
        // query declares none, but leftovers would still be sent with it.
        m_sqlcommand.Parameters.Clear();
        // From here on every path must reach a Close, which the following try blocks guarantee.
        m_sqlconn.Open();
        SqlDataReader myreader;
        // ExecuteReader sits outside the main try, so this small catch is the only thing that
        // closes the connection when the SQL text or Criteria is rejected. The exception then
        // propagates unchanged.
        try { myreader = m_sqlcommand.ExecuteReader(); }
        catch { m_sqlconn.Close(); throw; }
        try
        {
            // Ordinals are resolved once, before the loop. If a column is renamed or dropped from
            // the SELECT, GetOrdinal throws IndexOutOfRangeException here even when no rows match.
            int Ordinal_ProductId = myreader.GetOrdinal("ProductId");
            int Ordinal_AnbarId = myreader.GetOrdinal("AnbarId");
            int Ordinal_ProductSubGroupId = myreader.GetOrdinal("ProductSubGroupId");
            int Ordinal_UOMId = myreader.GetOrdinal("UOMId");
            int Ordinal_ProductCode = myreader.GetOrdinal("ProductCode");
            int Ordinal_ProductName = myreader.GetOrdinal("ProductName");
            int Ordinal_AvePurchasePrice = myreader.GetOrdinal("AvePurchasePrice");
            int Ordinal_PurchasePrice = myreader.GetOrdinal("PurchasePrice");
            int Ordinal_SalePrice = myreader.GetOrdinal("SalePrice");
            int Ordinal_IsActive = myreader.GetOrdinal("IsActive");
            int Ordinal_Model = myreader.GetOrdinal("Model");
            int Ordinal_P_Country = myreader.GetOrdinal("P_Country");
            int Ordinal_Description = myreader.GetOrdinal("Description");
            int Ordinal_KitchenId = myreader.GetOrdinal("KitchenId");
            int Ordinal_PlaceId = myreader.GetOrdinal("PlaceId");
            int Ordinal_Personeli = myreader.GetOrdinal("Personeli");
            int Ordinal_Include_MaliatAvarez = myreader.GetOrdinal("Include_MaliatAvarez");
            int Ordinal_Maliat = myreader.GetOrdinal("Maliat");
            int Ordinal_Avarez = myreader.GetOrdinal("Avarez");
            int Ordinal_PercentDiscount = myreader.GetOrdinal("PercentDiscount");
            int Ordinal_HasOtherKitchen = myreader.GetOrdinal("HasOtherKitchen");
            int Ordinal_OtherKitchenId = myreader.GetOrdinal("OtherKitchenId");
            int Ordinal_DiscountValue = myreader.GetOrdinal("DiscountValue");
            int Ordinal_ForceDiscountByValue = myreader.GetOrdinal("ForceDiscountByValue");
            int Ordinal_SalePriceAfterDiscount = myreader.GetOrdinal("SalePriceAfterDiscount");
            int Ordinal_LastSalePrice = myreader.GetOrdinal("LastSalePrice");
            int Ordinal_PhiTamamShodehAfterMaliatAvarez = myreader.GetOrdinal("PhiTamamShodehAfterMaliatAvarez");
            int Ordinal_MasrafkonandehPrice = myreader.GetOrdinal("MasrafkonandehPrice");
            int Ordinal_Vazn = myreader.GetOrdinal("Vazn");
            int Ordinal_Picture = myreader.GetOrdinal("Picture");

            
              
            // Each row yields a new ProductData. A NULL column leaves that property at whatever
            // ProductData initialises it to, so a caller cannot tell NULL from that initial value.
            while (myreader.Read())
            {
                ProductData myObj = new ProductData();
                  // Direct casts such as (int) unbox the exact CLR type SqlClient returns, so
                  // these columns must be SQL int. A bigint or smallint column would throw
                  // InvalidCastException and abort the whole call.
                  if (!myreader.IsDBNull(Ordinal_ProductId)) myObj.ProductId=(int)myreader[Ordinal_ProductId];
                  if (!myreader.IsDBNull(Ordinal_AnbarId)) myObj.AnbarId=(int)myreader[Ordinal_AnbarId];
                  if (!myreader.IsDBNull(Ordinal_ProductSubGroupId)) myObj.ProductSubGroupId=(int)myreader[Ordinal_ProductSubGroupId];
                  if (!myreader.IsDBNull(Ordinal_UOMId)) myObj.UOMId=(int)myreader[Ordinal_UOMId];
                  if (!myreader.IsDBNull(Ordinal_ProductCode)) myObj.ProductCode = myreader[Ordinal_ProductCode].ToString();
                  if (!myreader.IsDBNull(Ordinal_ProductName)) myObj.ProductName = myreader[Ordinal_ProductName].ToString();
                  if (!myreader.IsDBNull(Ordinal_AvePurchasePrice)) myObj.AvePurchasePrice=(decimal)myreader[Ordinal_AvePurchasePrice];
                  if (!myreader.IsDBNull(Ordinal_PurchasePrice)) myObj.PurchasePrice=(decimal)myreader[Ordinal_PurchasePrice];
                  if (!myreader.IsDBNull(Ordinal_SalePrice)) myObj.SalePrice=(decimal)myreader[Ordinal_SalePrice];
                  // Convert.ToBoolean accepts a bit column as well as numeric values, where any
                  // non-zero number maps to true.
                  if (!myreader.IsDBNull(Ordinal_IsActive)) myObj.IsActive=Convert.ToBoolean(myreader[Ordinal_IsActive]);
                  if (!myreader.IsDBNull(Ordinal_Model)) myObj.Model = myreader[Ordinal_Model].ToString();
                  if (!myreader.IsDBNull(Ordinal_P_Country)) myObj.P_Country = myreader[Ordinal_P_Country].ToString();
                  if (!myreader.IsDBNull(Ordinal_Description)) myObj.Description = myreader[Ordinal_Description].ToString();
                  if (!myreader.IsDBNull(Ordinal_KitchenId)) myObj.KitchenId=(int)myreader[Ordinal_KitchenId];
                  if (!myreader.IsDBNull(Ordinal_PlaceId)) myObj.PlaceId=(int)myreader[Ordinal_PlaceId];
                  if (!myreader.IsDBNull(Ordinal_Personeli)) myObj.Personeli=Convert.ToBoolean(myreader[Ordinal_Personeli]);
                  if (!myreader.IsDBNull(Ordinal_Include_MaliatAvarez)) myObj.Include_MaliatAvarez=Convert.ToBoolean(myreader[Ordinal_Include_MaliatAvarez]);
                  if (!myreader.IsDBNull(Ordinal_Maliat)) myObj.Maliat=(decimal)myreader[Ordinal_Maliat];
                  if (!myreader.IsDBNull(Ordinal_Avarez)) myObj.Avarez=(decimal)myreader[Ordinal_Avarez];
                  if (!myreader.IsDBNull(Ordinal_PercentDiscount)) myObj.PercentDiscount=(decimal)myreader[Ordinal_PercentDiscount];
                  if (!myreader.IsDBNull(Ordinal_HasOtherKitchen)) myObj.HasOtherKitchen=Convert.ToBoolean(myreader[Ordinal_HasOtherKitchen]);
                  if (!myreader.IsDBNull(Ordinal_OtherKitchenId)) myObj.OtherKitchenId=(int)myreader[Ordinal_OtherKitchenId];
                  if (!myreader.IsDBNull(Ordinal_DiscountValue)) myObj.DiscountValue=(decimal)myreader[Ordinal_DiscountValue];
                  if (!myreader.IsDBNull(Ordinal_ForceDiscountByValue)) myObj.ForceDiscountByValue=Convert.ToBoolean(myreader[Ordinal_ForceDiscountByValue]);
                    // Reads the CASE result computed in the query rather than a stored column, so
                    // it reflects SalePrice and the discount columns as they were at read time.
                    if (!myreader.IsDBNull(Ordinal_SalePriceAfterDiscount)) myObj.SalePriceAfterDiscount = (decimal)myreader[Ordinal_SalePriceAfterDiscount];
                    // These four use Convert.ToDecimal rather than a cast, so they also accept int
                    // or float columns without an InvalidCastException.
                    if(!myreader.IsDBNull(Ordinal_LastSalePrice)) myObj.LastSalePrice =Convert.ToDecimal(myreader[Ordinal_LastSalePrice]);
                    if (!myreader.IsDBNull(Ordinal_PhiTamamShodehAfterMaliatAvarez)) myObj.PhiTamamShodehAfterMaliatAvarez = Convert.ToDecimal(myreader[Ordinal_PhiTamamShodehAfterMaliatAvarez]);
                    if (!myreader.IsDBNull(Ordinal_MasrafkonandehPrice)) myObj.MasrafkonandehPrice = Convert.ToDecimal(myreader[Ordinal_MasrafkonandehPrice]);
                    if (!myreader.IsDBNull(Ordinal_Vazn)) myObj.Vazn = Convert.ToDecimal(myreader[Ordinal_Vazn]);
                    // Picture is taken as the byte array the reader returns for a binary column;
                    // any other column type fails this cast.
                    if (!myreader.IsDBNull(Ordinal_Picture)) myObj.Picture = (System.Byte[])myreader[Ordinal_Picture];
                  
                    // Items are added in the order the server returns rows; only an ORDER BY
                    // inside Criteria fixes that order.
                    productList.Add(myObj);
            }
            // Closes the reader on the normal path; the finally then closes the connection.
            myreader.Close();


        }
        catch (Exception ex)
        {
            // On a mapping error the reader is closed and the exception rethrown with its original
            // stack, so FindAllProduct never returns a partial list. The finally still closes the
            // connection.
            myreader.Close();           
            throw;
        }
        finally
        {
            // Runs on success and failure alike, so the shared connection is closed whenever
            // FindAllProduct exits after ExecuteReader.
            m_sqlconn.Close();
        }
        // Reached only when no exception escaped, so the list holds every matching row.
        return productList;
    }



    /// <summary>
    /// Loads one product by primary key, with pricing, tax and discount fields plus the computed
    /// SalePriceAfterDiscount, then attaches its unit of measure. It returns null instead of
    /// throwing when the id has no row or a field fails to map. Only failures in Open or
    /// ExecuteReader escape as exceptions.
    /// </summary>
    public ProductData GetById(int Product_Id)
    {
        // Created up front so the mapping below can fill it; it is replaced by null if reading
        // fails.
        ProductData thisObj = new ProductData();
        m_sqlcommand.CommandType = CommandType.Text;
        // Uses the same SalePriceAfterDiscount CASE as FindAllProduct, filtered by the bound
        // @ProductId and also returning myTimeStamp and WeightUnit.
        m_sqlcommand.CommandText = "SELECT     AnbarId, ProductCode, ProductName, AvePurchasePrice, PurchasePrice, SalePrice, LastSalePrice,IsActive, ISNULL(dbo.Product.Model, '') AS Model, UOMId, PlaceId, KitchenId,  P_Country, Description, myTimeStamp , PercentDiscount ,Include_MaliatAvarez , Maliat, Avarez ,WeightUnit ,  CASE WHEN ISNULL(dbo.Product.ForceDiscountByValue, 0)= 0 THEN ISNULL(dbo.Product.SalePrice, 0)  - ISNULL(dbo.Product.SalePrice, 0) * ISNULL(dbo.Product.PercentDiscount, 0) / 100 ELSE  ISNULL(dbo.Product.SalePrice, 0) - ISNULL(dbo.Product.DiscountValue, 0) END AS SalePriceAfterDiscount,  dbo.Product.ForceDiscountByValue,dbo.Product.DiscountValue  FROM         dbo.Product  where ProductId=@ProductId";
        m_sqlcommand.Parameters.Clear();
        // The id travels as a typed parameter, so no value is pasted into the SQL text.
        m_sqlcommand.Parameters.AddWithValue("@ProductId", Product_Id);

        m_sqlconn.Open();
        SqlDataReader myreader;
        try { myreader = m_sqlcommand.ExecuteReader(); }
        catch { m_sqlconn.Close(); throw; }
        try
        {
            // The result of Read is not checked. When no row matches, the first IsDBNull call
            // throws InvalidOperationException, and the catch turns that into a null return. If
            // several rows matched, only the first is mapped.
            myreader.Read();
            // These names must match the column names and aliases in the SELECT above. A missing
            // one makes GetOrdinal throw IndexOutOfRangeException, which here becomes a null
            // return rather than an error.
            int Ordinal_Anbar_Id = myreader.GetOrdinal("AnbarId");
            int Ordinal_Code = myreader.GetOrdinal("ProductCode");
            int Ordinal_Name = myreader.GetOrdinal("ProductName");
            int Ordinal_AvePurchasePrice = myreader.GetOrdinal("AvePurchasePrice");
            int Ordinal_PurchasePrice = myreader.GetOrdinal("PurchasePrice");
            int Ordinal_SalePrice = myreader.GetOrdinal("SalePrice");
            int Ordinal_LastSalePrice = myreader.GetOrdinal("LastSalePrice");
            int Ordinal_IsActive = myreader.GetOrdinal("IsActive");
            int Ordinal_Model = myreader.GetOrdinal("Model");
            int Ordinal_UOMId = myreader.GetOrdinal("UOMId");
            int Ordinal_PlaceId = myreader.GetOrdinal("PlaceId");
            int Ordinal_KitchenId = myreader.GetOrdinal("KitchenId");
            int Ordinal_Country = myreader.GetOrdinal("P_Country");
            int Ordinal_Description = myreader.GetOrdinal("Description");
            int Ordinal_MyTimeStamp = myreader.GetOrdinal("myTimeStamp");
            int Ordinal_PercentDiscount = myreader.GetOrdinal("PercentDiscount");
            int Ordinal_Include_MaliatAvarez = myreader.GetOrdinal("Include_MaliatAvarez");
            int Ordinal_Maliat = myreader.GetOrdinal("Maliat");
            int Ordinal_Avarez = myreader.GetOrdinal("Avarez");
            int Ordinal_WeightUnit = myreader.GetOrdinal("WeightUnit");
            int Ordinal_SalePriceAfterDiscount = myreader.GetOrdinal("SalePriceAfterDiscount");
            int Ordinal_ForceDiscountByValue = myreader.GetOrdinal("ForceDiscountByValue");
            int Ordinal_DiscountValue = myreader.GetOrdinal("DiscountValue");

            // ProductId is taken from the argument rather than the row, since the WHERE clause
            // makes the two equal.
            thisObj.ProductId = Product_Id;
            if (!myreader.IsDBNull(Ordinal_Anbar_Id)) thisObj.AnbarId = (int)myreader[Ordinal_Anbar_Id];
            if (!myreader.IsDBNull(Ordinal_Code)) thisObj.ProductCode = myreader[Ordinal_Code].ToString();
            if (!myreader.IsDBNull(Ordinal_Name)) thisObj.ProductName = myreader[Ordinal_Name].ToString();
            if (!myreader.IsDBNull(Ordinal_AvePurchasePrice)) thisObj.AvePurchasePrice = (decimal)myreader[Ordinal_AvePurchasePrice];
            if (!myreader.IsDBNull(Ordinal_PurchasePrice)) thisObj.PurchasePrice = (decimal)myreader[Ordinal_PurchasePrice];
            if (!myreader.IsDBNull(Ordinal_SalePrice)) thisObj.SalePrice = (decimal)myreader[Ordinal_SalePrice];
            if (!myreader.IsDBNull(Ordinal_LastSalePrice)) thisObj.LastSalePrice = (decimal)myreader[Ordinal_LastSalePrice];
            if (!myreader.IsDBNull(Ordinal_IsActive)) thisObj.IsActive = Convert.ToBoolean(myreader[Ordinal_IsActive]);
            if (!myreader.IsDBNull(Ordinal_Model)) thisObj.Model = myreader[Ordinal_Model].ToString();
            if (!myreader.IsDBNull(Ordinal_UOMId)) thisObj.UOMId = (int)myreader[Ordinal_UOMId];
            if (!myreader.IsDBNull(Ordinal_PlaceId)) thisObj.PlaceId = (int)myreader[Ordinal_PlaceId];
            if (!myreader.IsDBNull(Ordinal_KitchenId)) thisObj.KitchenId = (int)myreader[Ordinal_KitchenId];
            if (!myreader.IsDBNull(Ordinal_Country)) thisObj.P_Country = myreader[Ordinal_Country].ToString();
            if (!myreader.IsDBNull(Ordinal_Description)) thisObj.Description = myreader[Ordinal_Description].ToString();
            // myTimeStamp is kept as the raw byte array returned for that column.
            if (!myreader.IsDBNull(Ordinal_MyTimeStamp)) thisObj.MyTimeStamp = (byte[])myreader[Ordinal_MyTimeStamp];
            if (!myreader.IsDBNull(Ordinal_PercentDiscount)) thisObj.PercentDiscount = (decimal)myreader[Ordinal_PercentDiscount];
            if (!myreader.IsDBNull(Ordinal_Include_MaliatAvarez)) thisObj.Include_MaliatAvarez = Convert.ToBoolean(myreader[Ordinal_Include_MaliatAvarez]);
            if (!myreader.IsDBNull(Ordinal_Maliat)) thisObj.Maliat = (decimal)myreader[Ordinal_Maliat];
            if (!myreader.IsDBNull(Ordinal_Avarez)) thisObj.Avarez = (decimal)myreader[Ordinal_Avarez];
            // WeightUnit uses a direct (int) cast, so the column must be SQL int.
            if (!myreader.IsDBNull(Ordinal_WeightUnit)) thisObj.WeightUnit = (int)myreader[Ordinal_WeightUnit];
            if (!myreader.IsDBNull(Ordinal_SalePriceAfterDiscount)) thisObj.SalePriceAfterDiscount = (decimal)myreader[Ordinal_SalePriceAfterDiscount];
            if (!myreader.IsDBNull(Ordinal_ForceDiscountByValue)) thisObj.ForceDiscountByValue = Convert.ToBoolean(myreader[Ordinal_ForceDiscountByValue]);
            if (!myreader.IsDBNull(Ordinal_DiscountValue)) thisObj.DiscountValue = (decimal)myreader[Ordinal_DiscountValue];
        }
        catch (Exception ex)
        {
            // A failure while mapping, an empty result included, discards the partly filled
            // object, so callers see either null or an object from a finished read.
            thisObj = null;
        }
        finally
        {
            // Reader and connection are closed before the unit lookup, which goes through a
            // separate UOMDA instance rather than this one.
            myreader.Close();
            m_sqlconn.Close();
            // The lookup runs only when UOMId is above zero, so a product whose UOMId stays at 0
            // skips it. When thisObj is null, reading UOMId throws and the empty catch absorbs it,
            // so null is still returned. A failing UOMDA.GetById likewise leaves TheUOM unset
            // without an exception.
            try
            {
                if (thisObj.UOMId > 0)
                {
                    UOMDA da = new UOMDA();
                    thisObj.TheUOM = da.GetById(thisObj.UOMId);
                }
            }
            catch (Exception ex)
            { }

            
        }

        return thisObj;
    }

    /// <summary>
    /// Fetches a compact view of one product (codes, name, sale and purchase price, discount,
    /// model) plus the unit name from dbo.UOM. Because of the INNER JOIN, a product whose UOMId has
    /// no dbo.UOM row yields no row, and the method then returns null just as it does for an
    /// unknown id.
    /// </summary>
    public ProductData GetmyProductById(int ProductId)
    {
        ProductData thisObj = new ProductData();
        m_sqlcommand.CommandType = CommandType.Text;
                        // ProductCode, ProductFanniCode and Model are wrapped in ISNULL, so those
                        // three always map to a string, which is '' when the stored value is NULL.
                        // UOMName is exposed under the alias BaseUOMName.
                        m_sqlcommand.CommandText = "SELECT  ISNULL(dbo.Product.ProductCode, '') AS ProductCode, ISNULL(dbo.Product.ProductFanniCode, '') AS ProductFanniCode, dbo.Product.ProductName,   dbo.Product.SalePrice, dbo.Product.PercentDiscount, dbo.Product.PurchasePrice , dbo.UOM.UOMName AS BaseUOMName,ISNULL(dbo.Product.Model, '') AS Model   FROM         dbo.Product INNER JOIN   dbo.UOM ON dbo.Product.UOMId = dbo.UOM.UOMId  where (dbo.Product.ProductId=@ProductId)";
        m_sqlcommand.Parameters.Clear();
        m_sqlcommand.Parameters.AddWithValue("@ProductId", ProductId);

        m_sqlconn.Open();
        SqlDataReader myreader;
        try { myreader = m_sqlcommand.ExecuteReader(); }
        catch { m_sqlconn.Close(); throw; }
        try
        {
            // With no matching row, the first IsDBNull call throws and the catch returns null.
            myreader.Read();
            int Ordinal_ProductCode = myreader.GetOrdinal("ProductCode");
            int Ordinal_ProductName = myreader.GetOrdinal("ProductName");
            int Ordinal_ProductFanniCode = myreader.GetOrdinal("ProductFanniCode");
            int Ordinal_SalePrice = myreader.GetOrdinal("SalePrice");
            int Ordinal_PercentDiscount = myreader.GetOrdinal("PercentDiscount");
            int Ordinal_PurchasePrice = myreader.GetOrdinal("PurchasePrice");
            int Ordinal_BaseUOMName = myreader.GetOrdinal("BaseUOMName");
            int Ordinal_Model = myreader.GetOrdinal("Model");
            
            // ProductId comes from the argument; this query does not select it.
            thisObj.ProductId = ProductId;
            if (!myreader.IsDBNull(Ordinal_ProductCode)) thisObj.ProductCode = myreader[Ordinal_ProductCode].ToString();
            if (!myreader.IsDBNull(Ordinal_ProductName)) thisObj.ProductName = myreader[Ordinal_ProductName].ToString();
            if (!myreader.IsDBNull(Ordinal_ProductFanniCode)) thisObj.ProductFanniCode = myreader[Ordinal_ProductFanniCode].ToString();
            if (!myreader.IsDBNull(Ordinal_SalePrice)) thisObj.SalePrice = (decimal)myreader[Ordinal_SalePrice];
            if (!myreader.IsDBNull(Ordinal_PercentDiscount)) thisObj.PercentDiscount = (decimal)myreader[Ordinal_PercentDiscount];
            if (!myreader.IsDBNull(Ordinal_PurchasePrice)) thisObj.PurchasePrice = (decimal)myreader[Ordinal_PurchasePrice];
            if (!myreader.IsDBNull(Ordinal_BaseUOMName)) thisObj.BaseUOMName = myreader[Ordinal_BaseUOMName].ToString();
            if (!myreader.IsDBNull(Ordinal_Model)) thisObj.Model = myreader[Ordinal_Model].ToString();
       }
        catch (Exception ex)
        {
            // Nothing runs after the reader closes, so null is returned directly and TheUOM is
            // never filled by this method.
            thisObj = null;
        }
        finally
        {
            myreader.Close();
            m_sqlconn.Close();
        }

        return thisObj;
    }


    /// <summary>
    /// Looks up one product by ProductCode together with its unit name. If a code is shared by
    /// several products, only the first row the server sends is mapped, and the query has no ORDER
    /// BY to fix which one that is.
    /// </summary>
    public ProductData GetByCode(string ProductCode)
    {
        ProductData thisObj = new ProductData();
        m_sqlcommand.CommandType = CommandType.Text;
                        m_sqlcommand.CommandText = "SELECT     dbo.Product.AnbarId, dbo.Product.ProductId, ISNULL(dbo.Product.ProductFanniCode, '') AS ProductFanniCode, dbo.Product.ProductName,   dbo.Product.AvePurchasePrice, dbo.Product.PurchasePrice, dbo.Product.SalePrice, dbo.Product.LastSalePrice, dbo.Product.IsActive,    dbo.Product.UOMId, dbo.Product.P_Country, dbo.Product.Description,  dbo.Product.PercentDiscount, dbo.UOM.UOMName AS BaseUOMName, dbo.Product.WeightUnit,ISNULL(dbo.Product.Model, '') AS Model   FROM         dbo.Product INNER JOIN   dbo.UOM ON dbo.Product.UOMId = dbo.UOM.UOMId  where (dbo.Product.ProductCode=@ProductCode)";
        m_sqlcommand.Parameters.Clear();
        // A null code is sent as '', because AddWithValue given a null leaves @ProductCode without
        // a value and SQL Server rejects the command. A null argument therefore matches products
        // whose ProductCode is an empty string.
        m_sqlcommand.Parameters.AddWithValue("@ProductCode", (object)ProductCode ?? string.Empty);

        m_sqlconn.Open();
        SqlDataReader myreader;
        try { myreader = m_sqlcommand.ExecuteReader(); }
        catch { m_sqlconn.Close(); throw; }
        try
        {
            myreader.Read();
            int Ordinal_AnbarId = myreader.GetOrdinal("AnbarId");
            int Ordinal_ProductId = myreader.GetOrdinal("ProductId");
            int Ordinal_ProductName = myreader.GetOrdinal("ProductName");
            int Ordinal_ProductFanniCode = myreader.GetOrdinal("ProductFanniCode");
            int Ordinal_AvePurchasePrice = myreader.GetOrdinal("AvePurchasePrice");
            int Ordinal_PurchasePrice = myreader.GetOrdinal("PurchasePrice");
            int Ordinal_SalePrice = myreader.GetOrdinal("SalePrice");
            int Ordinal_LastSalePrice = myreader.GetOrdinal("LastSalePrice");
            int Ordinal_IsActive = myreader.GetOrdinal("IsActive");
            int Ordinal_Model = myreader.GetOrdinal("Model");
            int Ordinal_UOMId = myreader.GetOrdinal("UOMId");
            int Ordinal_P_Country = myreader.GetOrdinal("P_Country");
            int Ordinal_Description = myreader.GetOrdinal("Description");
            int Ordinal_PercentDiscount = myreader.GetOrdinal("PercentDiscount");
            int Ordinal_BaseUOMName = myreader.GetOrdinal("BaseUOMName");
            int Ordinal_WeightUnit = myreader.GetOrdinal("WeightUnit");

            // Stores the argument as given, so a null argument yields a null ProductCode on the
            // result even though '' was searched.
            thisObj.ProductCode = ProductCode;
            if (!myreader.IsDBNull(Ordinal_AnbarId)) thisObj.AnbarId = (int)myreader[Ordinal_AnbarId];
            if (!myreader.IsDBNull(Ordinal_ProductId)) thisObj.ProductId = (int)myreader[Ordinal_ProductId];
            if (!myreader.IsDBNull(Ordinal_ProductName)) thisObj.ProductName = myreader[Ordinal_ProductName].ToString();
            if (!myreader.IsDBNull(Ordinal_ProductFanniCode)) thisObj.ProductFanniCode = myreader[Ordinal_ProductFanniCode].ToString();
            if (!myreader.IsDBNull(Ordinal_AvePurchasePrice)) thisObj.AvePurchasePrice = (decimal)myreader[Ordinal_AvePurchasePrice];
            if (!myreader.IsDBNull(Ordinal_PurchasePrice)) thisObj.PurchasePrice = (decimal)myreader[Ordinal_PurchasePrice];
            if (!myreader.IsDBNull(Ordinal_SalePrice)) thisObj.SalePrice = (decimal)myreader[Ordinal_SalePrice];
            if (!myreader.IsDBNull(Ordinal_LastSalePrice)) thisObj.LastSalePrice = (decimal)myreader[Ordinal_LastSalePrice];
            if (!myreader.IsDBNull(Ordinal_IsActive)) thisObj.IsActive = Convert.ToBoolean(myreader[Ordinal_IsActive]);
            if (!myreader.IsDBNull(Ordinal_Model)) thisObj.Model = myreader[Ordinal_Model].ToString();
            if (!myreader.IsDBNull(Ordinal_UOMId)) thisObj.UOMId = (int)myreader[Ordinal_UOMId];
            if (!myreader.IsDBNull(Ordinal_P_Country)) thisObj.P_Country = myreader[Ordinal_P_Country].ToString();
            if (!myreader.IsDBNull(Ordinal_Description)) thisObj.Description = myreader[Ordinal_Description].ToString();
            if (!myreader.IsDBNull(Ordinal_PercentDiscount)) thisObj.PercentDiscount = (decimal)myreader[Ordinal_PercentDiscount];
            if (!myreader.IsDBNull(Ordinal_BaseUOMName)) thisObj.BaseUOMName = myreader[Ordinal_BaseUOMName].ToString();
            if (!myreader.IsDBNull(Ordinal_WeightUnit)) thisObj.WeightUnit = (int)myreader[Ordinal_WeightUnit];
          
        }
        catch (Exception ex)
        {
            // A mapping failure, including no matching row, returns null. This lookup fills only
            // BaseUOMName, never the TheUOM object.
            thisObj = null;
        }
        finally
        {
            myreader.Close();
            m_sqlconn.Close();
        }

        return thisObj;
    }


    /// <summary>
    /// Finds the product with a given ProductCode inside one AnbarId, filtering on both in the
    /// WHERE clause. It returns the same detailed field set as GetById plus the attached TheUOM, or
    /// null when no row matches or mapping fails.
    /// </summary>
    public ProductData GetProductByCodeInAnbar(int AnbarId, string ProductCode)
    {
        ProductData thisObj = new ProductData();
        m_sqlcommand.CommandType = CommandType.Text;
        // Filters by the AnbarId stored on the dbo.Product row itself; dbo.Product_Anbar is not
        // consulted here.
        m_sqlcommand.CommandText = "SELECT     ProductId,  ProductName, AvePurchasePrice, PurchasePrice, SalePrice, LastSalePrice,IsActive, ISNULL(dbo.Product.Model, '') AS Model, UOMId, PlaceId, KitchenId,  P_Country, Description, myTimeStamp , PercentDiscount ,Include_MaliatAvarez , Maliat, Avarez ,WeightUnit ,  CASE WHEN ISNULL(dbo.Product.ForceDiscountByValue, 0)= 0 THEN ISNULL(dbo.Product.SalePrice, 0)  - ISNULL(dbo.Product.SalePrice, 0) * ISNULL(dbo.Product.PercentDiscount, 0) / 100 ELSE  ISNULL(dbo.Product.SalePrice, 0) - ISNULL(dbo.Product.DiscountValue, 0) END AS SalePriceAfterDiscount,  dbo.Product.ForceDiscountByValue,dbo.Product.DiscountValue  FROM         dbo.Product  where (AnbarId=@AnbarId) AND (ProductCode=@ProductCode)";
        m_sqlcommand.Parameters.Clear();
        m_sqlcommand.Parameters.AddWithValue("@AnbarId", AnbarId);
        m_sqlcommand.Parameters.AddWithValue("@ProductCode", ProductCode);

        m_sqlconn.Open();
        SqlDataReader myreader;
        try { myreader = m_sqlcommand.ExecuteReader(); }
        catch { m_sqlconn.Close(); throw; }
        try
        {
            myreader.Read();
            int Ordinal_ProductId = myreader.GetOrdinal("ProductId");
            int Ordinal_ProductName = myreader.GetOrdinal("ProductName");
            int Ordinal_AvePurchasePrice = myreader.GetOrdinal("AvePurchasePrice");
            int Ordinal_PurchasePrice = myreader.GetOrdinal("PurchasePrice");
            int Ordinal_SalePrice = myreader.GetOrdinal("SalePrice");
            int Ordinal_LastSalePrice = myreader.GetOrdinal("LastSalePrice");
            int Ordinal_IsActive = myreader.GetOrdinal("IsActive");
            int Ordinal_Model = myreader.GetOrdinal("Model");
            int Ordinal_UOMId = myreader.GetOrdinal("UOMId");
            int Ordinal_PlaceId = myreader.GetOrdinal("PlaceId");
            int Ordinal_KitchenId = myreader.GetOrdinal("KitchenId");
            int Ordinal_Country = myreader.GetOrdinal("P_Country");
            int Ordinal_Description = myreader.GetOrdinal("Description");
            int Ordinal_MyTimeStamp = myreader.GetOrdinal("myTimeStamp");
            int Ordinal_PercentDiscount = myreader.GetOrdinal("PercentDiscount");
            int Ordinal_Include_MaliatAvarez = myreader.GetOrdinal("Include_MaliatAvarez");
            int Ordinal_Maliat = myreader.GetOrdinal("Maliat");
            int Ordinal_Avarez = myreader.GetOrdinal("Avarez");
            int Ordinal_WeightUnit = myreader.GetOrdinal("WeightUnit");
            int Ordinal_SalePriceAfterDiscount = myreader.GetOrdinal("SalePriceAfterDiscount");
            int Ordinal_ForceDiscountByValue = myreader.GetOrdinal("ForceDiscountByValue");
            int Ordinal_DiscountValue = myreader.GetOrdinal("DiscountValue");

            // AnbarId and ProductCode are copied from the arguments, which the WHERE clause makes
            // equal to the row values.
            thisObj.AnbarId = AnbarId;
            thisObj.ProductCode = ProductCode;
            if (!myreader.IsDBNull(Ordinal_ProductId)) thisObj.ProductId = (int)myreader[Ordinal_ProductId];
            if (!myreader.IsDBNull(Ordinal_ProductName)) thisObj.ProductName = myreader[Ordinal_ProductName].ToString();
            if (!myreader.IsDBNull(Ordinal_AvePurchasePrice)) thisObj.AvePurchasePrice = (decimal)myreader[Ordinal_AvePurchasePrice];
            if (!myreader.IsDBNull(Ordinal_PurchasePrice)) thisObj.PurchasePrice = (decimal)myreader[Ordinal_PurchasePrice];
            if (!myreader.IsDBNull(Ordinal_SalePrice)) thisObj.SalePrice = (decimal)myreader[Ordinal_SalePrice];
            if (!myreader.IsDBNull(Ordinal_LastSalePrice)) thisObj.LastSalePrice = (decimal)myreader[Ordinal_LastSalePrice];
            if (!myreader.IsDBNull(Ordinal_IsActive)) thisObj.IsActive = Convert.ToBoolean(myreader[Ordinal_IsActive]);
            if (!myreader.IsDBNull(Ordinal_Model)) thisObj.Model = myreader[Ordinal_Model].ToString();
            if (!myreader.IsDBNull(Ordinal_UOMId)) thisObj.UOMId = (int)myreader[Ordinal_UOMId];
            if (!myreader.IsDBNull(Ordinal_PlaceId)) thisObj.PlaceId = (int)myreader[Ordinal_PlaceId];
            if (!myreader.IsDBNull(Ordinal_KitchenId)) thisObj.KitchenId = (int)myreader[Ordinal_KitchenId];
            if (!myreader.IsDBNull(Ordinal_Country)) thisObj.P_Country = myreader[Ordinal_Country].ToString();
            if (!myreader.IsDBNull(Ordinal_Description)) thisObj.Description = myreader[Ordinal_Description].ToString();
            if (!myreader.IsDBNull(Ordinal_MyTimeStamp)) thisObj.MyTimeStamp = (byte[])myreader[Ordinal_MyTimeStamp];
            if (!myreader.IsDBNull(Ordinal_PercentDiscount)) thisObj.PercentDiscount = (decimal)myreader[Ordinal_PercentDiscount];
            if (!myreader.IsDBNull(Ordinal_Include_MaliatAvarez)) thisObj.Include_MaliatAvarez = Convert.ToBoolean(myreader[Ordinal_Include_MaliatAvarez]);
            if (!myreader.IsDBNull(Ordinal_Maliat)) thisObj.Maliat = (decimal)myreader[Ordinal_Maliat];
            if (!myreader.IsDBNull(Ordinal_Avarez)) thisObj.Avarez = (decimal)myreader[Ordinal_Avarez];
            if (!myreader.IsDBNull(Ordinal_WeightUnit)) thisObj.WeightUnit = (int)myreader[Ordinal_WeightUnit];
            if (!myreader.IsDBNull(Ordinal_SalePriceAfterDiscount)) thisObj.SalePriceAfterDiscount = (decimal)myreader[Ordinal_SalePriceAfterDiscount];
            if (!myreader.IsDBNull(Ordinal_ForceDiscountByValue)) thisObj.ForceDiscountByValue = Convert.ToBoolean(myreader[Ordinal_ForceDiscountByValue]);
            if (!myreader.IsDBNull(Ordinal_DiscountValue)) thisObj.DiscountValue = (decimal)myreader[Ordinal_DiscountValue];
        }
        catch (Exception ex)
        {
            thisObj = null;
        }
        finally
        {
            myreader.Close();
            m_sqlconn.Close();
            // Same deferred unit lookup as GetById. It is skipped when UOMId is not above zero,
            // and its failures, including a null thisObj, are swallowed.
            try
            {
                if (thisObj.UOMId > 0)
                {
                    UOMDA da = new UOMDA();
                    thisObj.TheUOM = da.GetById(thisObj.UOMId);
                }
            }
            catch (Exception ex)
            { }

            
        }

        return thisObj;
    }

    /// <summary>
    /// Keyed on ProductFanniCode, with the same INNER JOIN to dbo.UOM as GetByCode. It likewise
    /// maps only the first row and returns null on no match or a mapping failure.
    /// </summary>
    public ProductData GetByFanniCode(string ProductFanniCode)
    {
        ProductData thisObj = new ProductData();
        m_sqlcommand.CommandType = CommandType.Text;
        m_sqlcommand.CommandText = "SELECT     dbo.Product.AnbarId, dbo.Product.ProductId, ISNULL(dbo.Product.ProductCode, '') AS ProductCode, dbo.Product.ProductName,   dbo.Product.AvePurchasePrice, dbo.Product.PurchasePrice, dbo.Product.SalePrice, dbo.Product.LastSalePrice, dbo.Product.IsActive,    ISNULL(dbo.Product.Model, '') AS Model, dbo.Product.UOMId, dbo.Product.P_Country, dbo.Product.Description, dbo.Product.PercentDiscount, dbo.UOM.UOMName AS BaseUOMName,dbo.Product.WeightUnit   FROM         dbo.Product INNER JOIN   dbo.UOM ON dbo.Product.UOMId = dbo.UOM.UOMId  where (dbo.Product.ProductFanniCode=@ProductFanniCode)";
        m_sqlcommand.Parameters.Clear();
        // As in GetByCode, a null argument is searched as ''.
        m_sqlcommand.Parameters.AddWithValue("@ProductFanniCode", (object)ProductFanniCode ?? string.Empty);

        m_sqlconn.Open();
        SqlDataReader myreader;
        try { myreader = m_sqlcommand.ExecuteReader(); }
        catch { m_sqlconn.Close(); throw; }
        try
        {
            myreader.Read();
            int Ordinal_AnbarId = myreader.GetOrdinal("AnbarId");
            int Ordinal_ProductId = myreader.GetOrdinal("ProductId");
            int Ordinal_ProductName = myreader.GetOrdinal("ProductName");
            int Ordinal_ProductCode = myreader.GetOrdinal("ProductCode");
            int Ordinal_AvePurchasePrice = myreader.GetOrdinal("AvePurchasePrice");
            int Ordinal_PurchasePrice = myreader.GetOrdinal("PurchasePrice");
            int Ordinal_SalePrice = myreader.GetOrdinal("SalePrice");
            int Ordinal_LastSalePrice = myreader.GetOrdinal("LastSalePrice");
            int Ordinal_IsActive = myreader.GetOrdinal("IsActive");
            int Ordinal_Model = myreader.GetOrdinal("Model");
            int Ordinal_UOMId = myreader.GetOrdinal("UOMId");
            int Ordinal_P_Country = myreader.GetOrdinal("P_Country");
            int Ordinal_Description = myreader.GetOrdinal("Description");
            int Ordinal_PercentDiscount = myreader.GetOrdinal("PercentDiscount");
            int Ordinal_BaseUOMName = myreader.GetOrdinal("BaseUOMName");
            int Ordinal_WeightUnit = myreader.GetOrdinal("WeightUnit");

            // Stores the argument as passed, so the returned ProductFanniCode can be null when
            // null was requested.
            thisObj.ProductFanniCode = ProductFanniCode;
            if (!myreader.IsDBNull(Ordinal_AnbarId)) thisObj.AnbarId = (int)myreader[Ordinal_AnbarId];
            if (!myreader.IsDBNull(Ordinal_ProductId)) thisObj.ProductId = (int)myreader[Ordinal_ProductId];
            if (!myreader.IsDBNull(Ordinal_ProductName)) thisObj.ProductName = myreader[Ordinal_ProductName].ToString();
            if (!myreader.IsDBNull(Ordinal_ProductCode)) thisObj.ProductCode = myreader[Ordinal_ProductCode].ToString();
            if (!myreader.IsDBNull(Ordinal_AvePurchasePrice)) thisObj.AvePurchasePrice = (decimal)myreader[Ordinal_AvePurchasePrice];
            if (!myreader.IsDBNull(Ordinal_PurchasePrice)) thisObj.PurchasePrice = (decimal)myreader[Ordinal_PurchasePrice];
            if (!myreader.IsDBNull(Ordinal_SalePrice)) thisObj.SalePrice = (decimal)myreader[Ordinal_SalePrice];
            if (!myreader.IsDBNull(Ordinal_LastSalePrice)) thisObj.LastSalePrice = (decimal)myreader[Ordinal_LastSalePrice];
            if (!myreader.IsDBNull(Ordinal_IsActive)) thisObj.IsActive = Convert.ToBoolean(myreader[Ordinal_IsActive]);
            if (!myreader.IsDBNull(Ordinal_Model)) thisObj.Model = myreader[Ordinal_Model].ToString();
            if (!myreader.IsDBNull(Ordinal_UOMId)) thisObj.UOMId = (int)myreader[Ordinal_UOMId];
            if (!myreader.IsDBNull(Ordinal_P_Country)) thisObj.P_Country = myreader[Ordinal_P_Country].ToString();
            if (!myreader.IsDBNull(Ordinal_Description)) thisObj.Description = myreader[Ordinal_Description].ToString();
            if (!myreader.IsDBNull(Ordinal_PercentDiscount)) thisObj.PercentDiscount = (decimal)myreader[Ordinal_PercentDiscount];
            if (!myreader.IsDBNull(Ordinal_BaseUOMName)) thisObj.BaseUOMName = myreader[Ordinal_BaseUOMName].ToString();
            if (!myreader.IsDBNull(Ordinal_WeightUnit)) thisObj.WeightUnit = (int)myreader[Ordinal_WeightUnit];
          
        }
        catch (Exception ex)
        {
            thisObj = null;
        }
        finally
        {
            myreader.Close();
            m_sqlconn.Close();
        }

        return thisObj;
    }


    

    /// <summary>
    /// Lists products joined to dbo.Product_Anbar, so a product appears once for every
    /// Product_Anbar row it has, each item carrying that row's AnbarId and Exist. Criteria is
    /// appended after the join and may filter on either table, for example "WHERE
    /// dbo.Product.ProductName LIKE N'%abc%'". Columns present in both tables, such as ProductId,
    /// must be qualified or SQL Server reports an ambiguous column. A mapping failure returns null,
    /// not an empty list or an exception.
    /// </summary>
    public List<ProductData> GetmyProductListByPartioalName(string Criteria)
    {
        List<ProductData> productList = new List<ProductData>();
        m_sqlcommand.CommandType = CommandType.Text;
        // AnbarId and ProductId are selected from dbo.Product_Anbar, and Exist is also read from
        // that table. Name, codes, price and Model come from dbo.Product.
        m_sqlcommand.CommandText = "SELECT     dbo.Product_Anbar.AnbarId, dbo.Product_Anbar.ProductId,  ISNULL(dbo.Product.ProductFanniCode, '') AS ProductFanniCode,  ISNULL(dbo.Product.ProductCode, '') AS ProductCode, dbo.Product.ProductName,  dbo.Product.SalePrice, dbo.Product_Anbar.Exist,ISNULL(dbo.Product.Model, '') AS Model  FROM         dbo.Product INNER JOIN  dbo.Product_Anbar ON dbo.Product.ProductId = dbo.Product_Anbar.ProductId " + Criteria;
        m_sqlcommand.Parameters.Clear();
        m_sqlconn.Open();
        SqlDataReader myreader;
        try { myreader = m_sqlcommand.ExecuteReader(); }
        catch { m_sqlconn.Close(); throw; }
        try
        {
            int Ordinal_AnbarId = myreader.GetOrdinal("AnbarId");
            int Ordinal_ProductId = myreader.GetOrdinal("ProductId");
            int Ordinal_ProductName = myreader.GetOrdinal("ProductName");
            int Ordinal_ProductCode = myreader.GetOrdinal("ProductCode");
            int Ordinal_ProductFanniCode = myreader.GetOrdinal("ProductFanniCode");
            int Ordinal_SalePrice = myreader.GetOrdinal("SalePrice");
            int Ordinal_Exist = myreader.GetOrdinal("Exist");
            int Ordinal_Model = myreader.GetOrdinal("Model");

            // Each Read advances to one product and Product_Anbar pairing; an empty result leaves
            // the list empty.
            while (myreader.Read())
            {
                ProductData myObj = new ProductData();
                if (!myreader.IsDBNull(Ordinal_AnbarId)) myObj.AnbarId = (int)myreader[Ordinal_AnbarId];
                if (!myreader.IsDBNull(Ordinal_ProductId)) myObj.ProductId = (int)myreader[Ordinal_ProductId];
                if (!myreader.IsDBNull(Ordinal_ProductName)) myObj.ProductName = myreader[Ordinal_ProductName].ToString();
                if (!myreader.IsDBNull(Ordinal_ProductCode)) myObj.ProductCode = myreader[Ordinal_ProductCode].ToString();
                if (!myreader.IsDBNull(Ordinal_ProductFanniCode)) myObj.ProductFanniCode = myreader[Ordinal_ProductFanniCode].ToString();
                if (!myreader.IsDBNull(Ordinal_SalePrice)) myObj.SalePrice = (decimal)myreader[Ordinal_SalePrice];
                // Exist uses a direct decimal cast, so the column must be SQL decimal, numeric or
                // money.
                if (!myreader.IsDBNull(Ordinal_Exist)) myObj.Exist = (decimal)myreader[Ordinal_Exist];
                if (!myreader.IsDBNull(Ordinal_Model)) myObj.Model = myreader[Ordinal_Model].ToString();


                productList.Add(myObj);
            }

        }
        catch (Exception ex)
        {
            // Callers must tell two outcomes apart: no match gives an empty list, while a mapping
            // error gives null.
            productList = null;
        }
        finally
        {
            // Covers both outcomes. Unlike FindAllProduct, there is no explicit reader Close
            // inside the try.
            myreader.Close();
            m_sqlconn.Close();
        }

        return productList;
    }
    /// <summary>
    /// Works like GetmyProductListByPartioalName but also joins dbo.Anbar to return AnbarName. The
    /// extra INNER JOIN drops Product_Anbar rows whose AnbarId has no dbo.Anbar row, and Criteria
    /// may filter on dbo.Anbar columns as well.
    /// </summary>
    public List<ProductData> GetmyProductListByPartioalNameForAnbargardani(string Criteria)
    {
        List<ProductData> productList = new List<ProductData>();
        m_sqlcommand.CommandType = CommandType.Text;
        // AnbarName must be read through the dbo.Anbar join, because neither dbo.Product nor
        // dbo.Product_Anbar supplies it in these queries.
        m_sqlcommand.CommandText = "SELECT     dbo.Product_Anbar.AnbarId, dbo.Product_Anbar.ProductId,  dbo.Anbar.AnbarName, ISNULL(dbo.Product.ProductFanniCode, '') AS ProductFanniCode,  ISNULL(dbo.Product.ProductCode, '') AS ProductCode, dbo.Product.ProductName,  dbo.Product.SalePrice, dbo.Product_Anbar.Exist,ISNULL(dbo.Product.Model, '') AS Model  FROM         dbo.Product INNER JOIN  dbo.Product_Anbar ON dbo.Product.ProductId = dbo.Product_Anbar.ProductId INNER JOIN  dbo.Anbar ON dbo.Product_Anbar.AnbarId = dbo.Anbar.AnbarId " + Criteria;
        m_sqlcommand.Parameters.Clear();
        m_sqlconn.Open();
        SqlDataReader myreader;
        try { myreader = m_sqlcommand.ExecuteReader(); }
        catch { m_sqlconn.Close(); throw; }
        try
        {
            int Ordinal_AnbarId = myreader.GetOrdinal("AnbarId");
            int Ordinal_ProductId = myreader.GetOrdinal("ProductId");
            int Ordinal_AnbarName = myreader.GetOrdinal("AnbarName");
            int Ordinal_ProductName = myreader.GetOrdinal("ProductName");
            int Ordinal_ProductCode = myreader.GetOrdinal("ProductCode");
            int Ordinal_ProductFanniCode = myreader.GetOrdinal("ProductFanniCode");
            int Ordinal_SalePrice = myreader.GetOrdinal("SalePrice");
            int Ordinal_Exist = myreader.GetOrdinal("Exist");
            int Ordinal_Model = myreader.GetOrdinal("Model");

            while (myreader.Read())
            {
                ProductData myObj = new ProductData();
                if (!myreader.IsDBNull(Ordinal_AnbarId)) myObj.AnbarId = (int)myreader[Ordinal_AnbarId];
                if (!myreader.IsDBNull(Ordinal_ProductId)) myObj.ProductId = (int)myreader[Ordinal_ProductId];
                // AnbarName is the only field this variant adds to each item.
                if (!myreader.IsDBNull(Ordinal_AnbarName)) myObj.AnbarName = myreader[Ordinal_AnbarName].ToString();
                if (!myreader.IsDBNull(Ordinal_ProductName)) myObj.ProductName = myreader[Ordinal_ProductName].ToString();
                if (!myreader.IsDBNull(Ordinal_ProductCode)) myObj.ProductCode = myreader[Ordinal_ProductCode].ToString();
                if (!myreader.IsDBNull(Ordinal_ProductFanniCode)) myObj.ProductFanniCode = myreader[Ordinal_ProductFanniCode].ToString();
                if (!myreader.IsDBNull(Ordinal_SalePrice)) myObj.SalePrice = (decimal)myreader[Ordinal_SalePrice];
                if (!myreader.IsDBNull(Ordinal_Exist)) myObj.Exist = (decimal)myreader[Ordinal_Exist];
                if (!myreader.IsDBNull(Ordinal_Model)) myObj.Model = myreader[Ordinal_Model].ToString();


                productList.Add(myObj);
            }

        }
        catch (Exception ex)
        {
            // Returns null on a mapping failure, the same contract as the variant without the
            // dbo.Anbar join.
            productList = null;
        }
        finally
        {
            myreader.Close();
            m_sqlconn.Close();
        }

        return productList;
    }
   }
}
