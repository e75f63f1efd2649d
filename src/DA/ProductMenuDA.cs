/*
 * Reads and writes PPC_ProductMenu rows through one SqlCommand and one SqlConnection per instance.
 * GetById loads a menu and then its items through ProductMenuItemDA. Update rereads the row with
 * GetById and compares timestamp bytes before writing. Delete removes the menu and its items
 * inside one transaction, Insert runs a stored procedure, and FindDTO returns DTOs filtered by
 * caller-supplied SQL. Every method rewrites the shared command, and Update relies on GetById
 * having closed the connection before the command is reused.
 */
using System;

using System.Data;

using System.Data.SqlClient;
using WebService1.DATA;
using System.Configuration;
using System.Collections.Generic;
using WebService1.DTO;


namespace WebService1.DA
{
    public class ProductMenuDA
    {
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;


        public ProductMenuDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
        }

        /// <summary>
        /// The query turns a NULL Shenaseh into 0 with ISNULL. If no row matches, the first
        /// IsDBNull call throws and the catch turns that into a null result.
        /// </summary>
        public PPC_ProductMenuDATA GetById(int PPC_ProductMenuId)
        {
            PPC_ProductMenuDATA PPC_ProductMenuData = new PPC_ProductMenuDATA();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT     PPC_ProductMenuId, TabName, TabOrder, IsActive , myTimeStamp, ISNULL(Shenaseh, 0) AS Shenaseh " +
                                                " FROM         dbo.PPC_ProductMenu " +
                                        " where PPC_ProductMenuId=@PPC_ProductMenuId";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuId", PPC_ProductMenuId);
            m_sqlconn.Open();
            SqlDataReader DR;
            try { DR = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            int ColumnIndex;
            try
            {

                DR.Read();

                ColumnIndex = DR.GetOrdinal("TabName");
                int ColumnIndex1 = DR.GetOrdinal("TabOrder");
                int ColumnIndex2 = DR.GetOrdinal("IsActive");
                int ColumnIndex3 = DR.GetOrdinal("myTimeStamp");
                int ColumnIndex4 = DR.GetOrdinal("Shenaseh");

                PPC_ProductMenuData.PPC_ProductMenuId = PPC_ProductMenuId;
                if (!DR.IsDBNull(ColumnIndex))
                    PPC_ProductMenuData.TabName = Convert.ToString(DR[ColumnIndex]);
                if (!DR.IsDBNull(ColumnIndex1))
                    PPC_ProductMenuData.TabOrder = (Int32)DR[ColumnIndex1];
                if (!DR.IsDBNull(ColumnIndex2))
                    PPC_ProductMenuData.IsActive = Convert.ToBoolean(DR[ColumnIndex2]);
                if (!DR.IsDBNull(ColumnIndex3))
                    PPC_ProductMenuData.MyTimeStamp = (byte[])DR[ColumnIndex3];

                if (!DR.IsDBNull(ColumnIndex4))
                    PPC_ProductMenuData.Shenaseh = Convert.ToInt32(DR[ColumnIndex4]);

                DR.Close();
            }
            catch (Exception ex)
            {
                DR.Close();
                PPC_ProductMenuData = null;
            }
            finally
            {
                m_sqlconn.Close();
                // Items are loaded only after the main row was read and the connection closed. A
                // failure while loading them also makes the result null, so the caller gets either
                // the menu with the list FillInvoiceList returned, or null.
                if (PPC_ProductMenuData != null)
                {
                    try
                    {
                        ProductMenuItemDA ProductMenuItemDA = new ProductMenuItemDA();
                        PPC_ProductMenuData.ThePPC_ProductMenuItem = ProductMenuItemDA.FillInvoiceList(PPC_ProductMenuData.PPC_ProductMenuId);
                    }
                    catch (Exception Ex)
                    {
                        PPC_ProductMenuData = null;
                    }
                }
            }
            return PPC_ProductMenuData;

        }

        /// <summary>
        /// Sends the four editable fields to the InsertToPPC_ProductMenu procedure and returns the
        /// first column of its first result row as an int. If the procedure returns no row,
        /// Convert.ToInt32 of null gives 0.
        /// </summary>
        public int Insert(PPC_ProductMenuDATA PPC_ProductMenuData)
        {
            int Done = 0;

            m_sqlcommand.CommandType = CommandType.StoredProcedure;
            m_sqlcommand.CommandText = "InsertToPPC_ProductMenu";
            m_sqlcommand.Parameters.Clear();

            m_sqlcommand.Parameters.AddWithValue("@TabName", PPC_ProductMenuData.TabName);
            m_sqlcommand.Parameters.AddWithValue("@TabOrder", PPC_ProductMenuData.TabOrder);
            m_sqlcommand.Parameters.AddWithValue("@IsActive", PPC_ProductMenuData.IsActive);
            m_sqlcommand.Parameters.AddWithValue("@Shenaseh", PPC_ProductMenuData.Shenaseh);
            
            m_sqlconn.Open();
            Done = Convert.ToInt32(m_sqlcommand.ExecuteScalar());

            m_sqlconn.Close();
            return Done;

        }

        /// <summary>
        /// NetWorkCode reports the outcome. 0 means the update ran, -1 means the current row could
        /// not be read, and 1 means the caller's MyTimeStamp differs from the stored one, in which
        /// case nothing is written.
        /// </summary>
        public void Update(PPC_ProductMenuDATA PPC_ProductMenuData, out int NetWorkCode)
        {
            NetWorkCode = 0;

          
            PPC_ProductMenuDATA PPC_ProductMenuData2 = GetById(PPC_ProductMenuData.PPC_ProductMenuId);
            if (PPC_ProductMenuData2 == null)
            {
                NetWorkCode = -1;
                return;
            }


            // Bytes are compared one at a time, as decimal strings, across the stored array's
            // length. For example, stored {0,0,7,209} against the caller's {0,0,7,210} differs at
            // index 3, so the method returns with code 1.
            Int32 TimeStampLength = PPC_ProductMenuData2.MyTimeStamp.GetLength(0);
            for (Int32 i = 0; i < TimeStampLength; i = i + 1)
            {
                string myByte1 = PPC_ProductMenuData.MyTimeStamp.GetValue(i).ToString();
                string myByte2 = PPC_ProductMenuData2.MyTimeStamp.GetValue(i).ToString();
                if (myByte1 != myByte2)
                {
                    NetWorkCode = 1;
                    return;
                }
            }

            if (NetWorkCode == 0)
            {
                m_sqlcommand.CommandType = CommandType.Text;

                m_sqlcommand.CommandText = "update PPC_ProductMenu set TabName=@TabName,TabOrder=@TabOrder,IsActive=@IsActive,Shenaseh=@Shenaseh  where PPC_ProductMenuId=@PPC_ProductMenuId ";
                
                // Clearing removes the @PPC_ProductMenuId parameter that GetById left on the
                // shared command before the full set is added again.
                m_sqlcommand.Parameters.Clear();

                m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuId", PPC_ProductMenuData.PPC_ProductMenuId);
                m_sqlcommand.Parameters.AddWithValue("@TabName", PPC_ProductMenuData.TabName);
                m_sqlcommand.Parameters.AddWithValue("@TabOrder", PPC_ProductMenuData.TabOrder);
                m_sqlcommand.Parameters.AddWithValue("@IsActive", PPC_ProductMenuData.IsActive);

                m_sqlcommand.Parameters.AddWithValue("@Shenaseh", PPC_ProductMenuData.Shenaseh);

                m_sqlconn.Open();
                m_sqlcommand.ExecuteNonQuery();

                m_sqlconn.Close();
            }
        }

        /// <summary>
        /// Returns true only after both the menu delete and ProductMenuItemDA.Delete succeed and
        /// the transaction commits. Any exception rolls back both and returns false instead of
        /// raising.
        /// </summary>
        public bool Delete(int PPC_ProductMenuId)
        {
            bool Done = false;

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "Delete From PPC_ProductMenu  where PPC_ProductMenuId=@PPC_ProductMenuId";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PPC_ProductMenuId", PPC_ProductMenuId);

            m_sqlconn.Open();
            SqlTransaction myTran = m_sqlconn.BeginTransaction();
            m_sqlcommand.Transaction = myTran;
            try
            {
                m_sqlcommand.ExecuteNonQuery();
                ProductMenuItemDA ProductMenuItemDA = new ProductMenuItemDA();
                                                    // The shared command carries the open connection and
                                                    // this transaction, so handing it over lets the item
                                                    // deletion run in the same unit of work.
                                                    ProductMenuItemDA.Delete(PPC_ProductMenuId , m_sqlcommand);

                myTran.Commit();
                Done = true;
            }
            catch (Exception Ex)
            {
                myTran.Rollback();
                Done = false;
            }
            finally
            {
                m_sqlconn.Close();
            }
            return Done;



        }//public bool Delete()


        /// <summary>
        /// Criteria is appended verbatim after the FROM clause, which already ends with a space. It
        /// must therefore supply its own WHERE or ORDER BY keyword, and an empty string returns
        /// every row.
        /// </summary>
        public List<ProductMenuDTO> FindDTO(string Criteria)
        {

            string Query = "";

            List<ProductMenuDTO> ProductMenuDTOList = new List<ProductMenuDTO>();

            Query = "SELECT  PPC_ProductMenuId,TabName,TabOrder,IsActive, ISNULL(Shenaseh, 0) AS Shenaseh " +
                    " FROM   dbo.PPC_ProductMenu ";
            Query += Criteria;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = Query;
            m_sqlconn.Open();
            SqlDataReader DR;
            try { DR = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (DR.Read())
                {
                    ProductMenuDTO ProductMenuDTO = new ProductMenuDTO();
                    // Columns are read by name with no NULL checks. Shenaseh is covered by ISNULL,
                    // and a NULL TabName becomes an empty string. A NULL in the other columns
                    // makes Convert throw, which closes the reader and rethrows.
                    ProductMenuDTO.ProductMenuId = Convert.ToInt32(DR["PPC_ProductMenuId"]);
                    ProductMenuDTO.TabName = DR["TabName"].ToString();
                    ProductMenuDTO.TabOrder = Convert.ToInt32(DR["TabOrder"]);
                    ProductMenuDTO.IsActive = Convert.ToBoolean(DR["IsActive"]);
                    ProductMenuDTO.Shenaseh = Convert.ToInt32(DR["Shenaseh"]);
                    ProductMenuDTOList.Add(ProductMenuDTO);
                }
                DR.Close();
            }
            catch (Exception Ex)
            {
                DR.Close();
                throw;
            }
            finally { m_sqlconn.Close(); }


            return ProductMenuDTOList;
        }

    }//public class ProductMenuDA
}
