/*
 * Reads remote printer records from the RemotePrinter table. Unlike the other data classes, one
 * instance creates a single SqlCommand and SqlConnection in its constructor, and both methods
 * reuse them. Each method resets the command text and parameters, opens the connection, and closes
 * it in a finally block. Because the connection must be closed when a method starts, calls on one
 * instance have to run one at a time. GetAllRemotePrinter passes errors to the caller, while
 * GetRemotePrinterById returns null when reading fails.
 */
using System;
using System.Collections.Generic;
 using System.Data;
 using System.Data.SqlClient;
 using WebService1.DATA;
 using System.Configuration;
 
namespace WebService1.DA
{
  public class RemotePrinterDA
  {


      /// <summary>
      /// Shared by both methods; each call overwrites CommandText and clears Parameters before use,
      /// so nothing from the previous query survives.
      /// </summary>
      private SqlCommand m_sqlcommand;
      /// <summary>
      /// Opened at the start of each method and closed in its finally block; it stays closed
      /// between calls.
      /// </summary>
      private SqlConnection m_sqlconn;

      public RemotePrinterDA()
      {
          m_sqlcommand = new SqlCommand();
          m_sqlconn = new SqlConnection();
          m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
          m_sqlcommand.Connection = m_sqlconn;
          // The timeout is in seconds, so 1800 gives every query on this instance up to 30 minutes
          // before it is cancelled.
          m_sqlcommand.CommandTimeout = 1800;
      }

      public List<RemotePrinterDATA> GetAllRemotePrinter(string Criteria)
      {
          List<RemotePrinterDATA> Output = new List<RemotePrinterDATA>();
          m_sqlcommand.CommandType = CommandType.Text;
          // Criteria sits between FROM and ORDER BY, so it must be empty or a complete WHERE
          // clause; the rows are always sorted by RemotePrinterName.
          m_sqlcommand.CommandText = 
           " SELECT     TOP (100) PERCENT RemotePrinterId, RemotePrinterName " +
           " FROM    dbo.RemotePrinter " + Criteria +
           " ORDER BY RemotePrinterName";

          // This removes the @RemotePrinterId parameter left by an earlier GetRemotePrinterById
          // call on the same shared command.
          m_sqlcommand.Parameters.Clear();
          // The connection is opened outside the try blocks, so if opening fails there is nothing
          // to close and the exception reaches the caller directly.
          m_sqlconn.Open();
          SqlDataReader thereader;
          // If executing the query fails, the finally block below is never reached, so the
          // connection is closed here before the exception is rethrown.
          try { thereader = m_sqlcommand.ExecuteReader(); }
          catch { m_sqlconn.Close(); throw; }

          try
          {
              while(thereader.Read())
              {
                  RemotePrinterDATA temp = new RemotePrinterDATA();
                  // The ordinals are looked up on every row, but they are the same each time
                  // because the column set does not change.
                  int IRemotePrinterId = thereader.GetOrdinal("RemotePrinterId");
                  int IRemotePrinterName = thereader.GetOrdinal("RemotePrinterName");
                if (!thereader.IsDBNull(IRemotePrinterId)) temp.RemotePrinterId = Convert.ToInt32(thereader[IRemotePrinterId]);
                if (!thereader.IsDBNull(IRemotePrinterName)) temp.RemotePrinterName = thereader[IRemotePrinterName].ToString(); 

                      Output.Add(temp);
                 } 
             
                  // The reader is closed before the finally block closes the connection, on the
                  // normal path.
                  thereader.Close();
          }
          catch (Exception)
          {
              throw;
          }
          finally
          {
              // Runs on both success and failure, so the shared connection is closed before the
              // next call opens it again.
              m_sqlconn.Close();
          }
          return Output;

      }

      public RemotePrinterDATA GetRemotePrinterById(int RemotePrinterId)
      {
          RemotePrinterDATA Output = new RemotePrinterDATA();
          m_sqlcommand.CommandType = CommandType.Text;
          m_sqlcommand.CommandText = 
              " SELECT   RemotePrinterId,RemotePrinterName,PrinterName,PaperName,FewPrint "+
              " FROM    dbo.RemotePrinter  "+
              " Where RemotePrinterId=@RemotePrinterId ";

          m_sqlcommand.Parameters.Clear();
          // The id is passed as a parameter, and the Clear call before it ensures it is the only
          // parameter on the shared command.
          m_sqlcommand.Parameters.AddWithValue("@RemotePrinterId", RemotePrinterId);
          m_sqlconn.Open();
          SqlDataReader thereader;
          try { thereader = m_sqlcommand.ExecuteReader(); }
          catch { m_sqlconn.Close(); throw; }

          try
          {
              // The result of Read is ignored. When no row matches, the reader has no current row,
              // so the first IsDBNull call throws InvalidOperationException, and the catch block
              // turns that into a null return.
              thereader.Read();
              // GetOrdinal uses the result schema, so it succeeds even when no row was read.
              int IRemotePrinterId = thereader.GetOrdinal("RemotePrinterId");
              int IRemotePrinterName = thereader.GetOrdinal("RemotePrinterName");
              int IPrinterName = thereader.GetOrdinal("PrinterName");
              int IPaperName = thereader.GetOrdinal("PaperName");
              int IFewPrint = thereader.GetOrdinal("FewPrint");

              if (!thereader.IsDBNull(IRemotePrinterId)) Output.RemotePrinterId = Convert.ToInt32(thereader[IRemotePrinterId]);
              if (!thereader.IsDBNull(IRemotePrinterName)) Output.RemotePrinterName = thereader[IRemotePrinterName].ToString(); 
              if (!thereader.IsDBNull(IPrinterName)) Output.PrinterName = thereader[IPrinterName].ToString();
              if (!thereader.IsDBNull(IPaperName)) Output.PaperName = thereader[IPaperName].ToString();
              // FewPrint is an integer; a NULL value leaves the default from RemotePrinterDATA.
              if (!thereader.IsDBNull(IFewPrint)) Output.FewPrint = Convert.ToInt32(thereader[IFewPrint]);
              thereader.Close();

          }
          catch (Exception)
          {
              thereader.Close();
              // Any failure after the query ran, including a missing id, makes the method return
              // null instead of throwing, so callers must check for null.
              Output = null;

          }
          finally
          {
              // Closes the shared connection whether the read succeeded or failed, leaving the
              // instance ready for the next call.
              m_sqlconn.Close();
          }
          return Output;

      }
    }


}
