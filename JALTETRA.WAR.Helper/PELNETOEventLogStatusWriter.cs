using System.Diagnostics;

namespace JALTETRA.WAR.Helper
{
  public class PELNETOEventLogStatusWriter
  {
      #region  Methods to wrtie in the event log
      /// <summary>
      /// Event log failures, such as an unregistered source or missing rights, are swallowed.
      /// </summary>
      public static void WriteEntry(string strSource, string strMessage, EventLogEntryType lEntryType, int EventId)
      {
          try
          {
              //Log the error inthe windows event log
              EventLog.WriteEntry(strSource, strMessage, lEntryType, EventId);
          }
          catch 
          {
              //Ignore, since we are anyway logging into ZENRENO.LOG file.
          }
      }
      #endregion Methods to wrtie in the event log
  }
}
