/*
 * Reads and writes rows of the PPC_ProductMenuItem table in SQL Server and turns them into
 * PPC_ProductMenuItemDATA objects, ProductMenuItemDTO objects or a DataSet. Every method except
 * the Delete overload that takes a caller's SqlCommand reuses one SqlCommand and one SqlConnection
 * owned by the instance. Each of those calls first resets the command type, text and parameters,
 * opens the connection, and closes it before returning. Because that state is shared, calls on one
 * instance must run one after another and never overlap. The item readers finish by asking
 * Product_AnbarDA.GetById for the linked record, one query per item, after this class's own
 * connection has been closed.
 */
namespace WebService1.DA
{
    using System.Collections.Generic;
    using System;
    using WebService1.DATA;
    using WebService1.DTO;
    using System.Data;
    using System.Data.SqlClient;


    public class ProductMenuItemDA
    {
        /// <summary>
        /// Built once in the constructor and reused by every call. Each method overwrites
        /// CommandType and CommandText and clears Parameters, so nothing from an earlier call
        /// carries into the next one.
        /// </summary>
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;

        public ProductMenuItemDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            // Reads the "MyConstring" entry from the application's configuration. If that entry is
            // absent the indexer yields null, this line throws NullReferenceException, and the
            // object cannot be built.
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // CommandTimeout is in seconds, so 1800 lets one statement run for up to 30 minutes
            // before SqlClient cancels it.
            m_sqlcommand.CommandTimeout = 1800;
        }



        /// <summary>
        /// Returns every item of one menu through the stored procedure, in the order the procedure
        /// yields them; an unknown menu id gives an empty list. A column holding NULL leaves its
        /// property at the default (0, null or false). PPC_ProductMenuId is copied from the
        /// argument rather than read from the row.
        /// </summary>
        public List<PPC_ProductMenuItemDATA> FillInvoiceList(int PPC_ProductMenuId)
        {
            Product_AnbarDA myProduct_AnbarDA = new Product_AnbarDA();
            List<PPC_ProductMenuItemDATA> myLst = new List<PPC_ProductMenuItemDATA>();

            m_sqlcommand.CommandType = CommandType.StoredProcedure;
            m_sqlcommand.CommandText = "usp_Inv_PPC_ProductMenuItem_GetByPPC_ProductMenuId";
            // Clearing first matters because the command is shared: without it, AddWithValue would
            // add a second @PPC_ProductMenuId beside the one left from a previous call.
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuId", PPC_ProductMenuId);

            m_sqlconn.Open();
            SqlDataReader myReader = m_sqlcommand.ExecuteReader();
            while (myReader.Read())
            {
                PPC_ProductMenuItemDATA ppc_productmenuItemdata = new PPC_ProductMenuItemDATA();
                // Ordinals are looked up by column name, so the procedure's result must contain
                // all six of these names; a missing one makes GetOrdinal throw
                // IndexOutOfRangeException.
                int PPC_ProductMenuItemId = myReader.GetOrdinal("PPC_ProductMenuItemId");
                int ButtonNo = myReader.GetOrdinal("ButtonNo");
                int Product_AnbarID = myReader.GetOrdinal("Product_AnbarID");
                int ProductMinName = myReader.GetOrdinal("ProductMinName");
                int ProductCode = myReader.GetOrdinal("ProductCode");
                int IsActive = myReader.GetOrdinal("IsActive");

                ppc_productmenuItemdata.PPC_ProductMenuId = PPC_ProductMenuId;
                if (!myReader.IsDBNull(PPC_ProductMenuItemId))
                    ppc_productmenuItemdata.PPC_ProductMenuItemId = Convert.ToInt32(myReader[PPC_ProductMenuItemId]);
                if (!myReader.IsDBNull(ButtonNo))
                    ppc_productmenuItemdata.ButtonNo = Convert.ToInt32(myReader[ButtonNo]);
                if (!myReader.IsDBNull(Product_AnbarID))
                    ppc_productmenuItemdata.Product_AnbarID = Convert.ToInt32(myReader[Product_AnbarID]);
                if (!myReader.IsDBNull(ProductCode))
                    ppc_productmenuItemdata.ProductCode = Convert.ToString(myReader[ProductCode]);
                if (!myReader.IsDBNull(ProductMinName))
                    ppc_productmenuItemdata.ProductMinName = Convert.ToString(myReader[ProductMinName]);
                if (!myReader.IsDBNull(IsActive))
                    ppc_productmenuItemdata.IsActive = Convert.ToBoolean(myReader[IsActive]);

                myLst.Add(ppc_productmenuItemdata);
            }
            // The reader and the connection are closed before the lookups below, so no
            // Product_AnbarDA.GetById call runs while this object's connection is in use.
            myReader.Close();
            m_sqlconn.Close();

            // One GetById call per item, so a menu with 12 items costs 12 extra queries. An item
            // whose Product_AnbarID was NULL still holds 0 and is looked up with 0.
            for (int i = 0; i < myLst.Count; i++)
            {
                myLst[i].TheProduct_Anbar = myProduct_AnbarDA.GetById(myLst[i].Product_AnbarID);
            }
            return myLst;
        }

