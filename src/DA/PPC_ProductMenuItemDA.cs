/*
 * Loads rows from dbo.PPC_ProductMenuItem into a list of PPC_ProductMenuItemDATA objects. It uses
 * a fixed column list and a caller-supplied SQL tail. Each call opens a new connection and command
 * inside using blocks, so the instance keeps only the connection string, read from configuration
 * at construction. Each row's non-NULL columns are converted to int, string or bool and copied
 * onto a new data object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using WebService1.DATA;

namespace WebService1.DA
{
    public class PPC_ProductMenuItemDA
    {
        #region Fields
        private string _ConSTR;


        #endregion
        #region Constructor
        public PPC_ProductMenuItemDA()
        {
            // Throws at construction if configuration has no "MyConstring" entry.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        #endregion
        #region FindAllPPC_ProductMenuItem
        /// <summary>
        /// Criteria is appended verbatim after the FROM clause, which already ends with a space.
        /// For example, "WHERE PPC_ProductMenuId = 3 ORDER BY ButtonNo" filters and orders the
        /// items. A null or empty Criteria returns every row. The list is never null.
        /// </summary>
        public List<PPC_ProductMenuItemDATA> FindAllPPC_ProductMenuItem(string Criteria)
        {
            List<PPC_ProductMenuItemDATA> list = new List<PPC_ProductMenuItemDATA>();
            using (SqlConnection cn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand cm = new SqlCommand())
                {
                    cm.Connection = cn;
                    cm.CommandType = CommandType.Text;
                    // TOP (100) PERCENT does not limit the rows; all matching rows come back, in
                    // the order given by any ORDER BY inside Criteria.
                    cm.CommandText = "SELECT  TOP (100) PERCENT PPC_ProductMenuItemId, PPC_ProductMenuId,  ButtonNo, Product_AnbarID, ProductCode,IsActive, ProductMinName, HasOtherKitchen  FROM  dbo.PPC_ProductMenuItem  ";
                    cm.CommandText += Criteria;
                    cm.Parameters.Clear();
                    try
                    {
                        // Errors from Open, ExecuteReader or a conversion are rethrown unchanged
                        // by the catch below. The using blocks still close the reader and the
                        // connection.
                        cn.Open(); using (SqlDataReader dr = cm.ExecuteReader())
                        {
                            // Each column's position is found once, before the loop, and reused
                            // for every row.
                            int FposPPC_ProductMenuItemId = dr.GetOrdinal("PPC_ProductMenuItemId");
                            int FposPPC_ProductMenuId = dr.GetOrdinal("PPC_ProductMenuId");
                            int FposButtonNo = dr.GetOrdinal("ButtonNo");
                            int FposProduct_AnbarID = dr.GetOrdinal("Product_AnbarID");
                            int FposProductCode = dr.GetOrdinal("ProductCode");
                            int FposIsActive = dr.GetOrdinal("IsActive");
                            int FposProductMinName = dr.GetOrdinal("ProductMinName");
                            int FposHasOtherKitchen = dr.GetOrdinal("HasOtherKitchen");

                            while (dr.Read())
                            {
                                PPC_ProductMenuItemDATA myPPC_ProductMenuItem = new PPC_ProductMenuItemDATA();

                                // Each column is copied only when it is not NULL. Otherwise the
                                // property keeps its default: 0 for the ids and ButtonNo, null for
                                // ProductCode and ProductMinName, false for the flags.
                                if (!dr.IsDBNull(FposPPC_ProductMenuItemId))
                                    myPPC_ProductMenuItem.PPC_ProductMenuItemId = Convert.ToInt32(dr[FposPPC_ProductMenuItemId]);

                                if (!dr.IsDBNull(FposPPC_ProductMenuId))
                                    myPPC_ProductMenuItem.PPC_ProductMenuId = Convert.ToInt32(dr[FposPPC_ProductMenuId]);

                                if (!dr.IsDBNull(FposButtonNo))
                                    myPPC_ProductMenuItem.ButtonNo = Convert.ToInt32(dr[FposButtonNo]);

                                if (!dr.IsDBNull(FposProduct_AnbarID))
                                    myPPC_ProductMenuItem.Product_AnbarID = Convert.ToInt32(dr[FposProduct_AnbarID]);

                                // ProductCode is read as a string, so codes with leading zeros
                                // keep them.
                                if (!dr.IsDBNull(FposProductCode))
                                    myPPC_ProductMenuItem.ProductCode = Convert.ToString(dr[FposProductCode]);

                                if (!dr.IsDBNull(FposIsActive))
                                    myPPC_ProductMenuItem.IsActive = Convert.ToBoolean(dr[FposIsActive]);

                                if (!dr.IsDBNull(FposProductMinName))
                                    myPPC_ProductMenuItem.ProductMinName = Convert.ToString(dr[FposProductMinName]);

                                // Convert.ToBoolean maps a bit column directly to true or false.
                                if (!dr.IsDBNull(FposHasOtherKitchen))
                                    myPPC_ProductMenuItem.HasOtherKitchen = Convert.ToBoolean(dr[FposHasOtherKitchen]);

                                // Rows are added in the order the reader returns them.
                                list.Add(myPPC_ProductMenuItem);
                            }
                        }
                    }
                    catch (Exception) { throw; }
                }
            }
            return list;
        }
        #endregion
    }
}
