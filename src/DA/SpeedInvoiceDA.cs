/*
 * Reads and writes invoice headers in the SpeedInvoice table of SQL Server, and handles their
 * item, adjustment and intermediary rows through other data-access classes. Most methods reuse one
 * SqlCommand and one SqlConnection held by the instance. Each resets the command's type, text and
 * parameters, opens the connection, runs, and closes it again, so calls on one instance must not
 * overlap. Insert and Update run inside a transaction on that connection and pass the same command
 * to the item and adjustment classes so child rows join it. Update, ChangeLocationOfSpeedInvoice
 * and Delete first load the full invoice with GetById, which closes the shared connection before
 * they open it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using WebService1.DATA;
using WebService1.DTO;

namespace WebService1.DA
{
    /// <summary>
    /// Keeps no invoice state of its own. Per-call data arrives through arguments and returns as
    /// DATA objects. The instance state is the command, connection and connection string set up by
    /// the constructor.
    /// </summary>
    public class SpeedInvoiceDA
    {
        #region PrivateFeilds

        /// <summary>
        /// Used by the methods here that run SQL, apart from FindChangePlaceNameDTO and Delete.
        /// Each of them sets CommandType and CommandText and clears Parameters first, so values
        /// from the previous call never reach the next statement.
        /// </summary>
        private SqlCommand m_sqlcommand;
        /// <summary>
        /// Closed between calls: each method opens it just before executing and closes it
        /// afterwards. The transactions in Insert and Update live on this connection.
        /// </summary>
        private SqlConnection m_sqlconn;
        /// <summary>
        /// Copy of the same connection string, for the methods that create their own short-lived
        /// SqlConnection in using blocks instead of the shared one.
        /// </summary>
        private string _ConSTR;
        #endregion
        #region ConstructionRegion

        /// <summary>
        /// Binds the shared command to the shared connection and reads the "MyConstring" entry from
        /// configuration twice. If that entry is absent, the indexer yields null and the
        /// constructor throws before any query can run.
        /// </summary>
        public SpeedInvoiceDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // The timeout is in seconds, so each statement may run for up to 30 minutes. The
            // setting travels with the command object when Insert and Update hand it to the item
            // and adjustment classes.
            m_sqlcommand.CommandTimeout = 1800;
        }

        #endregion
        #region FunctionRegion

        /// <summary>
        /// Creates one invoice header through the InsertToSpeedInvoice procedure, then its items
        /// and adjustments, all in one transaction. Returns the new id, or 0 when any step fails
        /// and everything is rolled back.
        /// </summary>
        public int Insert(SpeedInvoiceDATA myData)
        {
            Int32 MyIdReturn = 0;

            m_sqlcommand.CommandType = CommandType.StoredProcedure;
            // The procedure is called by name with named parameters, so each name added below must
            // match a parameter the procedure declares. The first column of its first result row
            // is taken as the new id.
            m_sqlcommand.CommandText = "InsertToSpeedInvoice";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@CustomerId", myData.CustomerId);
            m_sqlcommand.Parameters.AddWithValue("@InvoiceVasetehId", myData.InvoiceVasetehId);
            m_sqlcommand.Parameters.AddWithValue("@UserId", myData.UserId);
            m_sqlcommand.Parameters.AddWithValue("@StatusId", myData.StatusId);
            m_sqlcommand.Parameters.AddWithValue("@StartDate", myData.StartDate);
            m_sqlcommand.Parameters.AddWithValue("@StartTime", myData.StartTime);
            m_sqlcommand.Parameters.AddWithValue("@DeskNumber", myData.DeskNumber);
            m_sqlcommand.Parameters.AddWithValue("@Outer_Order", myData.Outer_Order);
            m_sqlcommand.Parameters.AddWithValue("@FNaghd", myData.FNaghd);
            m_sqlcommand.Parameters.AddWithValue("@FNesieh", myData.FNesieh);
            m_sqlcommand.Parameters.AddWithValue("@Fcart", myData.Fcart);
            m_sqlcommand.Parameters.AddWithValue("@BankAccountIdForCart", myData.BankAccountIdForCart);
            m_sqlcommand.Parameters.AddWithValue("@SubTotalPrice", myData.SubTotalPrice);
            m_sqlcommand.Parameters.AddWithValue("@TotalDiscount", myData.TotalDiscount);
            m_sqlcommand.Parameters.AddWithValue("@TotalCharge", myData.TotalCharge);
            m_sqlcommand.Parameters.AddWithValue("@TotalPrice", myData.TotalPrice);
            m_sqlcommand.Parameters.AddWithValue("@Description", myData.Description);
            m_sqlcommand.Parameters.AddWithValue("@TotalProduct", myData.TotalProduct);
            m_sqlcommand.Parameters.AddWithValue("@SaveFlag", myData.SaveFlag);
            // InvoiceType is a char and is sent as a one-character string, e.g. 'D' becomes "D".
            // This matches the 'D', 'S' and 'C' literals that the queries further down filter on.
            m_sqlcommand.Parameters.AddWithValue("@InvoiceType", myData.InvoiceType.ToString());
            m_sqlcommand.Parameters.AddWithValue("@ShiftId", myData.ShiftId);
            m_sqlcommand.Parameters.AddWithValue("@LocationId", myData.LocationId);
            // Bon, BonBes, SarfaslIdForBon, Personeli, GerdShodeh, RFID and SharjRFID get fixed
            // values here: zeros, false, and a single space for RFID. Whatever the DTO holds for
            // them is not sent.
            m_sqlcommand.Parameters.AddWithValue("@Bon", 0);
            m_sqlcommand.Parameters.AddWithValue("@BonBes", 0);
            m_sqlcommand.Parameters.AddWithValue("@SarfaslIdForBon", 0);
            m_sqlcommand.Parameters.AddWithValue("@FewGuest", myData.FewGuest);
            m_sqlcommand.Parameters.AddWithValue("@Personeli", false);
            m_sqlcommand.Parameters.AddWithValue("@GerdShodeh", 0);
            m_sqlcommand.Parameters.AddWithValue("@RFID", " ");
            m_sqlcommand.Parameters.AddWithValue("@SumMaliat", myData.SumMaliat);
            m_sqlcommand.Parameters.AddWithValue("@SumAvarez", myData.SumAvarez);
            m_sqlcommand.Parameters.AddWithValue("@SharjRFID", 0);
            m_sqlconn.Open();
            // The transaction is opened on the shared connection and attached to the command.
            // Every child insert below reuses this command object, so its rows commit or roll back
            // together with the header.
            SqlTransaction tran = m_sqlconn.BeginTransaction();
            m_sqlcommand.Transaction = tran;
            try
            {
                // If the procedure returns no row, ExecuteScalar gives null and Convert.ToInt32
                // turns it into 0. That 0 is then stamped on every child by the loops below.
                MyIdReturn = Convert.ToInt32(m_sqlcommand.ExecuteScalar());
                SpeedInvoiceItemDA myInvoiceItemDA = new SpeedInvoiceItemDA();
                SpeedInvoiceAdjustmentDA myInvoiceAdjustmentDA = new SpeedInvoiceAdjustmentDA();
                // Each item receives the new header id before its insert, which changes the
                // caller's own item objects. Those ids stay set even if a later step rolls back.
                // An empty list inserts nothing and the header still commits.
                for (int i = 0; i < myData.theSpeedInvoiceItem.Count; i++)
                {
                    myData.theSpeedInvoiceItem[i].SpeedInvoiceId = MyIdReturn;
                    myInvoiceItemDA.Insert(myData.theSpeedInvoiceItem[i], m_sqlcommand);
                }
                // Adjustments follow the same pattern after all items, on the same command and
                // transaction.
                for (int i = 0; i < myData.TheSpeedInvoiceAdjustment.Count; i++)
                {
                    myData.TheSpeedInvoiceAdjustment[i].SpeedInvoiceId = MyIdReturn;
                    myInvoiceAdjustmentDA.Insert(myData.TheSpeedInvoiceAdjustment[i], m_sqlcommand);
                }
                tran.Commit();
            }
            catch (Exception e)
            {
                // The exception is swallowed, so callers learn of a failure only from the 0 return
                // value. The rollback undoes the header and any children already inserted.
                MyIdReturn = 0;
                tran.Rollback();
            }
            finally
            {
                m_sqlcommand.Dispose();
                // Runs whether or not the commit happened, so the next method on this instance
                // starts from a closed connection.
                m_sqlconn.Close();
            }
            return MyIdReturn;
        }
        /// <summary>
        /// Inserts only the header, through the same procedure and fixed parameters as Insert.
        /// There is no transaction and no item or adjustment rows. Exceptions from the procedure
        /// reach the caller instead of becoming 0.
        /// </summary>
        public int InsertForAndroid(SpeedInvoiceAndroidDATA myData)
        {
            Int32 MyIdReturn = 0;

            m_sqlcommand.CommandType = CommandType.StoredProcedure;
            m_sqlcommand.CommandText = "InsertToSpeedInvoice";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@CustomerId", myData.CustomerId);
            m_sqlcommand.Parameters.AddWithValue("@InvoiceVasetehId", myData.InvoiceVasetehId);
            m_sqlcommand.Parameters.AddWithValue("@UserId", myData.UserId);
            m_sqlcommand.Parameters.AddWithValue("@StatusId", myData.StatusId);
            m_sqlcommand.Parameters.AddWithValue("@StartDate", myData.StartDate);
            m_sqlcommand.Parameters.AddWithValue("@StartTime", myData.StartTime);
            m_sqlcommand.Parameters.AddWithValue("@DeskNumber", myData.DeskNumber);
            m_sqlcommand.Parameters.AddWithValue("@Outer_Order", myData.Outer_Order);
            m_sqlcommand.Parameters.AddWithValue("@FNaghd", myData.FNaghd);
            m_sqlcommand.Parameters.AddWithValue("@FNesieh", myData.FNesieh);
            m_sqlcommand.Parameters.AddWithValue("@Fcart", myData.Fcart);
            m_sqlcommand.Parameters.AddWithValue("@BankAccountIdForCart", myData.BankAccountIdForCart);
            m_sqlcommand.Parameters.AddWithValue("@SubTotalPrice", myData.SubTotalPrice);
            m_sqlcommand.Parameters.AddWithValue("@TotalDiscount", myData.TotalDiscount);
            m_sqlcommand.Parameters.AddWithValue("@TotalCharge", myData.TotalCharge);
            m_sqlcommand.Parameters.AddWithValue("@TotalPrice", myData.TotalPrice);
            m_sqlcommand.Parameters.AddWithValue("@Description", myData.Description);
            m_sqlcommand.Parameters.AddWithValue("@TotalProduct", myData.TotalProduct);
            m_sqlcommand.Parameters.AddWithValue("@SaveFlag", myData.SaveFlag);
            m_sqlcommand.Parameters.AddWithValue("@InvoiceType", myData.InvoiceType.ToString());
            m_sqlcommand.Parameters.AddWithValue("@ShiftId", myData.ShiftId);
            m_sqlcommand.Parameters.AddWithValue("@LocationId", myData.LocationId);
            m_sqlcommand.Parameters.AddWithValue("@Bon", 0);
            m_sqlcommand.Parameters.AddWithValue("@BonBes", 0);
            m_sqlcommand.Parameters.AddWithValue("@SarfaslIdForBon", 0);
            m_sqlcommand.Parameters.AddWithValue("@FewGuest", myData.FewGuest);
            m_sqlcommand.Parameters.AddWithValue("@Personeli", false);
            m_sqlcommand.Parameters.AddWithValue("@GerdShodeh", 0);
            m_sqlcommand.Parameters.AddWithValue("@RFID", " ");
            m_sqlcommand.Parameters.AddWithValue("@SumMaliat", myData.SumMaliat);
            m_sqlcommand.Parameters.AddWithValue("@SumAvarez", myData.SumAvarez);
            m_sqlcommand.Parameters.AddWithValue("@SharjRFID", 0);
            m_sqlconn.Open();
            // A procedure that returns no row yields 0 here, just as in Insert.
            MyIdReturn = Convert.ToInt32(m_sqlcommand.ExecuteScalar());
            m_sqlconn.Close();
            return MyIdReturn;
        }

        /// <summary>
        /// Returns the ids of the user's invoices with StatusId 2, SaveFlag 0 and InvoiceType 'D',
        /// in ascending order. An empty list means either that none matched or that reading failed.
        /// </summary>
        public List<int> FindSpeedInvoiceIdFordUserIdAndroid(int User_Id)
        {
            List<int> theInvoiceId = new List<int>();
            m_sqlcommand.CommandType = CommandType.Text;
            // TOP (100) PERCENT keeps every matching row. Because the ORDER BY sits on the
            // outermost query, the ids do come back ascending.
            m_sqlcommand.CommandText = "select  TOP (100) PERCENT SpeedInvoiceId From SpeedInvoice  where UserId=@UserId and StatusId=2 and SaveFlag=0 AND InvoiceType='D'  Order By SpeedInvoiceId ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@UserId", User_Id);
            m_sqlconn.Open();
            SqlDataReader dr;
            // A failure to execute closes the shared connection and rethrows, so only errors while
            // reading rows are turned into an empty list.
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (dr.Read())
                {
                    int SpeedInvoiceId = 0;
                    // The ordinal is looked up again on every row. The value is the same each
                    // time, since the query returns a single column.
                    int SpeedInvoiceIdIndex = dr.GetOrdinal("SpeedInvoiceId");
                    if (!dr.IsDBNull(SpeedInvoiceIdIndex))
                        SpeedInvoiceId = Convert.ToInt32(dr[SpeedInvoiceIdIndex]);
                    // A NULL id is added as 0 rather than skipped, so the list length always
                    // equals the number of rows read.
                    theInvoiceId.Add(SpeedInvoiceId);
                }

                dr.Close();

            }
            catch (Exception)
            {
                dr.Close();
                // Partial results are discarded on error, so callers never receive a half-read
                // list.
                theInvoiceId = new List<int>();
            }
            finally
            {
                m_sqlconn.Close();
            }
            return theInvoiceId;
        }
        /// <summary>
        /// Same query, error handling and return shape as FindSpeedInvoiceIdFordUserIdAndroid, but
        /// for InvoiceType 'S'.
        /// </summary>
        public List<int> FindMarketSpeedInvoiceIdFordUserIdAndroid(int User_Id)
        {
            List<int> theInvoiceId = new List<int>();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select  TOP (100) PERCENT SpeedInvoiceId From SpeedInvoice  where UserId=@UserId and StatusId=2 and SaveFlag=0 AND InvoiceType='S'  Order By SpeedInvoiceId ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@UserId", User_Id);
            m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (dr.Read())
                {
                    int SpeedInvoiceId = 0;
                    int SpeedInvoiceIdIndex = dr.GetOrdinal("SpeedInvoiceId");
                    if (!dr.IsDBNull(SpeedInvoiceIdIndex))
                        SpeedInvoiceId = Convert.ToInt32(dr[SpeedInvoiceIdIndex]);
                    theInvoiceId.Add(SpeedInvoiceId);
                }

                dr.Close();

            }
            catch (Exception)
            {
                dr.Close();
                theInvoiceId = new List<int>();
            }
            finally
            {
                m_sqlconn.Close();
            }
            return theInvoiceId;
        }



        /// <summary>
        /// Runs the same 'D' query as FindSpeedInvoiceIdFordUserIdAndroid. It returns the rows as a
        /// DataSet table named "SpeedInvoice" with one SpeedInvoiceId column, and User_Id is its
        /// only filter value.
        /// </summary>
        public DataSet FindSpeedInvoiceIdForCustIdUserId(int User_Id)
        {
            DataSet myDs = new DataSet();
            SqlDataAdapter MysqlDataAdapter = new SqlDataAdapter();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select  TOP (100) PERCENT SpeedInvoiceId From SpeedInvoice  where UserId=@UserId and StatusId=2 and SaveFlag=0 AND InvoiceType='D'  Order By SpeedInvoiceId ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@UserId", User_Id);
            MysqlDataAdapter.SelectCommand = m_sqlcommand;
            // The connection is opened before Fill, so Fill leaves it open and the explicit Close
            // afterwards is what releases it. Errors from Fill propagate to the caller.
            m_sqlconn.Open();
            MysqlDataAdapter.Fill(myDs, "SpeedInvoice");
            m_sqlconn.Close();
            return myDs;
        }
        /// <summary>
        /// Loads one full invoice: the header row, then its items, adjustments and first
        /// intermediary row, and the location, customer and user it points to. Returns null when
        /// the row is missing, a column fails to convert, or any related load throws. A non-null
        /// result therefore has every attempted related load completed.
        /// </summary>
        public SpeedInvoiceDATA GetById(int SpeedInvoice_Id)
        {
            SpeedInvoiceDATA myData = new SpeedInvoiceDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "Select * from SpeedInvoice where SpeedInvoiceId=@SpeedInvoiceId ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoice_Id);
            m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // The result of Read is not checked. For an unknown id, GetOrdinal still works
                // from the result schema, but the first IsDBNull finds no current row and throws.
                // The catch turns that into a null result.
                dr.Read();
                int CustomerIdIndex = dr.GetOrdinal("CustomerId");
                int UserIdIndex = dr.GetOrdinal("UserId");
                int StatusIdIndex = dr.GetOrdinal("StatusId");
                int StartDateIndex = dr.GetOrdinal("StartDate");
                int StartTimeIndex = dr.GetOrdinal("StartTime");
                int FNaghdIndex = dr.GetOrdinal("FNaghd");
                int FNesiehIndex = dr.GetOrdinal("FNesieh");
                int FcartIndex = dr.GetOrdinal("Fcart");
                int BankAccountIdForCartIndex = dr.GetOrdinal("BankAccountIdForCart");
                int ShiftIdIndex = dr.GetOrdinal("ShiftId");
                int TotalDiscountIndex = dr.GetOrdinal("TotalDiscount");
                int TotalChargeIndex = dr.GetOrdinal("TotalCharge");
                int TotalProductIndex = dr.GetOrdinal("TotalProduct");
                int SubTotalPriceIndex = dr.GetOrdinal("SubTotalPrice");
                int TotalPriceIndex = dr.GetOrdinal("TotalPrice");
                int DeskNumberIndex = dr.GetOrdinal("DeskNumber");
                int SaveFlagIndex = dr.GetOrdinal("SaveFlag");
                int LocationIdIndex = dr.GetOrdinal("LocationId");
                int InvoiceTypeIndex = dr.GetOrdinal("InvoiceType");
                int FewGuestIndex = dr.GetOrdinal("FewGuest");
                int Outer_OrderIndex = dr.GetOrdinal("Outer_Order");
                int DescriptionIndex = dr.GetOrdinal("Description");
                int SumMaliatIndex = dr.GetOrdinal("SumMaliat");
                int SumAvarezIndex = dr.GetOrdinal("SumAvarez");
                int MyTimeStampIndex = dr.GetOrdinal("myTimeStamp");
                // The id is taken from the argument, not from the row. Columns that are NULL leave
                // the DTO's own defaults in place.
                myData.SpeedInvoiceId = SpeedInvoice_Id;
                if (!dr.IsDBNull(CustomerIdIndex))
                    myData.CustomerId = Convert.ToInt32(dr[CustomerIdIndex]);

                if (!dr.IsDBNull(UserIdIndex))
                    myData.UserId = Convert.ToInt32(dr[UserIdIndex]);
                if (!dr.IsDBNull(StatusIdIndex))
                    myData.StatusId = Convert.ToInt32(dr[StatusIdIndex]);
                if (!dr.IsDBNull(StartDateIndex))
                    myData.StartDate = Convert.ToDateTime(dr[StartDateIndex]);
                if (!dr.IsDBNull(StartTimeIndex))
                    myData.StartTime = Convert.ToString(dr[StartTimeIndex]);
                if (!dr.IsDBNull(FNaghdIndex))
                    myData.FNaghd = Convert.ToDecimal(dr[FNaghdIndex]);
                if (!dr.IsDBNull(FNesiehIndex))
                    myData.FNesieh = Convert.ToDecimal(dr[FNesiehIndex]);
                if (!dr.IsDBNull(FcartIndex))
                    myData.Fcart = Convert.ToDecimal(dr[FcartIndex]);
                if (!dr.IsDBNull(BankAccountIdForCartIndex))
                    myData.BankAccountIdForCart = Convert.ToInt32(dr[BankAccountIdForCartIndex]);
                if (!dr.IsDBNull(ShiftIdIndex))
                    myData.ShiftId = Convert.ToInt32(dr[ShiftIdIndex]);
                if (!dr.IsDBNull(TotalDiscountIndex))
                    myData.TotalDiscount = Convert.ToDecimal(dr[TotalDiscountIndex]);
                if (!dr.IsDBNull(TotalChargeIndex))
                    myData.TotalCharge = Convert.ToDecimal(dr[TotalChargeIndex]);
                if (!dr.IsDBNull(TotalProductIndex))
                    myData.TotalProduct = Convert.ToDecimal(dr[TotalProductIndex]);
                if (!dr.IsDBNull(SubTotalPriceIndex))
                    myData.SubTotalPrice = Convert.ToDecimal(dr[SubTotalPriceIndex]);
                if (!dr.IsDBNull(TotalPriceIndex))
                    myData.TotalPrice = Convert.ToDecimal(dr[TotalPriceIndex]);
                // DeskNumber is held as a decimal here, while ChangeLocationOfSpeedInvoice and
                // GetRepeatedDeskNumber take the desk as an int.
                if (!dr.IsDBNull(DeskNumberIndex))
                    myData.DeskNumber = Convert.ToDecimal(dr[DeskNumberIndex]);
                if (!dr.IsDBNull(SaveFlagIndex))
                    myData.SaveFlag = Convert.ToBoolean(dr[SaveFlagIndex]);
                if (!dr.IsDBNull(LocationIdIndex))
                    myData.LocationId = Convert.ToInt32(dr[LocationIdIndex]);
                // Convert.ToChar on a string accepts exactly one character. A stored value of any
                // other length throws FormatException, which makes the whole result null.
                if (!dr.IsDBNull(InvoiceTypeIndex))
                    myData.InvoiceType = Convert.ToChar(dr[InvoiceTypeIndex]);
                if (!dr.IsDBNull(FewGuestIndex))
                    myData.FewGuest = Convert.ToInt32(dr[FewGuestIndex]);
                if (!dr.IsDBNull(Outer_OrderIndex))
                    myData.Outer_Order = Convert.ToBoolean(dr[Outer_OrderIndex]);
                // These row-version bytes are what Update compares against the caller's copy to
                // detect a change made since the caller read the invoice.
                if (!dr.IsDBNull(MyTimeStampIndex))
                    myData.MyTimeStamp = (byte[])dr[MyTimeStampIndex];
                if (!dr.IsDBNull(DescriptionIndex))
                    myData.Description = Convert.ToString(dr[DescriptionIndex]);
                if (!dr.IsDBNull(SumMaliatIndex))
                    myData.SumMaliat = Convert.ToDecimal(dr[SumMaliatIndex]);
                if (!dr.IsDBNull(SumAvarezIndex))
                    myData.SumAvarez = Convert.ToDecimal(dr[SumAvarezIndex]);
                dr.Close();
            }
            catch (Exception)
            {
                dr.Close();
                myData = null;
            }
            finally
            {
                // The shared connection is closed before the related loads, which go through other
                // data-access objects. It stays closed for callers such as Update and Delete that
                // open it next.
                m_sqlconn.Close();
                // Related rows load only when the header read succeeded. If the header read
                // failed, myData is already null and the method returns null.
                if (myData != null)
                {
                    try
                    {
                        SpeedInvoiceItemDA myItemDA = new SpeedInvoiceItemDA();
                        myData.theSpeedInvoiceItem = myItemDA.FillSpeedInvoiceList(SpeedInvoice_Id);
                        SpeedInvoiceAdjustmentDA myAdjustmentDA = new SpeedInvoiceAdjustmentDA();
                        myData.TheSpeedInvoiceAdjustment = myAdjustmentDA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(SpeedInvoice_Id);
                        // The invoice's intermediary row, when it has one, goes into the archive on delete.
                        List<SpeedInvoiceVasetehDATA> myVasetehList = new SpeedInvoiceVasetehDA().GetSpeedInvoiceVasetehBySpeedInvoiceId(SpeedInvoice_Id);
                        // Only the first intermediary row is kept. With no rows,
                        // TheSpeedInvoiceVaseteh keeps whatever default the DTO gives it, and
                        // Save_SpeedInvoiceDeleted_From_EditSpeedInvoice later tests that default
                        // by its SpeedInvoiceId.
                        if (myVasetehList.Count > 0)
                            myData.TheSpeedInvoiceVaseteh = myVasetehList[0];
                        // An id of 0 or less is taken as no link, so TheLocation stays at its
                        // default. The same test guards the customer and user loads below.
                        if (myData.LocationId > 0)
                        {
                            RestInvoiceLocationDA myRestInvoiceLocationDA = new RestInvoiceLocationDA();
                            myData.TheLocation = myRestInvoiceLocationDA.GetById(myData.LocationId);
                        }
                        if (myData.CustomerId > 0)
                        {
                            CustomerDA myCustomer = new CustomerDA();
                            myData.TheCustomer = myCustomer.GetById(myData.CustomerId);
                        }

                        if (myData.UserId > 0)
                        {
                            UserDA myUserDataEdit = new UserDA();
                            myData.TheUser = myUserDataEdit.GetUserById(myData.UserId);

                        }
                    }

                    catch (Exception ex)
                    {
                        // A failure in any related load discards the whole invoice. The exception
                        // is only held in a local, so callers see a null result with no detail.
                        Exception myEx = ex;
                        myData = null;
                    }

                }
            }
            return myData;
        }

        /// <summary>
        /// A lighter form of GetById. It reads fewer header columns, loads the customer and user
        /// before the items and adjustments, and skips the intermediary row and location. It
        /// returns null on the same kinds of failure.
        /// </summary>
        private SpeedInvoiceDATA GetByIdForMarket(int SpeedInvoice_Id)
        {
            SpeedInvoiceDATA myData = new SpeedInvoiceDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "Select * from SpeedInvoice where SpeedInvoiceId=@SpeedInvoiceId ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoice_Id);
            m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // As in GetById, an unknown id leaves no current row, the first IsDBNull throws,
                // and the catch returns null.
                dr.Read();
                int CustomerIdIndex = dr.GetOrdinal("CustomerId");
                int UserIdIndex = dr.GetOrdinal("UserId");
                int StatusIdIndex = dr.GetOrdinal("StatusId");
                int StartDateIndex = dr.GetOrdinal("StartDate");
                int StartTimeIndex = dr.GetOrdinal("StartTime");
                int FNaghdIndex = dr.GetOrdinal("FNaghd");
                int SubTotalPriceIndex = dr.GetOrdinal("SubTotalPrice");
                int TotalPriceIndex = dr.GetOrdinal("TotalPrice");
                int SaveFlagIndex = dr.GetOrdinal("SaveFlag");
                int MyTimeStampIndex = dr.GetOrdinal("myTimeStamp");
                int SumMaliatIndex = dr.GetOrdinal("SumMaliat");
                int SumAvarezIndex = dr.GetOrdinal("SumAvarez");
                myData.SpeedInvoiceId = SpeedInvoice_Id;
                if (!dr.IsDBNull(CustomerIdIndex))
                    myData.CustomerId = Convert.ToInt32(dr[CustomerIdIndex]);

                if (!dr.IsDBNull(UserIdIndex))
                    myData.UserId = Convert.ToInt32(dr[UserIdIndex]);
                if (!dr.IsDBNull(StatusIdIndex))
                    myData.StatusId = Convert.ToInt32(dr[StatusIdIndex]);
                if (!dr.IsDBNull(StartDateIndex))
                    myData.StartDate = Convert.ToDateTime(dr[StartDateIndex]);
                if (!dr.IsDBNull(StartTimeIndex))
                    myData.StartTime = Convert.ToString(dr[StartTimeIndex]);
                if (!dr.IsDBNull(FNaghdIndex))
                    myData.FNaghd = Convert.ToDecimal(dr[FNaghdIndex]);
                if (!dr.IsDBNull(SubTotalPriceIndex))
                    myData.SubTotalPrice = Convert.ToDecimal(dr[SubTotalPriceIndex]);
                if (!dr.IsDBNull(TotalPriceIndex))
                    myData.TotalPrice = Convert.ToDecimal(dr[TotalPriceIndex]);
                if (!dr.IsDBNull(SaveFlagIndex))
                    myData.SaveFlag = Convert.ToBoolean(dr[SaveFlagIndex]);
                if (!dr.IsDBNull(MyTimeStampIndex))
                    myData.MyTimeStamp = (byte[])dr[MyTimeStampIndex];
                if (!dr.IsDBNull(SumMaliatIndex))
                    myData.SumMaliat = Convert.ToDecimal(dr[SumMaliatIndex]);
                if (!dr.IsDBNull(SumAvarezIndex))
                    myData.SumAvarez = Convert.ToDecimal(dr[SumAvarezIndex]);
                dr.Close();
            }
            catch (Exception)
            {
                dr.Close();
                myData = null;
            }
            finally
            {
                m_sqlconn.Close();
                // Customer and user load only for ids above 0. Any failure here or in the item and
                // adjustment loads makes the result null.
                if (myData != null)
                {
                    try
                    {
                        if (myData.CustomerId > 0)
                        {
                            CustomerDA myCustomer = new CustomerDA();
                            myData.TheCustomer = myCustomer.GetById(myData.CustomerId);
                        }

                        if (myData.UserId > 0)
                        {
                            UserDA myUserDataEdit = new UserDA();
                            myData.TheUser = myUserDataEdit.GetUserById(myData.UserId);

                        }
                        SpeedInvoiceItemDA myItemDA = new SpeedInvoiceItemDA();
                        myData.theSpeedInvoiceItem = myItemDA.FillSpeedInvoiceList(SpeedInvoice_Id);
                        SpeedInvoiceAdjustmentDA myAdjustmentDA = new SpeedInvoiceAdjustmentDA();
                        myData.TheSpeedInvoiceAdjustment = myAdjustmentDA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(SpeedInvoice_Id);

                    }

                    catch (Exception ex)
                    {
                        Exception myEx = ex;
                        myData = null;
                    }

                }
            }
            return myData;
        }

        /// <summary>
        /// Reads a flat header for mobile clients, with the customer, user and location names
        /// joined in. Items and adjustments are not loaded. Returns null for a missing row or a
        /// read failure.
        /// </summary>
        public SpeedInvoiceAndroidDATA GetByIdAndroid(int SpeedInvoice_Id)
        {
            SpeedInvoiceAndroidDATA myData = new SpeedInvoiceAndroidDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            // Customer and Users are inner joins, so an invoice whose CustomerId or UserId has no
            // matching row yields no row and therefore null. The location is a left join, and
            // ISNULL turns a missing location name into an empty string.
            m_sqlcommand.CommandText = "SELECT     dbo.SpeedInvoice.CustomerId, dbo.SpeedInvoice.UserId, dbo.SpeedInvoice.DeskNumber, dbo.SpeedInvoice.TotalDiscount, "
                                    +" dbo.SpeedInvoice.LocationId, dbo.SpeedInvoice.Outer_Order, dbo.SpeedInvoice.FewGuest, dbo.SpeedInvoice.StatusId, "
                                    +" dbo.Customer.FullName AS CustomerName, dbo.Users.UserName, ISNULL(dbo.RestInvoiceLocation.LocationName, '') AS LocationName , " 
                                    +" dbo.SpeedInvoice.SumMaliat,  dbo.SpeedInvoice.SumAvarez "
                                    + "  FROM         dbo.SpeedInvoice INNER JOIN " 
                                    +"      dbo.Customer ON dbo.SpeedInvoice.CustomerId = dbo.Customer.CustomerId INNER JOIN "
                                    +"      dbo.Users ON dbo.SpeedInvoice.UserId = dbo.Users.UserId LEFT OUTER JOIN " 
                                    +"      dbo.RestInvoiceLocation ON dbo.SpeedInvoice.LocationId = dbo.RestInvoiceLocation.LocationId "
                                   
                                    +" where SpeedInvoiceId=@SpeedInvoiceId ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoice_Id);
            m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // An unknown id, or a row dropped by the inner joins, leaves no current row. The
                // first IsDBNull then throws and the catch returns null.
                dr.Read();
                int CustomerIdIndex = dr.GetOrdinal("CustomerId");
                int UserIdIndex = dr.GetOrdinal("UserId");
                int DeskNumberIndex = dr.GetOrdinal("DeskNumber");
                int TotalDiscountIndex = dr.GetOrdinal("TotalDiscount");
                int LocationIdIndex = dr.GetOrdinal("LocationId");
                int Outer_OrderIndex = dr.GetOrdinal("Outer_Order");
                int FewGuestIndex = dr.GetOrdinal("FewGuest");
                int StatusIdIndex = dr.GetOrdinal("StatusId");
                int UserNameIndex = dr.GetOrdinal("UserName");
                int CustomerNameIndex = dr.GetOrdinal("CustomerName");
                int LocationNameIndex = dr.GetOrdinal("LocationName");
                int SumMaliatIndex = dr.GetOrdinal("SumMaliat");
                int SumAvarezIndex = dr.GetOrdinal("SumAvarez");
                myData.SpeedInvoiceId = SpeedInvoice_Id;
                if (!dr.IsDBNull(CustomerIdIndex))
                    myData.CustomerId = Convert.ToInt32(dr[CustomerIdIndex]);

                if (!dr.IsDBNull(UserIdIndex))
                    myData.UserId = Convert.ToInt32(dr[UserIdIndex]);
                if (!dr.IsDBNull(DeskNumberIndex))
                    myData.DeskNumber = Convert.ToDecimal(dr[DeskNumberIndex]);
                if (!dr.IsDBNull(TotalDiscountIndex))
                    myData.TotalDiscount = Convert.ToDecimal(dr[TotalDiscountIndex]);
                if (!dr.IsDBNull(LocationIdIndex))
                    myData.LocationId = Convert.ToInt32(dr[LocationIdIndex]);
                if (!dr.IsDBNull(Outer_OrderIndex))
                    myData.Outer_Order = Convert.ToBoolean(dr[Outer_OrderIndex]);
                if (!dr.IsDBNull(FewGuestIndex))
                    myData.FewGuest = Convert.ToInt32(dr[FewGuestIndex]);
                if (!dr.IsDBNull(StatusIdIndex))
                    myData.StatusId = Convert.ToInt32(dr[StatusIdIndex]);
                if (!dr.IsDBNull(UserNameIndex))
                    myData.UserName = Convert.ToString(dr[UserNameIndex]);
                if (!dr.IsDBNull(CustomerNameIndex))
                    myData.CustomerName = Convert.ToString(dr[CustomerNameIndex]);
                if (!dr.IsDBNull(LocationNameIndex))
                    myData.LocationName = Convert.ToString(dr[LocationNameIndex]);
                if (!dr.IsDBNull(SumMaliatIndex))
                    myData.SumMaliat = Convert.ToDecimal(dr[SumMaliatIndex]);
                if (!dr.IsDBNull(SumAvarezIndex))
                    myData.SumAvarez = Convert.ToDecimal(dr[SumAvarezIndex]);
                dr.Close();
            }
            catch (Exception)
            {
                dr.Close();
                myData = null;
            }
            finally
            {
                m_sqlconn.Close();
            }
            return myData;
        }

        /// <summary>
        /// Finds the user's invoice of type 'C' and loads its items, adjustments and location.
        /// ClearInvoiceOfUserFromMemory deletes rows of this type. Returns null when the user has
        /// none.
        /// </summary>
        public SpeedInvoiceDATA GetIdFromMemory(int UserId)
        {
            SpeedInvoiceDATA myData = new SpeedInvoiceDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            // The query has no ORDER BY. If a user has several 'C' rows, only the first one SQL
            // Server returns is read, and which one that is is not fixed.
            m_sqlcommand.CommandText = "Select * from SpeedInvoice where UserId=@UserId AND InvoiceType='C'";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@UserId", UserId);
            m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                dr.Read();
                int CustomerIdIndex = dr.GetOrdinal("CustomerId");
                int SpeedInvoiceIdIndex = dr.GetOrdinal("SpeedInvoiceId");
                int StatusIdIndex = dr.GetOrdinal("StatusId");
                int StartDateIndex = dr.GetOrdinal("StartDate");
                int StartTimeIndex = dr.GetOrdinal("StartTime");
                int DeskNumberIndex = dr.GetOrdinal("DeskNumber");
                int SaveFlagIndex = dr.GetOrdinal("SaveFlag");
                int LocationIdIndex = dr.GetOrdinal("LocationId");
                int MyTimeStampIndex = dr.GetOrdinal("myTimeStamp");
                int SumMaliatIndex = dr.GetOrdinal("SumMaliat");
                int SumAvarezIndex = dr.GetOrdinal("SumAvarez");
                // UserId and InvoiceType come from the argument and the filter rather than from
                // the row. The SpeedInvoiceId read from the row drives the item and adjustment
                // loads below.
                myData.UserId = UserId;
                myData.InvoiceType = 'C';
                if (!dr.IsDBNull(CustomerIdIndex))
                    myData.CustomerId = Convert.ToInt32(dr[CustomerIdIndex]);
                if (!dr.IsDBNull(SpeedInvoiceIdIndex))
                    myData.SpeedInvoiceId = Convert.ToInt32(dr[SpeedInvoiceIdIndex]);
                if (!dr.IsDBNull(StatusIdIndex))
                    myData.StatusId = Convert.ToInt32(dr[StatusIdIndex]);
                if (!dr.IsDBNull(StartDateIndex))
                    myData.StartDate = Convert.ToDateTime(dr[StartDateIndex]);
                if (!dr.IsDBNull(StartTimeIndex))
                    myData.StartTime = Convert.ToString(dr[StartTimeIndex]);
                if (!dr.IsDBNull(DeskNumberIndex))
                    myData.DeskNumber = Convert.ToDecimal(dr[DeskNumberIndex]);
                if (!dr.IsDBNull(SaveFlagIndex))
                    myData.SaveFlag = Convert.ToBoolean(dr[SaveFlagIndex]);
                if (!dr.IsDBNull(LocationIdIndex))
                    myData.LocationId = Convert.ToInt32(dr[LocationIdIndex]);
                if (!dr.IsDBNull(MyTimeStampIndex))
                    myData.MyTimeStamp = (byte[])dr[MyTimeStampIndex];
                if (!dr.IsDBNull(SumMaliatIndex))
                    myData.SumMaliat = Convert.ToDecimal(dr[SumMaliatIndex]);
                if (!dr.IsDBNull(SumAvarezIndex))
                    myData.SumAvarez = Convert.ToDecimal(dr[SumAvarezIndex]);
                dr.Close();
            }
            catch (Exception)
            {
                dr.Close();
                myData = null;
            }
            finally
            {
                m_sqlconn.Close();
                if (myData != null)
                {
                    try
                    {
                        SpeedInvoiceItemDA myItemDA = new SpeedInvoiceItemDA();
                        // Uses the id read from the row; if that column was NULL, the DTO's
                        // default id is used for the lookups.
                        myData.theSpeedInvoiceItem = myItemDA.FillSpeedInvoiceList(myData.SpeedInvoiceId);
                        SpeedInvoiceAdjustmentDA myAdjustmentDA = new SpeedInvoiceAdjustmentDA();
                        myData.TheSpeedInvoiceAdjustment = myAdjustmentDA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(myData.SpeedInvoiceId);

                        if (myData.LocationId > 0)
                        {
                            RestInvoiceLocationDA myRestInvoiceLocationDA = new RestInvoiceLocationDA();
                            myData.TheLocation = myRestInvoiceLocationDA.GetById(myData.LocationId);
                        }
                    }

                    catch (Exception ex)
                    {
                        Exception myEx = ex;
                        myData = null;
                    }
                }
            }
            return myData;
        }

        /// <summary>
        /// Deletes every 'C' invoice of the user in one statement, touching only the SpeedInvoice
        /// table. A user with no such rows is not an error.
        /// </summary>
        public void ClearInvoiceOfUserFromMemory(int UserId)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "Delete FROM  SpeedInvoice  Where  UserId=@UserId AND InvoiceType='C' ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@UserId", UserId);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }
        /// <summary>
        /// Saves an edited header and its items under an optimistic concurrency check. NetWorkCode
        /// ends as -1 when the current row cannot be loaded, 1 when its timestamp differs from the
        /// caller's, and 0 when the write commits. Database errors during the write are rethrown
        /// after the rollback.
        /// </summary>
        public void Update(SpeedInvoiceDATA myData, out int NetWorkCode)
        {
            NetWorkCode = 0;
            // GetById opens and closes the shared connection itself, so it must finish before this
            // method opens the connection for the write.
            SpeedInvoiceDATA BeforeSave = GetById(myData.SpeedInvoiceId);

            if (BeforeSave == null)
            {
                NetWorkCode = -1;
                return;
            }
            else
            {
                // Walks the stored timestamp's length and compares each byte as decimal text. For
                // example, 0x1A on both sides gives "26" and "26" and passes. The first differing
                // byte ends the method with code 1 and nothing written.
                Int32 LenByt = BeforeSave.MyTimeStamp.GetLength(0);
                for (int cnt = 0; cnt < LenByt; cnt++)
                {
                    string myByte1 = myData.MyTimeStamp.GetValue(cnt).ToString();
                    string myByte2 = BeforeSave.MyTimeStamp.GetValue(cnt).ToString();
                    if (myByte1 != myByte2)
                    {
                        NetWorkCode = 1;
                        return;
                    }
                }
                SpeedInvoiceItemDA myItemDA = new SpeedInvoiceItemDA();
                SoftwareSettingDA mySoftwareSettingDA = new SoftwareSettingDA();

                m_sqlcommand.CommandType = CommandType.Text;
                // Fcart and BankAccountIdForCart are not in this SET list, so they keep their
                // stored values. GerdShodeh is set to 0 on every update.
                m_sqlcommand.CommandText = "Update SpeedInvoice " +
                               " set CustomerId=@CustomerId,InvoiceVasetehId=@InvoiceVasetehId,UserId=@UserId,StatusId=@StatusId,StartDate=@StartDate,StartTime=@StartTime" +
                               ",DeskNumber=@DeskNumber" +
                               ",Outer_Order=@Outer_Order" +
                               ",FNaghd=@FNaghd,FNesieh=@FNesieh,SubTotalPrice=@SubTotalPrice,TotalDiscount=@TotalDiscount,TotalCharge=@TotalCharge" +
                               ",TotalPrice=@TotalPrice,Description=@Description,TotalProduct=@TotalProduct,SaveFlag=@SaveFlag,InvoiceType=@InvoiceType" +
                               ",ShiftId=@ShiftId,LocationId=@LocationId " +
                               ",FewGuest=@FewGuest " +
                               " ,GerdShodeh=@GerdShodeh " +
                               " ,SumMaliat=@SumMaliat " +
                               " ,SumAvarez=@SumAvarez " +
                               "  where SpeedInvoiceId=@SpeedInvoiceId"


                               ;
                m_sqlcommand.Parameters.Clear();
                m_sqlcommand.Parameters.AddWithValue("@CustomerId", myData.CustomerId);
                m_sqlcommand.Parameters.AddWithValue("@InvoiceVasetehId", myData.InvoiceVasetehId);
                m_sqlcommand.Parameters.AddWithValue("@UserId", myData.UserId);
                m_sqlcommand.Parameters.AddWithValue("@StatusId", myData.StatusId);
                m_sqlcommand.Parameters.AddWithValue("@StartDate", myData.StartDate);
                m_sqlcommand.Parameters.AddWithValue("@StartTime", myData.StartTime);
                m_sqlcommand.Parameters.AddWithValue("@DeskNumber", myData.DeskNumber);
                m_sqlcommand.Parameters.AddWithValue("@Outer_Order", myData.Outer_Order);
                m_sqlcommand.Parameters.AddWithValue("@FNaghd", myData.FNaghd);
                m_sqlcommand.Parameters.AddWithValue("@FNesieh", myData.FNesieh);
                m_sqlcommand.Parameters.AddWithValue("@SubTotalPrice", myData.SubTotalPrice);
                m_sqlcommand.Parameters.AddWithValue("@TotalDiscount", myData.TotalDiscount);
                m_sqlcommand.Parameters.AddWithValue("@TotalCharge", myData.TotalCharge);
                m_sqlcommand.Parameters.AddWithValue("@TotalPrice", myData.TotalPrice);
                m_sqlcommand.Parameters.AddWithValue("@Description", myData.Description);
                m_sqlcommand.Parameters.AddWithValue("@TotalProduct", myData.TotalProduct);
                m_sqlcommand.Parameters.AddWithValue("@SaveFlag", myData.SaveFlag);
                m_sqlcommand.Parameters.AddWithValue("@InvoiceType", myData.InvoiceType.ToString());
                m_sqlcommand.Parameters.AddWithValue("@ShiftId", myData.ShiftId);
                m_sqlcommand.Parameters.AddWithValue("@LocationId", myData.LocationId);
                m_sqlcommand.Parameters.AddWithValue("@FewGuest", myData.FewGuest);
                m_sqlcommand.Parameters.AddWithValue("@GerdShodeh", 0);
                m_sqlcommand.Parameters.AddWithValue("@SumMaliat", myData.SumMaliat);
                m_sqlcommand.Parameters.AddWithValue("@SumAvarez", myData.SumAvarez);
                m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", myData.SpeedInvoiceId);

                m_sqlconn.Open();
                // The header update and the item update share this transaction through the same
                // command object.
                SqlTransaction tran = m_sqlconn.BeginTransaction();
                m_sqlcommand.Transaction = tran;
                try
                {
                    m_sqlcommand.ExecuteNonQuery();

                    // The item data-access class receives the whole invoice together with the
                    // transactional command. Adjustments are not rewritten by this method.
                    myItemDA.Update(myData, m_sqlcommand);

                    tran.Commit();
                }
                catch (Exception)
                {

                    tran.Rollback();
                    // Unlike Insert, this method surfaces failures to the caller as exceptions
                    // after the rollback.
                    throw;
                }
                finally
                {
                    m_sqlconn.Close();
                }
            }
        }
        /// <summary>
        /// Writes the header with no timestamp check, no transaction and no item rows. Unlike
        /// Update, its SET list includes Fcart; BankAccountIdForCart is still left unchanged and
        /// GerdShodeh is set to 0.
        /// </summary>
        public void UpdateForAndroid(SpeedInvoiceAndroidDATA myData)
        {

            SpeedInvoiceItemDA myItemDA = new SpeedInvoiceItemDA();
            SoftwareSettingDA mySoftwareSettingDA = new SoftwareSettingDA();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "Update SpeedInvoice " +
                           " set CustomerId=@CustomerId,InvoiceVasetehId=@InvoiceVasetehId,UserId=@UserId,StatusId=@StatusId,StartDate=@StartDate,StartTime=@StartTime" +
                           ",DeskNumber=@DeskNumber" +
                           ",Outer_Order=@Outer_Order" +
                           ",FNaghd=@FNaghd,FNesieh=@FNesieh,Fcart=@Fcart,SubTotalPrice=@SubTotalPrice,TotalDiscount=@TotalDiscount,TotalCharge=@TotalCharge" +
                           ",TotalPrice=@TotalPrice,Description=@Description,TotalProduct=@TotalProduct,SaveFlag=@SaveFlag,InvoiceType=@InvoiceType" +
                           ",ShiftId=@ShiftId,LocationId=@LocationId " +
                           ",FewGuest=@FewGuest " +
                           " ,GerdShodeh=@GerdShodeh " +
                           " ,SumMaliat=@SumMaliat " +
                           " ,SumAvarez=@SumAvarez " +
                           "  where SpeedInvoiceId=@SpeedInvoiceId"


                           ;
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@CustomerId", myData.CustomerId);
            m_sqlcommand.Parameters.AddWithValue("@InvoiceVasetehId", myData.InvoiceVasetehId);
            m_sqlcommand.Parameters.AddWithValue("@UserId", myData.UserId);
            m_sqlcommand.Parameters.AddWithValue("@StatusId", myData.StatusId);
            m_sqlcommand.Parameters.AddWithValue("@StartDate", myData.StartDate);
            m_sqlcommand.Parameters.AddWithValue("@StartTime", myData.StartTime);
            m_sqlcommand.Parameters.AddWithValue("@DeskNumber", myData.DeskNumber);
            m_sqlcommand.Parameters.AddWithValue("@Outer_Order", myData.Outer_Order);
            m_sqlcommand.Parameters.AddWithValue("@FNaghd", myData.FNaghd);
            m_sqlcommand.Parameters.AddWithValue("@FNesieh", myData.FNesieh);
            m_sqlcommand.Parameters.AddWithValue("@Fcart", myData.Fcart);
            m_sqlcommand.Parameters.AddWithValue("@SubTotalPrice", myData.SubTotalPrice);
            m_sqlcommand.Parameters.AddWithValue("@TotalDiscount", myData.TotalDiscount);
            m_sqlcommand.Parameters.AddWithValue("@TotalCharge", myData.TotalCharge);
            m_sqlcommand.Parameters.AddWithValue("@TotalPrice", myData.TotalPrice);
            m_sqlcommand.Parameters.AddWithValue("@Description", myData.Description);
            m_sqlcommand.Parameters.AddWithValue("@TotalProduct", myData.TotalProduct);
            m_sqlcommand.Parameters.AddWithValue("@SaveFlag", myData.SaveFlag);
            m_sqlcommand.Parameters.AddWithValue("@InvoiceType", myData.InvoiceType.ToString());
            m_sqlcommand.Parameters.AddWithValue("@ShiftId", myData.ShiftId);
            m_sqlcommand.Parameters.AddWithValue("@LocationId", myData.LocationId);
            m_sqlcommand.Parameters.AddWithValue("@FewGuest", myData.FewGuest);
            m_sqlcommand.Parameters.AddWithValue("@GerdShodeh", 0);
            m_sqlcommand.Parameters.AddWithValue("@SumMaliat", myData.SumMaliat);
            m_sqlcommand.Parameters.AddWithValue("@SumAvarez", myData.SumAvarez);
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", myData.SpeedInvoiceId);

            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
            
        }



        /// <summary>
        /// Returns the id of an invoice with StatusId 2 and Outer_Order 0 at the given location and
        /// desk. Returns 0 when there is none or reading fails. With several matches, the first row
        /// read wins.
        /// </summary>
        public int GetRepeatedDeskNumber(int LocationId, int DeskNumber)
        {
            int ReturnMyIdReturn = 0;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT     SpeedInvoiceId " +
                               "     FROM         dbo.SpeedInvoice " +
                               "     WHERE     (StatusId = 2) AND (Outer_Order = 0) AND " +
                               "     (LocationId = @LocationId) AND (DeskNumber = @DeskNumber) ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@LocationId", LocationId);
            m_sqlcommand.Parameters.AddWithValue("@DeskNumber", DeskNumber);
            m_sqlconn.Open();

            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {

                dr.Read();
                // HasRows reports whether the result has any row at all, so checking it after Read
                // still keeps the indexer below away from the no-row case.
                if (dr.HasRows == true)
                {
                    // The direct cast needs the column to arrive as an int. A NULL or another type
                    // throws, and the catch below leaves the result at 0.
                    ReturnMyIdReturn = (Int32)dr["SpeedInvoiceId"];
                }
                dr.Close();
            }


            catch (Exception)
            {
                dr.Close();

            }
            finally
            {
                m_sqlconn.Close();

            }
            return ReturnMyIdReturn;
        }

        /// <summary>
        /// Returns the invoice's StatusId, or 1 when the id is unknown, the column is NULL, or
        /// reading fails. For example, an unknown id makes IsDBNull throw on the empty reader; the
        /// catch swallows it and 1 comes back.
        /// </summary>
        public int GetStatusId(int SpeedInvoiceId)
        {
            Int32 ReturnStatusId = 1;

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT     StatusId  " +
                               "     FROM         dbo.SpeedInvoice " +
                               "     WHERE    (SpeedInvoiceId = @SpeedInvoiceId) ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            m_sqlconn.Open();

            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {

                dr.Read();
                int StatusIdIndex = dr.GetOrdinal("StatusId");
                if (!dr.IsDBNull(StatusIdIndex))
                    ReturnStatusId = Convert.ToInt32(dr[StatusIdIndex]);
                dr.Close();
            }


            catch (Exception)
            {
                dr.Close();

            }
            finally
            {
                m_sqlconn.Close();

            }
            return ReturnStatusId;
        }

        /// <summary>
        /// Returns the Editting flag. A false result covers an unknown id, a NULL value and a read
        /// error alike, so callers cannot tell these apart.
        /// </summary>
        public bool GetStatuOfEditting(int SpeedInvoiceId)
        {
            bool editting = false;
            m_sqlcommand.CommandType = System.Data.CommandType.Text;
            m_sqlcommand.CommandText = "Select Editting from SpeedInvoice  where SpeedInvoiceId=@SpeedInvoiceId";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                dr.Read();
                int edittingIndex = dr.GetOrdinal("Editting");
                if (!dr.IsDBNull(edittingIndex))
                    editting = Convert.ToBoolean(dr[edittingIndex]);
                dr.Close();
            }
            catch (Exception)
            {
                dr.Close();

            }
            finally
            {
                // Disposes the shared command as well as closing the connection, as Insert does.
                m_sqlcommand.Dispose();
                m_sqlconn.Close();

            }


            return editting;
        }

        /// <summary>
        /// Reads a header by an explicit column list into the mobile DTO. This includes
        /// InvoiceVasetehId, Personeli, GerdShodeh and RFID, which GetById does not read. No
        /// related rows are loaded, and a missing row or conversion error returns null.
        /// </summary>
        public SpeedInvoiceAndroidDATA GetSpeedInvoiceByIdEVROBEX(int SpeedInvoiceId)
        {
            SpeedInvoiceAndroidDATA myData = new SpeedInvoiceAndroidDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT  CustomerId, InvoiceVasetehId, UserId, StatusId, StartDate, " +
                                        " StartTime, LocationId, DeskNumber, Outer_Order, FNaghd, FNesieh, SubTotalPrice, TotalDiscount, TotalCharge, " +
                                        " TotalPrice, Description, TotalProduct, InvoiceType, Fcart, BankAccountIdForCart, FewGuest, Personeli, " +
                                        " GerdShodeh, RFID, SumMaliat, SumAvarez " +
                                        " FROM         dbo.SpeedInvoice " +
                                        " WHERE     (SpeedInvoiceId = @SpeedInvoiceId)";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // As in the other readers, an unknown id makes the first IsDBNull throw, which the
                // catch turns into null.
                dr.Read();
                int CustomerIdIndex = dr.GetOrdinal("CustomerId");
                int InvoiceVasetehIdIndex = dr.GetOrdinal("InvoiceVasetehId");
                int UserIdIndex = dr.GetOrdinal("UserId");
                int StatusIdIndex = dr.GetOrdinal("StatusId");
                int StartDateIndex = dr.GetOrdinal("StartDate");
                int StartTimeIndex = dr.GetOrdinal("StartTime");
                int LocationIdIndex = dr.GetOrdinal("LocationId");
                int DeskNumberIndex = dr.GetOrdinal("DeskNumber");
                int Outer_OrderIndex = dr.GetOrdinal("Outer_Order");
                int FNaghdIndex = dr.GetOrdinal("FNaghd");
                int FNesiehIndex = dr.GetOrdinal("FNesieh");
                int SubTotalPriceIndex = dr.GetOrdinal("SubTotalPrice");
                int TotalDiscountIndex = dr.GetOrdinal("TotalDiscount");
                int TotalChargeIndex = dr.GetOrdinal("TotalCharge");
                int TotalPriceIndex = dr.GetOrdinal("TotalPrice");
                int DescriptionIndex = dr.GetOrdinal("Description");
                int TotalProductIndex = dr.GetOrdinal("TotalProduct");
                int InvoiceTypeIndex = dr.GetOrdinal("InvoiceType");
                int FcartIndex = dr.GetOrdinal("Fcart");
                int BankAccountIdForCartIndex = dr.GetOrdinal("BankAccountIdForCart");
                int FewGuestIndex = dr.GetOrdinal("FewGuest");
                int PersonelIndex = dr.GetOrdinal("Personeli");
                int GerdShodehIndex = dr.GetOrdinal("GerdShodeh");
                int RFIDIndex = dr.GetOrdinal("RFID");
                int SumMaliatIndex = dr.GetOrdinal("SumMaliat");
                int SumAvarezIndex = dr.GetOrdinal("SumAvarez");
                myData.SpeedInvoiceId = SpeedInvoiceId;
                if (!dr.IsDBNull(CustomerIdIndex))
                    myData.CustomerId = Convert.ToInt32(dr[CustomerIdIndex]);
                if (!dr.IsDBNull(InvoiceVasetehIdIndex))
                    myData.InvoiceVasetehId = Convert.ToInt32(dr[InvoiceVasetehIdIndex]);
                if (!dr.IsDBNull(UserIdIndex))
                    myData.UserId = Convert.ToInt32(dr[UserIdIndex]);
                if (!dr.IsDBNull(StatusIdIndex))
                    myData.StatusId = Convert.ToInt32(dr[StatusIdIndex]);
                if (!dr.IsDBNull(StartDateIndex))
                    myData.StartDate = Convert.ToDateTime(dr[StartDateIndex]);
                if (!dr.IsDBNull(StartTimeIndex))
                    myData.StartTime = Convert.ToString(dr[StartTimeIndex]);
                if (!dr.IsDBNull(LocationIdIndex))
                    myData.LocationId = Convert.ToInt32(dr[LocationIdIndex]);
                if (!dr.IsDBNull(DeskNumberIndex))
                    myData.DeskNumber = Convert.ToDecimal(dr[DeskNumberIndex]);
                if (!dr.IsDBNull(Outer_OrderIndex))
                    myData.Outer_Order = Convert.ToBoolean(dr[Outer_OrderIndex]);
                if (!dr.IsDBNull(FNaghdIndex))
                    myData.FNaghd = Convert.ToDecimal(dr[FNaghdIndex]);
                if (!dr.IsDBNull(FNesiehIndex))
                    myData.FNesieh = Convert.ToDecimal(dr[FNesiehIndex]);
                if (!dr.IsDBNull(SubTotalPriceIndex))
                    myData.SubTotalPrice = Convert.ToDecimal(dr[SubTotalPriceIndex]);
                if (!dr.IsDBNull(TotalDiscountIndex))
                    myData.TotalDiscount = Convert.ToDecimal(dr[TotalDiscountIndex]);
                if (!dr.IsDBNull(TotalChargeIndex))
                    myData.TotalCharge = Convert.ToDecimal(dr[TotalChargeIndex]);
                if (!dr.IsDBNull(TotalPriceIndex))
                    myData.TotalPrice = Convert.ToDecimal(dr[TotalPriceIndex]);
                if (!dr.IsDBNull(DescriptionIndex))
                    myData.Description = Convert.ToString(dr[DescriptionIndex]);
                if (!dr.IsDBNull(TotalProductIndex))
                    myData.TotalProduct = Convert.ToDecimal(dr[TotalProductIndex]);
                if (!dr.IsDBNull(InvoiceTypeIndex))
                    myData.InvoiceType = Convert.ToChar(dr[InvoiceTypeIndex]);
                if (!dr.IsDBNull(FcartIndex))
                    myData.Fcart = Convert.ToDecimal(dr[FcartIndex]);
                if (!dr.IsDBNull(BankAccountIdForCartIndex))
                    myData.BankAccountIdForCart = Convert.ToInt32(dr[BankAccountIdForCartIndex]);
                if (!dr.IsDBNull(FewGuestIndex))
                    myData.FewGuest = Convert.ToInt32(dr[FewGuestIndex]);
                if (!dr.IsDBNull(PersonelIndex))
                    myData.Personeli = Convert.ToBoolean(dr[PersonelIndex]);
                if (!dr.IsDBNull(GerdShodehIndex))
                    myData.GerdShodeh = Convert.ToDecimal(dr[GerdShodehIndex]);
                if (!dr.IsDBNull(RFIDIndex))
                    myData.RFID = Convert.ToString(dr[RFIDIndex]);
                if (!dr.IsDBNull(SumMaliatIndex))
                    myData.SumMaliat = Convert.ToDecimal(dr[SumMaliatIndex]);
                if (!dr.IsDBNull(SumAvarezIndex))
                    myData.SumAvarez = Convert.ToDecimal(dr[SumAvarezIndex]);
                dr.Close();
            }
            catch (Exception)
            {
                dr.Close();
                myData = null;
            }
            finally
            {
                m_sqlconn.Close();
            }

            return myData;
        }

        /// <summary>
        /// Lists the distinct printer and paper names of the kitchens linked to the invoice's
        /// products, using its own connection. Errors are swallowed, so the list holds whatever was
        /// read before a failure, possibly nothing.
        /// </summary>
        private IList<ChangePlaceNameDTO> FindChangePlaceNameDTO(int SpeedInvoiceId)
        {
            IList<ChangePlaceNameDTO> _returnBindingList = new List<ChangePlaceNameDTO>();
            using (SqlConnection myConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand myCommand = new SqlCommand())
                {
                    myCommand.Connection = myConnection;
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandText = "SELECT DISTINCT dbo.Kitchen.PrinterName, dbo.Kitchen.PaperName " +
                                            "    FROM dbo.SpeedInvoiceItem INNER JOIN " +
                                            "         dbo.Product ON dbo.SpeedInvoiceItem.ProductId = dbo.Product.ProductId INNER JOIN " +
                                            "         dbo.Kitchen ON dbo.Product.KitchenId = dbo.Kitchen.KitchenId " +
                                            "    WHERE     (dbo.SpeedInvoiceItem.SpeedInvoiceId = @SpeedInvoiceId)";
                    myCommand.Parameters.Clear();
                    myCommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);


                    try
                    {
                        myConnection.Open();
                        using (SqlDataReader dr = myCommand.ExecuteReader())
                        {
                            // Ordinals are taken once from the result schema before the loop. An
                            // empty result still carries the columns, so this works even with no
                            // rows.
                            int PrinterNameIndex = dr.GetOrdinal("PrinterName");
                            int PaperNameIndex = dr.GetOrdinal("PaperName");
                            while (dr.Read())
                            {
                                // A NULL printer or paper name leaves the matching DTO field at
                                // its default.
                                ChangePlaceNameDTO myDTO = new ChangePlaceNameDTO();
                                if (!dr.IsDBNull(PrinterNameIndex))
                                    myDTO.PrinterName = Convert.ToString(dr[PrinterNameIndex]);
                                if (!dr.IsDBNull(PaperNameIndex))
                                    myDTO.PaperName = Convert.ToString(dr[PaperNameIndex]);
                                _returnBindingList.Add(myDTO);
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            return _returnBindingList;
        }
        /// <summary>
        /// Moves an invoice to another location and desk, then prints one change slip for each
        /// distinct kitchen printer of its products. Returns an empty string on success or the
        /// database error message. No slips print when the update fails.
        /// </summary>
        public string ChangeLocationOfSpeedInvoice(int SpeedInvoiceId, int LocationId, int DeskNumber)
        {
            string MSg = "";
            RestInvoiceLocationDA locationDA = new RestInvoiceLocationDA();

            // The invoice is loaded before the update so that the old location name and desk
            // number are still available for the slip.
            SpeedInvoiceDATA mySpeedInvoice = GetById(SpeedInvoiceId);
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = " Update SpeedInvoice " +
                " set LocationId=@LocationId,DeskNumber=@DeskNumber " +
                "  where SpeedInvoiceId=@SpeedInvoiceId ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@LocationId", LocationId);
            m_sqlcommand.Parameters.AddWithValue("@DeskNumber", DeskNumber);
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            try
            {
                m_sqlconn.Open();
                m_sqlcommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MSg = ex.Message;
            }
            finally
            {
                m_sqlconn.Close();
            }
            // Slips print only when the update succeeded, the invoice loaded, and it already had a
            // location. The new location is looked up once and used for all printers.
            if(MSg=="")
            if (mySpeedInvoice != null)
            {
                IList<ChangePlaceNameDTO> Prints = FindChangePlaceNameDTO(SpeedInvoiceId);
                WebService1.DATA.RestInvoiceLocationDATA NewLocation = locationDA.GetById(LocationId);
                for (int i = 0; i < Prints.Count; i++)
                {
                    if (mySpeedInvoice.TheLocation != null)
                    {
                        string OldLocationName = mySpeedInvoice.TheLocation.LocationName;
                        // The stored decimal desk is truncated to an int for the slip, e.g. 12.0
                        // gives 12 and 12.7 also gives 12.
                        int OldDeskNumber = (int)mySpeedInvoice.DeskNumber;
                        // Printing happens after the update is already stored, so a print failure
                        // cannot undo the move. Any exception it throws reaches the caller instead
                        // of becoming the returned message.
                        this.SetPrint_ChangeLocationDesk(Prints[i].PrinterName, Prints[i].PaperName, OldLocationName, OldDeskNumber, NewLocation.LocationName, DeskNumber);
                    }
                }
            }

            return MSg;
        }

        /// <summary>
        /// Prints one location-change slip through a Crystal report on the named printer and paper.
        /// Side margins come from setup values, and the old and new place and desk are passed as
        /// report parameters.
        /// </summary>
        private void SetPrint_ChangeLocationDesk(string _PrinterNameKey, string _PaperSizeKey, string _OldPlaceName, int _OldDeskNumber, string _NewPlaceName, int _NewDeskNumber)
        {
            MyPcDefaultDA pcDA = new MyPcDefaultDA();
            SetupNetDA SetupDA = new SetupNetDA();

            WebService1.Report.ChangeLocationPaper_CrystalReport rpt = new WebService1.Report.ChangeLocationPaper_CrystalReport();
            System.Drawing.Printing.PrinterSettings MyPrinters = new System.Drawing.Printing.PrinterSettings();
            System.Drawing.Printing.PrintDocument MyPrint = new System.Drawing.Printing.PrintDocument();
            string thePrinter = "";
            string ThePaperSize = "";
            thePrinter = _PrinterNameKey;
            ThePaperSize = _PaperSizeKey;
            // Read before the printer is chosen; the lowercased value keys the defaults saved
            // below. If the ServerName app setting is missing, the ToString call throws.
            string serverName = System.Configuration.ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
            // An empty printer name switches to the machine's default printer and its default
            // paper. Both are then saved for this server under the keys "1PrinterName" and
            // "1PaperName".
            if (thePrinter == "")
            {
                thePrinter = MyPrinters.DefaultPageSettings.PrinterSettings.PrinterName;
                pcDA.UpdateString(serverName, "1PrinterName", thePrinter);
                ThePaperSize = MyPrinters.DefaultPageSettings.PaperSize.PaperName;
                pcDA.UpdateString(serverName, "1PaperName", ThePaperSize);
            }

            // The same printer name goes to the PrintDocument, whose settings supply the paper
            // sizes matched below, and to the report that actually prints.
            MyPrint.PrinterSettings.PrinterName = thePrinter;
            rpt.PrintOptions.PrinterName = thePrinter;
            CrystalDecisions.Shared.PageMargins CrPageMar;
            CrPageMar = new CrystalDecisions.Shared.PageMargins();
            int theRightMarg = SetupDA.GetIdByName(1, "SpeedInvoiceRightFori");
            int theLeftMarg = SetupDA.GetIdByName(1, "SpeedInvoiceLeftFori");

            CrPageMar.topMargin = 0;
            // Each side margin is its setup value times 55, e.g. a stored 4 gives 220. Top and
            // bottom margins are zero.
            CrPageMar.rightMargin = theRightMarg * 55;
            CrPageMar.leftMargin = theLeftMarg * 55;
            CrPageMar.bottomMargin = 0;

            rpt.PrintOptions.ApplyPageMargins(CrPageMar);

            // The loop stops at the first installed paper whose name equals ThePaperSize exactly,
            // using case-sensitive string comparison.
            for (int x = 0; x < MyPrint.PrinterSettings.PaperSizes.Count; x++)
            {
                int PaperSizeKind = 0;
                if (MyPrint.PrinterSettings.PaperSizes[x].PaperName == ThePaperSize)
                {
                    // The raw numeric kind, which custom sizes keep too, is cast to the Crystal
                    // PaperSize enum. If no installed size matches ThePaperSize by name, the report keeps
                    // its own paper size.
                    PaperSizeKind = MyPrint.PrinterSettings.PaperSizes[x].RawKind;
                    rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)PaperSizeKind;
                    break;
                }
            }

            rpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
            rpt.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            // These names must match the parameters defined in the report. The old desk arrives as
            // the truncated int from ChangeLocationOfSpeedInvoice.
            rpt.SetParameterValue("OldPlaceName", _OldPlaceName);
            rpt.SetParameterValue("OldDeskNumber", _OldDeskNumber);
            rpt.SetParameterValue("NewPlaceName", _NewPlaceName);
            rpt.SetParameterValue("NewDeskNumber", _NewDeskNumber);
            // Prints one uncollated copy with start and end page both 0, which Crystal treats as
            // printing all pages.
            rpt.PrintToPrinter(1, false, 0, 0);
            rpt.Close();
            rpt.Dispose();
            // Forces a collection and waits for finalizers, so objects the report left for
            // finalization are cleaned up before the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }


        /// <summary>
        /// Removes an invoice together with its items, adjustments and intermediary row, and writes
        /// an archive copy, all in one transaction on its own connection. Returns an empty string
        /// on success, or the error message after a rollback.
        /// </summary>
        public string Delete(int SpeedInvoice_Id)
        {
            string retMess = "";
            CommonDA myCommon = new CommonDA();
            SpeedInvoiceItemDA mySpeedInvoiceItemDA = new SpeedInvoiceItemDA();
            SpeedInvoiceAdjustmentDA mySpeedInvoiceAdjustmentDA = new SpeedInvoiceAdjustmentDA();
            SpeedInvoiceVasetehDA mySpeedInvoiceVasetehDA = new SpeedInvoiceVasetehDA();
            // The full invoice is loaded first, on the shared connection, because the archive copy
            // is built from it after the rows are gone.
            SpeedInvoiceDATA mySaveInvoiceDataFirst = GetById(SpeedInvoice_Id);
            SpeedInvoiceDeletedDA deletedDA = new SpeedInvoiceDeletedDA();
            using (SqlConnection myCon = new SqlConnection(_ConSTR))
            {
                using (SqlCommand myCom = new SqlCommand())
                {
                    myCom.Connection = myCon;
                    myCom.CommandType = CommandType.Text;
                    myCom.CommandText = "Delete From SpeedInvoice where SpeedInvoiceId=@SpeedInvoiceId";
                    myCom.Parameters.Clear();
                    myCom.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoice_Id);
                    try
                    {
                        myCon.Open();
                        using (SqlTransaction thetran = myCon.BeginTransaction())
                        {
                            myCom.Transaction = thetran;
                            try
                            {
                                // The header is deleted before its children inside the
                                // transaction. The child classes receive this command, and with it
                                // this transaction.
                                myCom.ExecuteNonQuery();
                                mySpeedInvoiceItemDA.Delete(SpeedInvoice_Id, myCom);
                                mySpeedInvoiceAdjustmentDA.Delete(SpeedInvoice_Id, myCom);
                                mySpeedInvoiceVasetehDA.Delete(SpeedInvoice_Id, myCom);

                                // The archive copy is built inside the transaction. A null from
                                // GetById makes this throw and rolls the delete back, so an
                                // invoice that cannot be fully loaded cannot be deleted; the error
                                // text is returned.
                                SpeedInvoiceDeletedDATA mySaveInvoiceData = Save_SpeedInvoiceDeleted_From_EditSpeedInvoice(mySaveInvoiceDataFirst);
                                deletedDA.Insert(mySaveInvoiceData, myCom);


                                thetran.Commit();
                            }
                            catch (Exception ex)
                            {
                                thetran.Rollback();
                                retMess = ex.Message;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached when opening the connection or starting the transaction fails,
                        // before anything has been changed.
                        retMess = ex.Message;
                    }
                }
            }
            return retMess;

        }

        /// <summary>
        /// Copies a loaded invoice into archive DATA objects: the header fields, every item, every
        /// adjustment, and the intermediary row when present. It also records when, and by whom,
        /// the invoice was deleted.
        /// </summary>
        private SpeedInvoiceDeletedDATA Save_SpeedInvoiceDeleted_From_EditSpeedInvoice(SpeedInvoiceDATA EditSpeedInvoice)
        {
            CommonDA myCommon = new CommonDA();
            SpeedInvoiceDeletedDATA mySaveInvoiceData = new SpeedInvoiceDeletedDATA();

            // InvoiceVasetehId, SumMaliat, SumAvarez and MyTimeStamp are among the header values
            // not carried into the archive object.
            mySaveInvoiceData.BankAccountIdForCart = EditSpeedInvoice.BankAccountIdForCart;
            mySaveInvoiceData.CustomerId = EditSpeedInvoice.CustomerId;
            mySaveInvoiceData.Description = EditSpeedInvoice.Description;
            mySaveInvoiceData.DeskNumber = EditSpeedInvoice.DeskNumber;
            mySaveInvoiceData.Fcart = EditSpeedInvoice.Fcart;
            mySaveInvoiceData.FewGuest = EditSpeedInvoice.FewGuest;
            mySaveInvoiceData.FNaghd = EditSpeedInvoice.FNaghd;
            mySaveInvoiceData.FNesieh = EditSpeedInvoice.FNesieh;
            mySaveInvoiceData.InvoiceType = EditSpeedInvoice.InvoiceType;
            mySaveInvoiceData.LocationId = EditSpeedInvoice.LocationId;
            mySaveInvoiceData.Outer_Order = EditSpeedInvoice.Outer_Order;
            mySaveInvoiceData.SaveFlag = EditSpeedInvoice.SaveFlag;
            mySaveInvoiceData.ShiftId = EditSpeedInvoice.ShiftId;
            mySaveInvoiceData.SpeedInvoiceId = EditSpeedInvoice.SpeedInvoiceId;
            mySaveInvoiceData.StartDate = EditSpeedInvoice.StartDate;
            mySaveInvoiceData.StartTime = EditSpeedInvoice.StartTime;
            mySaveInvoiceData.StatusId = EditSpeedInvoice.StatusId;
            mySaveInvoiceData.SubTotalPrice = EditSpeedInvoice.SubTotalPrice;
            mySaveInvoiceData.TheLocation = EditSpeedInvoice.TheLocation;
            mySaveInvoiceData.TotalCharge = EditSpeedInvoice.TotalCharge;
            mySaveInvoiceData.TotalDiscount = EditSpeedInvoice.TotalDiscount;
            mySaveInvoiceData.TotalPrice = EditSpeedInvoice.TotalPrice;
            mySaveInvoiceData.TotalProduct = EditSpeedInvoice.TotalProduct;
            mySaveInvoiceData.UserId = EditSpeedInvoice.UserId;
            // DeletedDate is the current moment passed through CommonDA's MiladiToShamsi and then
            // ShamsiToMiladi, so it holds whatever that round trip keeps. DeletedTime comes from
            // CurrentTimeLong.
            mySaveInvoiceData.DeletedDate = myCommon.ShamsiToMiladi(myCommon.MiladiToShamsi(DateTime.Now));
            mySaveInvoiceData.DeletedTime = myCommon.CurrentTimeLong();
            // DelByUser is set to the invoice's own UserId. Delete receives no separate user, so
            // the archive records the invoice's user as the one who deleted it.
            mySaveInvoiceData.DelByUser = EditSpeedInvoice.UserId;



            // Each item copies 19 of its values. Anything not listed, including the item's
            // SpeedInvoiceId, keeps the archive DTO's defaults.
            for (int i = 0; i < EditSpeedInvoice.theSpeedInvoiceItem.Count; i++)
            {
                SpeedInvoiceDeletedItemDATA myNewItem = new SpeedInvoiceDeletedItemDATA();
                myNewItem.AnbarId = EditSpeedInvoice.theSpeedInvoiceItem[i].AnbarId;
                myNewItem.AvePurchasePrice = EditSpeedInvoice.theSpeedInvoiceItem[i].AvePurchasePrice;
                myNewItem.BaseUOMId = EditSpeedInvoice.theSpeedInvoiceItem[i].BaseUOMId;
                myNewItem.Description = EditSpeedInvoice.theSpeedInvoiceItem[i].Description;
                myNewItem.DiscountPercent = EditSpeedInvoice.theSpeedInvoiceItem[i].DiscountPercent;
                myNewItem.DiscountValue = EditSpeedInvoice.theSpeedInvoiceItem[i].DiscountValue;
                myNewItem.EndTime = EditSpeedInvoice.theSpeedInvoiceItem[i].EndTime;
                myNewItem.Few = EditSpeedInvoice.theSpeedInvoiceItem[i].Few;
                myNewItem.FewInUOM = EditSpeedInvoice.theSpeedInvoiceItem[i].FewInUOM;
                myNewItem.FirstTime = EditSpeedInvoice.theSpeedInvoiceItem[i].FirstTime;
                myNewItem.IsSaleWithDiscount = EditSpeedInvoice.theSpeedInvoiceItem[i].IsSaleWithDiscount;
                myNewItem.Price = EditSpeedInvoice.theSpeedInvoiceItem[i].Price;
                myNewItem.ProductCode = EditSpeedInvoice.theSpeedInvoiceItem[i].ProductCode;
                myNewItem.ProductId = EditSpeedInvoice.theSpeedInvoiceItem[i].ProductId;
                myNewItem.PurchasePrice = EditSpeedInvoice.theSpeedInvoiceItem[i].PurchasePrice;
                myNewItem.SubTotalPrice = EditSpeedInvoice.theSpeedInvoiceItem[i].SubTotalPrice;
                myNewItem.TheProduct = EditSpeedInvoice.theSpeedInvoiceItem[i].TheProduct;
                myNewItem.TotalPrice = EditSpeedInvoice.theSpeedInvoiceItem[i].TotalPrice;
                myNewItem.UOMId = EditSpeedInvoice.theSpeedInvoiceItem[i].UOMId;
                mySaveInvoiceData.theSpeedInvoiceItem.Add(myNewItem);
            }

            // Each adjustment copies five values. As with items, its SpeedInvoiceId is not copied,
            // so only the archive header carries the invoice id.
            for (int i = 0; i < EditSpeedInvoice.TheSpeedInvoiceAdjustment.Count; i++)
            {
                SpeedInvoiceDeletedAdjustmentDATA myNewAdjust = new SpeedInvoiceDeletedAdjustmentDATA();
                myNewAdjust.AdjustmentId = EditSpeedInvoice.TheSpeedInvoiceAdjustment[i].AdjustmentId;
                myNewAdjust.Amount = EditSpeedInvoice.TheSpeedInvoiceAdjustment[i].Amount;
                myNewAdjust.BaseValue = EditSpeedInvoice.TheSpeedInvoiceAdjustment[i].BaseValue;
                myNewAdjust.CommentLine = EditSpeedInvoice.TheSpeedInvoiceAdjustment[i].CommentLine;
                myNewAdjust.Ispercent = EditSpeedInvoice.TheSpeedInvoiceAdjustment[i].Ispercent;
                mySaveInvoiceData.TheSpeedInvoiceAdjustment.Add(myNewAdjust);
            }

            // A loaded intermediary row carries the invoice's id, so an id above 0 marks one as
            // present; otherwise the archive gets no intermediary. The property is read directly,
            // so it must be non-null even when GetById found no intermediary row.
            if (EditSpeedInvoice.TheSpeedInvoiceVaseteh.SpeedInvoiceId > 0)
            {
                SpeedInvoiceDeletedVasetehDATA myNewVasateh = new SpeedInvoiceDeletedVasetehDATA();
                myNewVasateh.Darsad_Porsant = EditSpeedInvoice.TheSpeedInvoiceVaseteh.Darsad_Porsant;
                myNewVasateh.Price = EditSpeedInvoice.TheSpeedInvoiceVaseteh.Price;
                myNewVasateh.Value_Porsant = EditSpeedInvoice.TheSpeedInvoiceVaseteh.Value_Porsant;
                myNewVasateh.VasetehId = EditSpeedInvoice.TheSpeedInvoiceVaseteh.VasetehId;
                mySaveInvoiceData.TheSpeedInvoiceVaseteh = myNewVasateh;
            }


            return mySaveInvoiceData;

        }


        #endregion
        #region FiledsArea
    
        public static IList<int> MyInvoiceIdInAdjustment = new List<int>();
        public static IList<int> MyInvoiceIdInVaseteh = new List<int>();
        #endregion
    }
}