        /// <summary>
        /// Returns a DataSet with one table holding ProductId and ProductName for each item of the
        /// menu, reached through Product_Anbar to Product and ordered by item id. Both joins are
        /// inner joins, so an item whose Product_AnbarID has no matching Product_Anbar or Product
        /// row is left out.
        /// </summary>
        public DataSet FindAllProduct(int PPC_ProductMenuId)
        {
            DataSet myPPC_ProductMenuItemData = new DataSet();
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText =

@" 
SELECT     TOP (100) PERCENT dbo.Product.ProductId, dbo.Product.ProductName 
FROM         dbo.PPC_ProductMenuItem INNER JOIN
      dbo.Product_Anbar ON dbo.PPC_ProductMenuItem.Product_AnbarID = dbo.Product_Anbar.Product_AnbarID INNER JOIN
      dbo.Product ON dbo.Product_Anbar.ProductId = dbo.Product.ProductId 
WHERE     (dbo.PPC_ProductMenuItem.PPC_ProductMenuId = @PPC_ProductMenuId) 
ORDER BY dbo.PPC_ProductMenuItem.PPC_ProductMenuItemId 
";

            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuId", PPC_ProductMenuId);

            myDataAdapter.SelectCommand = m_sqlcommand;
            // Fill opens and closes a closed connection on its own. Because the connection is
            // opened here first, Fill leaves it open and the Close below is what releases it.
            m_sqlconn.Open();
            // The name given to Fill becomes the table's TableName, so callers can reach the
            // result as Tables["PPC_ProductMenuItem"].
            myDataAdapter.Fill(myPPC_ProductMenuItemData, "PPC_ProductMenuItem");
            m_sqlconn.Close();

            return myPPC_ProductMenuItemData;
        }


