/*
 * Looks up every kitchen other than a given one that is linked to a product in
 * dbo.Kitchen_Product, and returns their ids as a list. Only the connection string is kept on the
 * instance, and each call builds its own connection and command inside using blocks, so concurrent
 * calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Configuration;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace WebService1.DA
{
    /// <summary>
    /// Summary description for Kitchen_ProductDA
    /// </summary>
    public class Kitchen_ProductDA
    {
        /// <summary>
        /// Read once in the constructor, so a missing "MyConstring" entry makes construction throw.
        /// </summary>
        private string _ConSTR;
        public Kitchen_ProductDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;

        }

        public List<int> GetKitchenIdListForReprinting(int ProductId, int ElseThisKitchenId)
        {
            List<int> TheCollection = new List<int>();
          
            using (System.Data.SqlClient.SqlConnection _MyConnection = new System.Data.SqlClient.SqlConnection(_ConSTR))
            {

                using (System.Data.SqlClient.SqlCommand _MySqlcommand = new System.Data.SqlClient.SqlCommand())
                {
                    _MySqlcommand.Connection = _MyConnection;
                    _MySqlcommand.CommandType = CommandType.Text;

                    // DISTINCT collapses duplicate links, and the KitchenId <> @KitchenId test
                    // drops the kitchen passed in. For example, product 5 linked to kitchens 1, 2
                    // and 2, with ElseThisKitchenId 1, yields [2].
                    _MySqlcommand.CommandText = "SELECT DISTINCT KitchenId " +
                                                " FROM         dbo.Kitchen_Product " +
                                                " WHERE     (KitchenId <> @KitchenId) AND (ProductId = @ProductId)";
                    _MySqlcommand.Parameters.Clear();
                    _MySqlcommand.Parameters.AddWithValue("@KitchenId", ElseThisKitchenId);
                    _MySqlcommand.Parameters.AddWithValue("@ProductId", ProductId);
                    try
                    {
                        _MyConnection.Open();
                        using (System.Data.SqlClient.SqlDataReader sqlReader = _MySqlcommand.ExecuteReader())
                        {

                            int KitchenId_index = sqlReader.GetOrdinal("KitchenId");
                            while (sqlReader.Read())
                            {
                                int _KitchenId = 0;

                                // A NULL KitchenId is added as 0 rather than skipped.
                                if (!sqlReader.IsDBNull(KitchenId_index))
                                    _KitchenId = Convert.ToInt32(sqlReader[KitchenId_index]);


                                TheCollection.Add(_KitchenId);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors propagate unchanged, and the using blocks still close the reader
                        // and the connection.
                        throw;
                    }
                }

            }
            return TheCollection;
        }
    }

}
