/*
 * Gathers helpers for the WAR component: finding the install directory in the registry and
 * building the encrypted configuration path from it, creating files, reading script files in the
 * encoding their byte-order mark shows, running PowerShell script text, and cutting a description
 * block out of a script's text. Errors in the registry, file and description helpers are caught,
 * written to the Windows event log under WARSOURCE with event id UIFERRORID, and turned into empty
 * or false results, so callers get no exceptions from them. ReadPowerShellScript relies on
 * GetEncoding, and CONFIGFILEPath relies on Get_LTA_SMF_Path. RunScript reports failure inside its
 * returned string instead of throwing.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using System.Text;
using System.Management.Automation.Host;
using System.IO;
using System.Security.Cryptography;

namespace JALTETRA.WAR.Helper
{
    public class PELNETOHelper
    {
       
        #region MEMBERS

        /// <summary>
        /// If the registry lookup fails the base path is empty, so this yields the relative path
        /// "config\WAR.cfg" ("config/WAR.cfg" off Windows).
        /// </summary>
        public string CONFIGFILEPath
        {
            get
            {
                // The install path is joined to "config" with no separator, so it must end in one:
                // "C:\App\" gives "C:\App\config" and then "C:\App\config\WAR.cfg", while "C:\App"
                // would give "C:\Appconfig".
                String strProgramBasePath = Get_LTA_SMF_Path() + "config"; // LTA configuration directory
                return Path.Combine(strProgramBasePath, PELNETOHelper.ENCRYPTEDCONFIGFILENAME);
            }
        }

        #endregion MEMBERS

        #region Constants

        public const string CONFIGFILENAME = "WAR.xml";
        public const string CONFIGSTATUSFILENAME = "WARStatus.xml";
        public const string FILEPATHS = "FilePaths.xml";
        public const string APPLYFILE = "Apply.cfg";
        /// <summary>
        /// Markers that bound a script's description block; GetScriptDetails returns only the text
        /// between them.
        /// </summary>
        public const string ABOUTSTARTTAG = @".DESCRIPTION_START";
        public const string ABOUTENDTAG = ".DESCRIPTION_END";
        /// <summary>
        /// Event id and event source used by every error entry this class writes to the event log.
        /// </summary>
        public const int UIFERRORID = 5005;
        public const string WARSOURCE = "LT WAR";
        public const string PARAMETERSTARTTAG = @".PARAMETERS_START";
        public const string PARAMETERENDTAG = ".PARAMETERS_END";
        public const string ENCRYPTGUID = "BBC66253-ED42-4934-8C7D-1401C93F21C4";
        public const bool ISENCRYPTED = true;
        public const string ENCRYPTEDCONFIGFILENAME = "WAR.cfg";
        #endregion Constants

        #region LT AUDITOR PATH

        public string Get_LTA_SMF_Path()
        {
            RegistryKey regkey = default(RegistryKey);
            try
            {

                // OpenSubKey returns null when the key is absent and GetValue returns null when
                // the value is absent; either one makes the next call throw, so both cases reach
                // the catch and give an empty string.
                regkey = Registry.LocalMachine.OpenSubKey(@"Software\WelvaTec, Inc\LT Auditor+\NT\9.00.000");
                return regkey.GetValue("InstallPath").ToString();
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(WARSOURCE, "Error Occured in method PELNETOHelper::Get_LTA_SMF_Path(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, UIFERRORID);
                return string.Empty;
            }
            finally
            {
                // Runs on success and failure alike; the key is still null when opening failed, so
                // it is closed only if it was opened.
                if (regkey != null)
                {
                    regkey.Close();
                }
                regkey = null;
            }
        }
        #endregion LT AUDITOR PATH

        #region FILE OPERATIONS
        public bool CreateFile(string pstrFileName)
        {
            try
            {
                // File.Create makes the file or cuts an existing one to zero length; the stream is
                // closed at once so the file is not left open.
                FileStream fs = File.Create(pstrFileName);
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(WARSOURCE, "Error Occured in method PELNETOHelper::CreateFile(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, UIFERRORID);
                return false;
            }
        }

        public string ReadPowerShellScript(string pstrFilePath, string pstrFilename)
        {
            try
            {
                string strFinalFileName = Path.Combine(pstrFilePath, pstrFilename);
                // The encoding comes from the file's first bytes, and the system default is used
                // when no mark matches.
                System.Text.Encoding enc = PELNETOHelper.GetEncoding(strFinalFileName);
                return System.IO.File.ReadAllText(strFinalFileName, enc);
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(WARSOURCE, "Error Occured in method PELNETOHelper::ReadPowerShellScript(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, UIFERRORID);
                // A failure returns an empty string, which is the same value an empty script file
                // gives.
                return "";
            }
        }
        #endregion FILE OPERATIONS

        #region CHARACTER ENCODING
        /// <summary>
        /// Reads up to the first four bytes and tests them against the byte-order marks in the
        /// order below; bytes past the end of a shorter file stay zero. A missing file throws here
        /// with no catch, so the caller handles it.
        /// </summary>
        public static System.Text.Encoding GetEncoding(string filename)
        {
            // Read the BOM
            byte[] bom = new byte[4];
            using (var file = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                file.Read(bom, 0, 4);
            }

            // Analyze the BOM
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return System.Text.Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return System.Text.Encoding.UTF8;
            // The little-endian UTF-32 mark (FF FE 00 00) is tested before UTF-16LE, which shares
            // its first two bytes.
            if (bom[0] == 0xff && bom[1] == 0xfe && bom[2] == 0 && bom[3] == 0) return System.Text.Encoding.UTF32; //UTF-32LE
            if (bom[0] == 0xff && bom[1] == 0xfe) return System.Text.Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return System.Text.Encoding.BigEndianUnicode; //UTF-16BE
            // The UTF-32 big-endian mark is 00 00 FE FF; the encoding is built with bigEndian and
            // byteOrderMark both true.
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return new System.Text.UTF32Encoding(true, true); //UTF-32BE
            // Encoding.Default is the ANSI code page on .NET Framework and UTF-8 on .NET Core.
            return System.Text.Encoding.Default;
        }
        #endregion FILE CHARACTER ENCODING

        #region POWER SHELL OPERATIONS
        /// <summary>
        /// Runs the script text in a new runspace and returns all its output as text. A failure
        /// comes back as a string that starts with "WARScriptFailed. Error : " instead of an
        /// exception.
        /// </summary>
        public string RunScript(string scriptText)
        {
            // create Powershell runspace
            StringBuilder stringBuilder = new StringBuilder();

            // create a pipeline and feed it the script text
            Collection<PSObject> outputCollection = null;
            Runspace ExectionRunspace = null;
            Pipeline scriptRunningPipeline = null;
            try
            {
                ExectionRunspace = System.Management.Automation.Runspaces.RunspaceFactory.CreateRunspace();
                ExectionRunspace.Open();
                scriptRunningPipeline = ExectionRunspace.CreatePipeline();
                scriptRunningPipeline.Commands.AddScript(scriptText);
                // Piping through Out-String turns the output objects into formatted text, so each
                // PSObject in the result holds a block of text and not a raw object.
                scriptRunningPipeline.Commands.Add("Out-String");
                // Invoke throws when the script hits a terminating error, which sends control to
                // the catch; non-terminating errors go to the pipeline's error stream and do not
                // stop it.
                outputCollection = scriptRunningPipeline.Invoke();
                // The output collection is complete once Invoke returns, so the runspace can be
                // closed before the collection is read.
                ExectionRunspace.Close();
                System.GC.Collect();
                foreach (PSObject outputItem in outputCollection)
                {
                    // Append each object to the string stream
                    stringBuilder.AppendLine(outputItem.ToString());
                }

                return stringBuilder.ToString();
            }
            catch (Exception ex)
            {
                string strDevelopError = "";
                // If the runspace could not be created or opened there is no pipeline and no
                // error record to add.
                if (scriptRunningPipeline != null && scriptRunningPipeline.Error.Count > 0)
                {
                    // The reader holds each error record wrapped in a PSObject.
                    System.Collections.ObjectModel.Collection<object> objErrorCollection = scriptRunningPipeline.Error.ReadToEnd();
                    if (objErrorCollection != null)
                    {
                        foreach (PSObject erItem in objErrorCollection)
                        {
                            // The exception message of each error record is appended with no
                            // separator between messages.
                            strDevelopError = strDevelopError + ((ErrorRecord)erItem.BaseObject).Exception.Message;
                        }
                    }
                }
                // The result holds both the thrown exception's message and any messages taken from
                // the error stream.
                return "WARScriptFailed. Error : " + ex.Message + " Internal error :" + strDevelopError;
            }
            finally
            {
                stringBuilder = null;
                outputCollection = null;
                // Runs on every path; before the runspace exists there is nothing to dispose.
                if (ExectionRunspace != null)
                {
                    // Disposing also releases a runspace that was left open when Invoke threw,
                    // because Close is skipped on that path.
                    ExectionRunspace.Dispose();
                }
            }
        }
        #endregion POWER SHELL OPERATIONS


        // Script details from .ps1 file
        public string GetScriptDetails(string pstrFileDetails)
        {
            string stringDetails = "";
            int numStart = 0;
            int numEnd = 0;
            try
            {
                // Returns the text between the start and end markers: for
                // "x.DESCRIPTION_STARTabc.DESCRIPTION_END" the start index is 1 + 18 = 19 and the
                // end index is 22, which gives "abc".
                if (pstrFileDetails.Contains(ABOUTSTARTTAG))
                {
                    numStart = pstrFileDetails.IndexOf(ABOUTSTARTTAG) + ABOUTSTARTTAG.Length;
                    // With no end marker IndexOf gives -1, and an end marker placed before the
                    // start marker gives a negative length; in both cases Substring throws, the
                    // error is logged, and the empty starting value is returned. Null input fails
                    // at Contains in the same way.
                    numEnd = pstrFileDetails.IndexOf(ABOUTENDTAG);
                    stringDetails = pstrFileDetails.Substring(numStart, numEnd - numStart);
                }
                else
                {
                    // Text with no start marker gets this fixed placeholder and not an empty
                    // string.
                    stringDetails = "No Details available";

                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(WARSOURCE, "Error Occured in method PELNETOHelper::GetScriptDetails(). Error :  " + ex.Message, System.Diagnostics.EventLogEntryType.Error, UIFERRORID);
            }
            return stringDetails;
        }
    }
}
