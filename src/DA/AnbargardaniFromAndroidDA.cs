/*
 * Stores one record in AnbargardaniFromAndroid and returns the identity value that SQL Server
 * assigned to it. Each Insert call opens its own connection from the MyConstring connection string
 * and disposes of it at the end, so calls share no state beyond that string.
 */
namespace WebService1.DA
{
    using System;
    using System.Data.SqlClient;
    using System.Configuration;
    using WebService1.DATA;
    public class AnbargardaniFromAndroidDA
    {
        private string _ConSTR;

        public AnbargardaniFromAndroidDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;

        }
        public int Insert(AnbargardaniFromAndroidDATA AnbargardaniFromAndroid_Data)
        {
            int ReturnValue = 0;
            using (SqlConnection conn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = conn;
                    command.CommandType = System.Data.CommandType.Text;
                    // The trailing SELECT scope_identity() runs in the same batch, so
                    // ExecuteScalar receives the id generated by this insert. The INSERT itself
                    // yields no result set.
                    command.CommandText = " Insert Into AnbargardaniFromAndroid  (AnbargardaniNumber,AnbargadaniDate,AnbargardaniTime,UserId,Shenaseh,FewRadif)   values " +
                                          "                             (@AnbargardaniNumber,@AnbargadaniDate,@AnbargardaniTime,@UserId,@Shenaseh,@FewRadif)  select scope_identity() as AnbargardaniFromAndroidId ";
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@AnbargardaniNumber", AnbargardaniFromAndroid_Data.AnbargardaniNumber);
                    command.Parameters.AddWithValue("@AnbargadaniDate", AnbargardaniFromAndroid_Data.AnbargadaniDate);
                    command.Parameters.AddWithValue("@AnbargardaniTime", AnbargardaniFromAndroid_Data.AnbargardaniTime);
                    command.Parameters.AddWithValue("@UserId", AnbargardaniFromAndroid_Data.UserId);
                    command.Parameters.AddWithValue("@Shenaseh", AnbargardaniFromAndroid_Data.Shenaseh);
                    command.Parameters.AddWithValue("@FewRadif", AnbargardaniFromAndroid_Data.FewRadif);
                    try
                    {
                        conn.Open();
                        // scope_identity() returns a decimal, which Convert.ToInt32 turns into an
                        // int.
                        ReturnValue = System.Convert.ToInt32(command.ExecuteScalar());
                    }
                    catch(Exception)
                    {
                        // Any failure in opening the connection, running the insert or converting
                        // the id yields 0, so callers must read 0 as "not saved". The exception
                        // itself is discarded.
                        ReturnValue = 0;
                    }
                }
            }
            return ReturnValue;
        }

    }


}
