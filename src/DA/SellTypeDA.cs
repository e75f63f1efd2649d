/*
 * Reads every row of the SellType table into a list of SellTypeDATA objects. The constructor reads
 * the "MyConstring" connection string from configuration once. Each FindAllSellType call opens its
 * own connection, runs a fixed SELECT and maps each row by column position. Nothing is cached
 * between calls. The query has no ORDER BY, so rows come back in whatever order the database
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using WebService1.DTO;
using WebService1.DATA;


namespace WebService1.DA
{
    public class SellTypeDA
    {
        // ************************************************** //
        #region Variables

        private string _ConSTR;

        #endregion //end Variables
        // ************************************************** //
        #region Constructor

        public SellTypeDA()
        {
            // If the configuration has no "MyConstring" entry, the indexer returns null and this
            // line throws, so the object is never built.
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        #endregion //end Constructor
        // ************************************************** //
        #region FindAllSellType

        /// <summary>
        /// دستور نمایش همه نوع فروش ها مرتب شده بر اساس نام
        /// </summary>
        /// <returns></returns>
        public List<SellTypeDATA> FindAllSellType()
        {
            List<SellTypeDATA> AllSell = new List<SellTypeDATA>();
            using (SqlConnection cn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand cm = new SqlCommand())
                {
                    cm.Connection = cn;
                    cm.CommandType = CommandType.Text;

                    // TOP (100) PERCENT with no ORDER BY and no WHERE returns every row,
                    // unfiltered and in no set order.
                    cm.CommandText = " SELECT     TOP (100) PERCENT SellTypeId, SellTypeName " +
                                     "   FROM         dbo.SellType " +
                                     "    ";

                    cm.Parameters.Clear();

                    // Any failure while opening or reading is passed on to the caller.
                    try
                    {
                        cn.Open();
                        using (SqlDataReader dr = cm.ExecuteReader())
                        {
                            // Ordinals are looked up once, before the loop, so each row is read by
                            // index rather than by column name.
                            int SellTypeId = dr.GetOrdinal("SellTypeId");
                            int SellTypeName = dr.GetOrdinal("SellTypeName");
                            while (dr.Read())
                            {
                                SellTypeDATA sellList = new SellTypeDATA();

                                // A NULL column is skipped, so that property keeps whatever value
                                // a new SellTypeDATA starts with.
                                if (!dr.IsDBNull(SellTypeId)) sellList.SellTypeId = Convert.ToInt32(dr[SellTypeId]);
                                if (!dr.IsDBNull(SellTypeName)) sellList.SellTypeName = dr[SellTypeName].ToString();
                              
                                AllSell.Add(sellList);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            // When the table is empty, this is an empty list rather than null.
            return AllSell;
        }

        #endregion //end FindAllSellType
        // ************************************************** //
    }
}
