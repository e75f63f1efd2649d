/*
 * Loads every bank from dbo.Banks as a list of BanksDATA. FindAllBanks builds its own connection,
 * command and reader inside using blocks on each call, so an instance holds only the connection
 * string. All of these are disposed even when the query throws.
 */
using System.Data;
using System.Configuration;
using System.Data.SqlClient;

using System.Collections.Generic;
using WebService1.DATA;


namespace WebService1.DA
{
    public class BanksDA
    {

        private string _ConSTR;

        public BanksDA()
        {
            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// GetInt32 and GetString do no conversion, so BankId must be a SQL int and BankName a
        /// character column, or an InvalidCastException propagates. A NULL value leaves that
        /// property unset. An empty table returns an empty list.
        /// </summary>
        public List<BanksDATA> FindAllBanks()
        {
            List<BanksDATA> MyBanksDATA = new List<BanksDATA>();

            using (SqlConnection MyConnection1 = new SqlConnection(_ConSTR))
            {
                using (SqlCommand MySqlCommand = new SqlCommand())
                {
                    MySqlCommand.Connection = MyConnection1;
                    MySqlCommand.CommandType = CommandType.Text;
                    MySqlCommand.CommandText = "SELECT     BankId, BankName  " +
                                               "FROM         dbo.Banks ";

                    MySqlCommand.Parameters.Clear();
                    try
                    {
                        MyConnection1.Open();

                        using (SqlDataReader MyDataReader = MySqlCommand.ExecuteReader())
                        {
                            int ColumnIndex;
                            ColumnIndex = MyDataReader.GetOrdinal("BankId");
                            int ColumnIndex1 = MyDataReader.GetOrdinal("BankName");

                            while (MyDataReader.Read())
                            {
                                BanksDATA BaseInfData2 = new BanksDATA();

                                if (!MyDataReader.IsDBNull(ColumnIndex))
                                    BaseInfData2.BankId = MyDataReader.GetInt32(ColumnIndex);
                                if (!MyDataReader.IsDBNull(ColumnIndex1))
                                    BaseInfData2.BankName = MyDataReader.GetString(ColumnIndex1);

                                MyBanksDATA.Add(BaseInfData2);
                            }
                        }
                    }
                    catch
                    {
                        throw;
                    }
                }
            }

            return MyBanksDATA;


        }//public List<BanksDATA> FindAllBanks()


    }//public class BanksDA
}