        /// <summary>
        /// Removes the item on one button of one menu, or every row with that pair if there are
        /// several. When nothing matches, no row changes and no error is raised.
        /// </summary>
        public void Delete(int PPC_ProductMenuId, int ButtonNo)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "delete from PPC_ProductMenuItem where PPC_ProductMenuId=@PPC_ProductMenuId AND ButtonNo=@ButtonNo";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuId", PPC_ProductMenuId);
            m_sqlcommand.Parameters.AddWithValue("@ButtonNo", ButtonNo);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }

        /// <summary>
        /// Removes all items of a menu using a command supplied by the caller, so the delete runs
        /// on whatever connection and transaction that command carries. It neither opens nor closes
        /// anything: the command's connection must already be open, and the command's previous text
        /// and parameters are replaced.
        /// </summary>
        public void Delete(int PPC_ProductMenuId, SqlCommand theCommand)
        {
            theCommand.CommandType = CommandType.Text;
            theCommand.CommandText = "delete from PPC_ProductMenuItem where PPC_ProductMenuId=@PPC_ProductMenuId";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@PPC_ProductMenuId", PPC_ProductMenuId);
            theCommand.ExecuteNonQuery();
        }


        /// <summary>
        /// Adds one item row and returns true when the insert threw and false when it succeeded;
        /// the exception itself is swallowed. No generated key is read back, so the argument's
        /// PPC_ProductMenuItemId is left unchanged.
        /// </summary>
        public bool Insert(PPC_ProductMenuItemDATA myPPC_ProductMenuItemData)
        {
            bool HasError = false;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText =

@" Insert Into PPC_ProductMenuItem 
        (PPC_ProductMenuId,ButtonNo,Product_AnbarID,ProductCode, ProductMinName,IsActive)
 values 
        (@PPC_ProductMenuId,@ButtonNo,@Product_AnbarID,@ProductCode, @ProductMinName,@IsActive)";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuId", myPPC_ProductMenuItemData.PPC_ProductMenuId);
            m_sqlcommand.Parameters.AddWithValue("@ButtonNo", myPPC_ProductMenuItemData.ButtonNo);
            m_sqlcommand.Parameters.AddWithValue("@Product_AnbarID", myPPC_ProductMenuItemData.Product_AnbarID);
            // A null string passed to AddWithValue leaves the parameter without a value; SQL
            // Server then reports it as not supplied, and this method returns true.
            m_sqlcommand.Parameters.AddWithValue("@ProductCode", myPPC_ProductMenuItemData.ProductCode);
            m_sqlcommand.Parameters.AddWithValue("@ProductMinName", myPPC_ProductMenuItemData.ProductMinName);
            m_sqlcommand.Parameters.AddWithValue("@IsActive", myPPC_ProductMenuItemData.IsActive);

            // Open sits outside the try, so a failure to connect propagates as an exception
            // instead of being reported through the return value.
            m_sqlconn.Open();
            try
            {
                m_sqlcommand.ExecuteNonQuery();

            }
            catch (Exception MyException)
            {
                HasError = true;
            }
            finally
            {
                m_sqlconn.Close();
            }
            return HasError;
        }

        /// <summary>
        /// Builds ProductMenuItemDTO objects from items joined to Product_Anbar and Product, with
        /// Criteria appended verbatim after the last join, for example " WHERE
        /// dbo.PPC_ProductMenuItem.PPC_ProductMenuId = 3". Criteria must therefore be SQL that may
        /// follow a FROM clause, or empty to return every item. No parameters are bound, so any
        /// values must already be inside that text.
        /// </summary>
        public List<ProductMenuItemDTO> FindDTO(string Criteria)
        {
            List<ProductMenuItemDTO> myProductMenuItemDTO_list = new List<ProductMenuItemDTO>();
            m_sqlcommand.CommandType = CommandType.Text;
            // HasOtherKitchen and OtherKitchenId are wrapped in ISNULL, so a missing value reads
            // as 0 and converts to false and 0 below. The other columns get no such default.
            m_sqlcommand.CommandText = 

@"SELECT     dbo.PPC_ProductMenuItem.PPC_ProductMenuItemId, dbo.PPC_ProductMenuItem.PPC_ProductMenuId, 
                      dbo.PPC_ProductMenuItem.ButtonNo, dbo.Product.AnbarId, dbo.Product.ProductId,dbo.Product.PlaceId,dbo.Product.KitchenId,
                      dbo.PPC_ProductMenuItem.ProductCode, dbo.PPC_ProductMenuItem.ProductMinName, 
                      dbo.PPC_ProductMenuItem.IsActive, dbo.Product.Description, dbo.Product.Picture, dbo.Product.ProductName, dbo.Product.SalePrice, 
                         ISNULL(dbo.PPC_ProductMenuItem.HasOtherKitchen,0) AS HasOtherKitchen, 
                         ISNULL(dbo.Product.OtherKitchenId,0) AS OtherKitchenId 
FROM         dbo.PPC_ProductMenuItem INNER JOIN
                      dbo.Product_Anbar ON dbo.PPC_ProductMenuItem.Product_AnbarID = dbo.Product_Anbar.Product_AnbarID INNER JOIN
                      dbo.Product ON dbo.Product_Anbar.ProductId = dbo.Product.ProductId  ";

            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.CommandText += Criteria;
            m_sqlconn.Open();
            SqlDataReader myReader;
            // If ExecuteReader throws, the connection is closed here before the exception is
            // rethrown, because the finally below has not been entered yet.
            try { myReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (myReader.Read())
                {
                    ProductMenuItemDTO myProductMenuItemDTO = new ProductMenuItemDTO();

                    // There are no DBNull checks here. A NULL in any numeric or boolean column
                    // makes Convert throw InvalidCastException, while a NULL text column becomes
                    // an empty string through ToString.
                    myProductMenuItemDTO.ProductMenuItemId = Convert.ToInt32(myReader["PPC_ProductMenuItemId"]);
                    myProductMenuItemDTO.ProductMenuId = Convert.ToInt32(myReader["PPC_ProductMenuId"]);
                    myProductMenuItemDTO.ButtonNo = Convert.ToInt32(myReader["ButtonNo"]);
                    myProductMenuItemDTO.AnbarId = Convert.ToInt32(myReader["AnbarId"]);
                    myProductMenuItemDTO.ProductId = Convert.ToInt32(myReader["ProductId"]);
                    myProductMenuItemDTO.PlaceId = Convert.ToInt32(myReader["PlaceId"]);
                    myProductMenuItemDTO.KitchenId = Convert.ToInt32(myReader["KitchenId"]);
                    myProductMenuItemDTO.ProductCode = myReader["ProductCode"].ToString();
                    myProductMenuItemDTO.ProductMinName = myReader["ProductMinName"].ToString();
                    myProductMenuItemDTO.IsActive = Convert.ToBoolean(myReader["IsActive"]);
                    myProductMenuItemDTO.Description = myReader["Description"].ToString();
                    myProductMenuItemDTO.ProductName = myReader["ProductName"].ToString();
                    myProductMenuItemDTO.SalePrice = Convert.ToDecimal(myReader["SalePrice"]);
                    myProductMenuItemDTO.HasOtherKitchen = Convert.ToBoolean(myReader["HasOtherKitchen"]);
                    myProductMenuItemDTO.OtherKitchenId = Convert.ToInt32(myReader["OtherKitchenId"]);
                    myProductMenuItemDTO_list.Add(myProductMenuItemDTO);
                }
                myReader.Close();
            }//End try
            catch (Exception MyException)
            {

                // Closes the reader before rethrowing, and the finally then closes the connection.
                // A half-read result therefore leaves nothing open, and no partial list is
                // returned.
                myReader.Close();
                throw;
            }//End catch
            finally
            {

                m_sqlconn.Close();
            }//End finally
            return myProductMenuItemDTO_list;

        }

        

        /// <summary>
        /// Overwrites every column of the row whose PPC_ProductMenuItemId matches, including its
        /// menu and button, and returns true only when the statement threw. An id that matches no
        /// row updates nothing and still returns false.
        /// </summary>
        public bool Update(PPC_ProductMenuItemDATA myPPC_ProductMenuItemData)
        {
            bool HasError = false;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText =

@" Update PPC_ProductMenuItem  
 SET PPC_ProductMenuId=@PPC_ProductMenuId, ButtonNo=@ButtonNo,Product_AnbarID=@Product_AnbarID,ProductCode=@ProductCode, 
ProductMinName=@ProductMinName,IsActive=@IsActive 
Where PPC_ProductMenuItemId=@PPC_ProductMenuItemId ";

            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuItemId", myPPC_ProductMenuItemData.PPC_ProductMenuItemId);
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuId", myPPC_ProductMenuItemData.PPC_ProductMenuId);

            m_sqlcommand.Parameters.AddWithValue("@ButtonNo", myPPC_ProductMenuItemData.ButtonNo);
            m_sqlcommand.Parameters.AddWithValue("@Product_AnbarID", myPPC_ProductMenuItemData.Product_AnbarID);
            m_sqlcommand.Parameters.AddWithValue("@ProductCode", myPPC_ProductMenuItemData.ProductCode);
            m_sqlcommand.Parameters.AddWithValue("@ProductMinName", myPPC_ProductMenuItemData.ProductMinName);
            m_sqlcommand.Parameters.AddWithValue("@IsActive", myPPC_ProductMenuItemData.IsActive);

            m_sqlconn.Open();
            try
            {
                m_sqlcommand.ExecuteNonQuery();

            }
            catch (Exception MyException)
            {
                HasError = true;
            }
            finally
            {
                m_sqlconn.Close();
            }
            return HasError;
        }


        /// <summary>
        /// Loads one item by its id, or returns null when anything fails: no matching row, a
        /// missing column, or a failed Product_Anbar lookup. Only the first row is read. Because
        /// the query is select *, the table must have a myTimeStamp column; its value is copied as
        /// a byte array.
        /// </summary>
        public PPC_ProductMenuItemDATA GetById(int PPC_ProductMenuItemId)
        {

            PPC_ProductMenuItemDATA myPPC_ProductMenuItemData = new PPC_ProductMenuItemDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from PPC_ProductMenuItem where PPC_ProductMenuItemId=@PPC_ProductMenuItemId ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuItemId", PPC_ProductMenuItemId);
            m_sqlconn.Open();

            SqlDataReader myReader;
            try { myReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // The result of Read is not checked. With no row, the IsDBNull calls below throw
                // InvalidOperationException, which the catch turns into a null result.
                myReader.Read();
                int PPC_ProductMenuId = myReader.GetOrdinal("PPC_ProductMenuId");
                int ButtonNo = myReader.GetOrdinal("ButtonNo");
                int Product_AnbarID = myReader.GetOrdinal("Product_AnbarID");
                int ProductCode = myReader.GetOrdinal("ProductCode");
                int ProductMinName = myReader.GetOrdinal("ProductMinName");
                int IsActive = myReader.GetOrdinal("IsActive");
                int myTimeStamp = myReader.GetOrdinal("myTimeStamp");


                myPPC_ProductMenuItemData.PPC_ProductMenuItemId = PPC_ProductMenuItemId;
                if (!myReader.IsDBNull(PPC_ProductMenuId))
                    myPPC_ProductMenuItemData.PPC_ProductMenuId = Convert.ToInt32(myReader[PPC_ProductMenuId]);
                if (!myReader.IsDBNull(ButtonNo))
                    myPPC_ProductMenuItemData.ButtonNo = Convert.ToInt32(myReader[ButtonNo]);
                if (!myReader.IsDBNull(Product_AnbarID))
                    myPPC_ProductMenuItemData.Product_AnbarID = Convert.ToInt32(myReader[Product_AnbarID]);
                if (!myReader.IsDBNull(ProductCode))
                    myPPC_ProductMenuItemData.ProductCode = Convert.ToString(myReader[ProductCode]);
                if (!myReader.IsDBNull(ProductMinName))
                    myPPC_ProductMenuItemData.ProductMinName = Convert.ToString(myReader[ProductMinName]);
                if (!myReader.IsDBNull(IsActive))
                    myPPC_ProductMenuItemData.IsActive = Convert.ToBoolean(myReader[IsActive]);

                if (!myReader.IsDBNull(myTimeStamp))
                    myPPC_ProductMenuItemData.MyTimeStamp = (byte[])myReader[myTimeStamp];
                myReader.Close();


            }
            catch (Exception MyException)
            {

                myReader.Close();
                myPPC_ProductMenuItemData = null;

            }
            finally
            {
                // Runs after both success and the catch. The connection is released first, and the
                // Product_Anbar lookup happens only when a record was built; a failure in that
                // lookup also yields null.
                m_sqlconn.Close();
                if (myPPC_ProductMenuItemData != null)
                {
                    try
                    {
                        Product_AnbarDA myProduct_AnbarDA = new Product_AnbarDA();
                        myPPC_ProductMenuItemData.TheProduct_Anbar = myProduct_AnbarDA.GetById(myPPC_ProductMenuItemData.Product_AnbarID);
                    }
                    catch (Exception MyException)
                    {
                        myPPC_ProductMenuItemData = null;
                    }

                }
            }
            return myPPC_ProductMenuItemData;

        }

        /// <summary>
        /// Follows the same flow as GetById but is keyed on menu and button. The query has no ORDER
        /// BY, so when several rows share that pair the first one the server returns is used; with
        /// no row the method returns null.
        /// </summary>
        public PPC_ProductMenuItemDATA GetByPPC_ProductMenuIdANDButtonNo(int PPC_ProductMenuId, int ButtonNo)
        {

            PPC_ProductMenuItemDATA myPPC_ProductMenuItemData = new PPC_ProductMenuItemDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from PPC_ProductMenuItem where PPC_ProductMenuId=@PPC_ProductMenuId AND ButtonNo=@ButtonNo";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuId", PPC_ProductMenuId);
            m_sqlcommand.Parameters.AddWithValue("@ButtonNo", ButtonNo);
            m_sqlconn.Open();

            SqlDataReader myReader;
            try { myReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                myReader.Read();
                int PPC_ProductMenuItemId = myReader.GetOrdinal("PPC_ProductMenuItemId");
                int Product_AnbarID = myReader.GetOrdinal("Product_AnbarID");
                int ProductCode = myReader.GetOrdinal("ProductCode");
                int ProductMinName = myReader.GetOrdinal("ProductMinName");
                int IsActive = myReader.GetOrdinal("IsActive");
                int myTimeStamp = myReader.GetOrdinal("myTimeStamp");


                // Menu id and button number come from the arguments, while the item id,
                // Product_AnbarID and the remaining fields come from the row.
                myPPC_ProductMenuItemData.PPC_ProductMenuId = PPC_ProductMenuId;
                myPPC_ProductMenuItemData.ButtonNo = ButtonNo;
                if (!myReader.IsDBNull(PPC_ProductMenuItemId))
                    myPPC_ProductMenuItemData.PPC_ProductMenuItemId = Convert.ToInt32(myReader[PPC_ProductMenuItemId]);
                if (!myReader.IsDBNull(Product_AnbarID))
                    myPPC_ProductMenuItemData.Product_AnbarID = Convert.ToInt32(myReader[Product_AnbarID]);
                if (!myReader.IsDBNull(ProductCode))
                    myPPC_ProductMenuItemData.ProductCode = Convert.ToString(myReader[ProductCode]);
                if (!myReader.IsDBNull(ProductMinName))
                    myPPC_ProductMenuItemData.ProductMinName = Convert.ToString(myReader[ProductMinName]);
                if (!myReader.IsDBNull(IsActive))
                    myPPC_ProductMenuItemData.IsActive = Convert.ToBoolean(myReader[IsActive]);

                if (!myReader.IsDBNull(myTimeStamp))
                    myPPC_ProductMenuItemData.MyTimeStamp = (byte[])myReader[myTimeStamp];
                myReader.Close();


            }
            catch (Exception MyException)
            {

                myReader.Close();
                myPPC_ProductMenuItemData = null;

            }
            finally
            {
                m_sqlconn.Close();
                if (myPPC_ProductMenuItemData != null)
                {
                    try
                    {
                        Product_AnbarDA myProduct_AnbarDA = new Product_AnbarDA();
                        myPPC_ProductMenuItemData.TheProduct_Anbar = myProduct_AnbarDA.GetById(myPPC_ProductMenuItemData.Product_AnbarID);
                    }
                    catch (Exception MyException)
                    {
                        myPPC_ProductMenuItemData = null;
                    }

                }
            }
            return myPPC_ProductMenuItemData;

        }

    }
}
