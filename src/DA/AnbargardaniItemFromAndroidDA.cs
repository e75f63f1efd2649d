/*
 * Inserts one row into the AnbargardaniItemFromAndroid table from a data object, tying it to its
 * parent through AnbargardaniFromAndroidId. The connection string is read once in the constructor,
 * while each Insert call opens and disposes its own connection, so an instance holds no open
 * resources between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using WebService1.DATA;


namespace WebService1.DA
{
    public class AnbargardaniItemFromAndroidDA
    {
        /// <summary>
        /// Taken from the MyConstring entry of the application configuration; if that entry is
        /// absent, the indexer returns null and the constructor throws on reading ConnectionString.
        /// </summary>
        private string _ConSTR;

        public AnbargardaniItemFromAndroidDA()
        {
            _ConSTR =
                System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public void Insert(AnbargardaniItemFromAndroidDATA AnbargardaniItemFromAndroid_Data)
        {
            using (SqlConnection conn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand ocmd = new SqlCommand())
                {
                    ocmd.Connection = conn;
                    ocmd.CommandType = System.Data.CommandType.Text;
                    ocmd.CommandText = " Insert Into AnbargardaniItemFromAndroid " +
                                       "(AnbargardaniFromAndroidId,ProductId,ProductCode,ProductFanniCode,ProductName,Shomaresh) " +
                                       "  values " +
                                       " (@AnbargardaniFromAndroidId,@ProductId,@ProductCode,@ProductFanniCode,@ProductName,@Shomaresh) ";

                    ocmd.Parameters.Clear();
                    // AddWithValue infers each parameter's SQL type from the runtime value of the
                    // property, so the property types decide how the columns are sent.
                    ocmd.Parameters.AddWithValue("@AnbargardaniFromAndroidId", AnbargardaniItemFromAndroid_Data.AnbargardaniFromAndroidId);
                    ocmd.Parameters.AddWithValue("@ProductId", AnbargardaniItemFromAndroid_Data.ProductId);
                    ocmd.Parameters.AddWithValue("@ProductCode", AnbargardaniItemFromAndroid_Data.ProductCode);
                    ocmd.Parameters.AddWithValue("@ProductFanniCode", AnbargardaniItemFromAndroid_Data.ProductFanniCode);
                    ocmd.Parameters.AddWithValue("@ProductName", AnbargardaniItemFromAndroid_Data.ProductName);
                    ocmd.Parameters.AddWithValue("@Shomaresh", AnbargardaniItemFromAndroid_Data.Shomaresh);
                                      
                    // There is no transaction, so each call stores its single row on its own; on
                    // failure the exception reaches the caller after the using blocks close the
                    // connection.
                    try
                    {
                        conn.Open();
                        ocmd.ExecuteNonQuery();

                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }
    }
}
