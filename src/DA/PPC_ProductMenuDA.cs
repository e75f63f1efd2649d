/*
 * Loads rows from dbo.PPC_ProductMenu into a list of PPC_ProductMenuDATA objects. The caller
 * supplies the SQL text that follows the FROM clause. Each call creates its own connection and
 * command and disposes them through using blocks, so the instance keeps only the connection string
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using WebService1.DATA;

namespace WebService1.DA
{
    public class PPC_ProductMenuDA
    {
        #region Fields
        private string _ConSTR;

        #endregion
        #region Constructor
        public PPC_ProductMenuDA()
        {
            // Read once, at construction. A missing "MyConstring" entry makes this line throw.
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }
        #endregion
        #region FindAllPPC_ProductMenu
        /// <summary>
        /// Criteria is appended verbatim after the FROM clause, and that text already ends with a
        /// space. For example, "WHERE IsActive = 1 ORDER BY TabOrder" produces a complete query. An
        /// empty or null Criteria adds nothing, so every row is returned. The result is never null;
        /// it is empty when nothing matches.
        /// </summary>
        public List<PPC_ProductMenuDATA> FindAllPPC_ProductMenu(string Criteria)
        {
            List<PPC_ProductMenuDATA> list = new List<PPC_ProductMenuDATA>();
            using (SqlConnection cn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand cm = new SqlCommand())
                {
                    cm.Connection = cn;
                    cm.CommandType = CommandType.Text;
                    // ISNULL turns a NULL Shenaseh into 0 on the server, so that column always
                    // reaches the reader with a value.
                    cm.CommandText = "SELECT   PPC_ProductMenuId, PPC_ProductMenuCategoryId,TabName, TabOrder, IsActive, ISNULL(Shenaseh, 0) AS Shenaseh  FROM         dbo.PPC_ProductMenu ";
                    cm.CommandText += Criteria;
                    cm.Parameters.Clear();
                    try
                    {
                        cn.Open(); using (SqlDataReader dr = cm.ExecuteReader())
                        {
                            // Ordinals are looked up by name once, before the loop, and reused for
                            // every row.
                            int FposPPC_ProductMenuId = dr.GetOrdinal("PPC_ProductMenuId");
                            int FposPPC_ProductMenuCategoryId = dr.GetOrdinal("PPC_ProductMenuCategoryId");
                            int FposTabName = dr.GetOrdinal("TabName");
                            int FposTabOrder = dr.GetOrdinal("TabOrder");
                            int FposIsActive = dr.GetOrdinal("IsActive");
                            int FposShenaseh = dr.GetOrdinal("Shenaseh");
                            while (dr.Read())
                            {
                                PPC_ProductMenuDATA myPPC_ProductMenu = new PPC_ProductMenuDATA();

                                // A NULL column skips the assignment, so that property keeps its
                                // type default: 0 for ints, null for TabName, false for IsActive.
                                if (!dr.IsDBNull(FposPPC_ProductMenuId))
                                    myPPC_ProductMenu.PPC_ProductMenuId = Convert.ToInt32(dr[FposPPC_ProductMenuId]);

                                if (!dr.IsDBNull(FposPPC_ProductMenuCategoryId))
                                    myPPC_ProductMenu.PPC_ProductMenuCategoryId = Convert.ToInt32(dr[FposPPC_ProductMenuCategoryId]);

                                if (!dr.IsDBNull(FposTabName))
                                    myPPC_ProductMenu.TabName = Convert.ToString(dr[FposTabName]);

                                if (!dr.IsDBNull(FposTabOrder))
                                    myPPC_ProductMenu.TabOrder = Convert.ToInt32(dr[FposTabOrder]);

                                if (!dr.IsDBNull(FposIsActive))
                                    myPPC_ProductMenu.IsActive = Convert.ToBoolean(dr[FposIsActive]);

                                if (!dr.IsDBNull(FposShenaseh))
                                    myPPC_ProductMenu.Shenaseh = Convert.ToInt32(dr[FposShenaseh]);

                                // One new object per row, so the list order follows the row order
                                // the query returns.
                                list.Add(myPPC_ProductMenu);
                            }
                        }
                    }
                    catch (Exception)
                    { throw; }
                }
            }
            // The reader and connection are already disposed at this point. Any exception was
            // rethrown unchanged by the catch above, so the method never returns a partial list.
            return list;
        }
        #endregion
    }
}
