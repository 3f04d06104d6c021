/*
 * Loads PowerShell script entries through the data layer, lists them in a view and shows the name
 * and description of the one chosen by name. Script text is read from disk with an encoding picked
 * from the file's first bytes, falling back to the system default. GetPowerShellFiles replaces the
 * held list, and LoadPSCView must run after it for the view to show the new entries.
 * CompareFileByDate orders FileInfo items by creation time, oldest first. Failures are logged to
 * the event log, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Model;
using System.IO;

namespace JALTETRA.WAR.Controller
{
    public class PELNETOPowerShellScriptController
    {
        private IPowerShellScriptsView _IPSCview;
        /// <summary>
        /// Held script list. GetPowerShellFiles replaces it, and the list is kept as it was when
        /// that read fails.
        /// </summary>
        private IList _PowerShellScripts;
        private TELLENORPowerShellScript _selectedPowerShellScript;

         public PELNETOPowerShellScriptController(IPowerShellScriptsView pIPSCview,IList pPowerShellScripts)
        {
            _IPSCview = pIPSCview;
            _PowerShellScripts = pPowerShellScripts;
            pIPSCview.SetController(this);
        }

        /// <summary>
        /// Returns a read-only wrapper over the held list: callers cannot add or remove items, but
        /// they see later changes to the list.
        /// </summary>
        public IList PowerShellScripts
        {
            get { return ArrayList.ReadOnly(_PowerShellScripts); }
        }

         /// <summary>
         /// Clears the view's list and adds each held script in list order.
         /// </summary>
         public void LoadPSCView() 
         {
              try
              {
                   _IPSCview.ClearPSCList();
                   foreach (TELLENORPowerShellScript psc in _PowerShellScripts)
                   {
                       _IPSCview.AddPowerShellScriptToList(psc);
                   }
              }
              catch (Exception ex)
              {
                  JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOPowerShellScriptController::LoadPSCView(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
              }
         }
         /// <summary>
         /// Replaces the held list with the entries the data layer finds under the path. The view
         /// is not refreshed here.
         /// </summary>
         public void GetPowerShellFiles(string pstrPath)
         {              
              try
              {
                  DAL.PELNETOPowerShellScriptData objdata = new DAL.PELNETOPowerShellScriptData();
                  _PowerShellScripts = objdata.GetPowerShellFiles(pstrPath);
              }
              catch (Exception ex)
              {
                  JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOPowerShellScriptController::GetPowerShellFiles(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
              }
         }

        /// <summary>
        /// Returns the file's text, or an empty string when the file cannot be read, so a failed
        /// read looks the same as an empty file.
        /// </summary>
        public string ReadPowerShellScript(string pstrFilePath, string pstrFilename)
         {
             try
             {
                 // The folder and the file name are joined with the platform's separator.
                 string FilePath = System.IO.Path.Combine(pstrFilePath, pstrFilename);
                 // GetEncoding opens the file separately to look at its first bytes before the
                 // full read.
                 System.Text.Encoding enc = GetEncoding(FilePath);
                 return System.IO.File.ReadAllText(FilePath, enc);
             }
             catch (Exception ex)
             {
                 JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOPowerShellScriptController::ReadPowerShellScript(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
                 return "";
             }
         }
        /// <summary>
        /// Picks an encoding from the byte order mark at the start of the file, testing the marks
        /// in a fixed order. A file with no known mark, or one that cannot be opened, gets the
        /// system default encoding.
        /// </summary>
        public static System.Text.Encoding GetEncoding(string filename)
        {
            try
            {
                byte[] bom = new byte[4];

                using (System.IO.FileStream file = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // Reads at most four bytes, and any byte not filled stays zero.
                    file.Read(bom, 0, 4);
                }

                // Analyze the BOM
                if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76)
                {
                    return System.Text.Encoding.UTF7;
                }
                if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf)
                {
                    return System.Text.Encoding.UTF8;
                }
                // UTF-32LE also starts with FF FE, so its four-byte mark is tested first.
                if (bom[0] == 0xff && bom[1] == 0xfe && bom[2] == 0 && bom[3] == 0)
                {
                    return System.Text.Encoding.UTF32; //UTF-32LE
                }
                if (bom[0] == 0xff && bom[1] == 0xfe)
                {
                    return System.Text.Encoding.Unicode; //UTF-16LE
                }
                if (bom[0] == 0xfe && bom[1] == 0xff)
                {
                    return System.Text.Encoding.BigEndianUnicode; //UTF-16BE
                }
                if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff)
                {
                    return new System.Text.UTF32Encoding(true, true); //UTF-32BE
                }
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOPowerShellScriptController::GetEncoding(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
            return System.Text.Encoding.Default;
            
        }


        /// <summary>
        /// Clears the detail pane, then shows the script's name, a blank line and its description.
        /// </summary>
        private void updateViewDetailValues(TELLENORPowerShellScript psc)
        {
            try
            {
                _IPSCview.ClearPSCDetails();
                _IPSCview.SelectedPwrshellscriptAbout = psc.PSCName + System.Environment.NewLine + System.Environment.NewLine + psc.PSCAbout;
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOPowerShellScriptController::updateViewDetailValues(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }


        /// <summary>
        /// Selects the first script whose name equals the given one exactly, case included, and
        /// shows its details. With no match, the pane stays as it was.
        /// </summary>
        public void ItemActivated(string pstrFileName)
        {
            try
            {
                foreach (TELLENORPowerShellScript psc in _PowerShellScripts)
                {
                    if (psc.PSCName.Equals(pstrFileName))
                    {
                        _selectedPowerShellScript = psc;
                        updateViewDetailValues(psc);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOPowerShellScriptController::ItemActivated(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
        }

    }
    /// <summary>
    /// Contract for the script list form: filling the list, setting the detail text and reading the
    /// selection.
    /// </summary>
    public interface IPowerShellScriptsView
    {
        void SetController(PELNETOPowerShellScriptController PSCcontroller);
        void ClearPSCList();
        void AddPowerShellScriptToList(TELLENORPowerShellScript PSC);
        ArrayList GetSelectedPowerShellScripts();
        void ClearPSCDetails();
        string SelectedPwrshellscriptAbout { get; set; }
       
    }

    /// <summary>
    /// Orders FileInfo items by creation time, oldest first, for sorting through the non-generic
    /// IComparer.
    /// </summary>
    public class CompareFileByDate : IComparer
    {

        int IComparer.Compare(Object a, Object b)
        {
            // Fallback values used when either item is not a FileInfo. The cast failure is logged
            // and these two values are compared instead.
            DateTime acompdate = DateTime.Now;
            DateTime bcompdate = DateTime.Now;
            try
            {
                FileInfo afile = (FileInfo)a;
                FileInfo bfile = (FileInfo)b;
                acompdate = afile.CreationTime;
                bcompdate = bfile.CreationTime;
            }
            catch (Exception ex)
            {
                JALTETRA.WAR.Helper.PELNETOEventLogStatusWriter.WriteEntry(PELNETOHelper.WARSOURCE, "Error Occured in method PELNETOPowerShellScriptController::Compare(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, PELNETOHelper.UIFERRORID); 
            }
            return DateTime.Compare(acompdate, bcompdate);
        }

    }


    
}
