/*
 * Builds the list of PowerShell scripts available in a folder. GetPowerShellFiles lists the .ps1
 * files oldest first and decrypts each with the class key. For each readable file it calls
 * GetScriptAbout for a description and GetParameters for a parameter list parsed from a tagged,
 * comma- and pipe-delimited section of the decrypted text, then wraps the results in one script
 * object. Failures go to the event log instead of being thrown: an unreadable file is left out, a
 * malformed parameter section gives an empty or partial parameter list, and an unreadable folder
 * gives an empty result.
 */
#region namespaces
using System;
using System.Collections;
using JALTETRA.WAR.Helper;
using System.Collections.Generic;
using JALTETRA.WAR.Model;
using JALTETRA.WAR.Enumerations;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
#endregion

namespace JALTETRA.WAR.DAL
{
    public class PELNETOPowerShellScriptData
    {
        /// <summary>
        /// Parsed into a Guid for each DecryptPSFile call; if parsing failed, each file would be
        /// logged and skipped, leaving the list empty.
        /// </summary>
        private const string CipherKey = "00000000-0000-0000-0000-000000000000";

        #region methods
        /// <summary>
        /// To get the list of available powershell scripts.
        /// </summary>
        /// <param name="pstrPath"></param>
        /// <returns></returns>
        public ArrayList GetPowerShellFiles(string pstrPath)
        {

            // Returns one script object per readable .ps1 file in pstrPath, oldest creation time
            // first. The result is not null: it is an empty list when the folder is missing or
            // nothing in it can be read.
            ArrayList dolPSScripts = new ArrayList();
            // Replaced by the new list that GetParameters builds on each call, so no two scripts
            // share a parameter list.
            ArrayList dolparams = new ArrayList();
            TELLENORPowerShellScript doPSScript = null;
            string pstrFileDetails = "";
            string pstrAbout = "";
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(pstrPath);
                // A missing or inaccessible folder makes GetFiles throw; the outer catch logs it
                // and the empty list is returned.
                FileInfo[] fileInfo = dirInfo.GetFiles("*.ps1");

                // CompareFileByDate orders by CreationTime ascending, so the oldest script comes
                // first. Array.Sort is not stable, so files created at the same instant have no
                // fixed order between them.
                Array.Sort(fileInfo, new CompareFileByDate());

                int count = 0;

                foreach (FileInfo fInfo in fileInfo)
                {
                    // In GetFiles, a pattern with a three-character extension such as *.ps1 can
                    // also match longer extensions such as .ps1xml. This exact, case-insensitive
                    // test keeps only .ps1 files.
                    if (string.Equals(fInfo.Extension, ".ps1", StringComparison.OrdinalIgnoreCase))
                    {
                        // A file that cannot be read or decrypted is logged and skipped; the
                        // other scripts are still listed.
                        try
                        {
                            // The decrypted script text is the single input that GetScriptAbout
                            // and GetParameters both parse.
                            pstrFileDetails = PELNETOTripleDESProvider.DecryptPSFile(fInfo.FullName, Guid.Parse(CipherKey));
                            pstrAbout = GetScriptAbout(pstrFileDetails);
                            dolparams = GetParameters(pstrFileDetails);
                            // The display name drops the extension: Backup.ps1 becomes "Backup "
                            // and then "Backup" after Trim. The fourth argument is the slot that
                            // the schedules reader fills from LastExecutionStatus; a script read
                            // straight from disk gets an empty string there.
                            doPSScript = new TELLENORPowerShellScript(fInfo.Name.Replace(".ps1", " ").Trim(),
                                                    pstrFileDetails,
                                                    pstrAbout.Trim(),
                                                    "",dolparams);
                            dolPSScripts.Add(doPSScript);

                            count++;
                            pstrFileDetails = "";
                        }
                        catch (Exception ex)
                        {
                            PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME, "Error Occured in method PELNETOPowerShellScriptData::GetPowerShellFiles(). File : " + fInfo.Name + " Error :  " + ex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Folder errors arise before the loop starts, so this path returns the empty list.
                PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME, "Error Occured in method PELNETOPowerShellScriptData::GetPowerShellFiles(). Error :  " + ex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
            }

            return dolPSScripts;
        }
        /// <summary>
        /// To get the PowerShell scirpt.
        /// </summary>
        /// <param name="pstrFilename"></param>
        /// <returns></returns>
        private string ReadPowerShellScript(string pstrFilename)
        {
            try
            {
                System.Text.Encoding enc = GetEncoding(pstrFilename);
                return System.IO.File.ReadAllText(pstrFilename, enc);
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME, "Error Occured in method PELNETOPowerShellScriptData::ReadPowerShellScript(). Error :  " + ex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
                return "";
            }
        }
        /// <summary>
        /// To get the script data encoding
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private static System.Text.Encoding GetEncoding(string filename)
        {
            // Read the BOM
            byte[] bom = new byte[4];
            using (FileStream file = new FileStream(filename, FileMode.Open))
                file.Read(bom, 0, 4);

            // Analyze the BOM
            if (bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76) return Encoding.UTF7;
            if (bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf) return Encoding.UTF8;
            if (bom[0] == 0xff && bom[1] == 0xfe) return Encoding.Unicode; //UTF-16LE
            if (bom[0] == 0xfe && bom[1] == 0xff) return Encoding.BigEndianUnicode; //UTF-16BE
            if (bom[0] == 0 && bom[1] == 0 && bom[2] == 0xfe && bom[3] == 0xff) return Encoding.UTF32;
            return Encoding.Default;
        }

        /// <summary>
        /// To get the about information in the powershell.
        /// </summary>
        /// <param name="pstrFileDetails"></param>
        /// <returns></returns>
        private string GetScriptAbout(string pstrFileDetails)
        {
            // Creates a new helper for each call and returns whatever GetScriptDetails extracts
            // from the decrypted text; the schedule and status readers call the same method on
            // stored script bodies.
            PELNETOHelper dohelp = new PELNETOHelper();
            return dohelp.GetScriptDetails(pstrFileDetails);
        }
        /// <summary>
        /// To get the parameters
        /// </summary>
        /// <param name="pstrFileDetails"></param>
        /// <returns></returns>
        private ArrayList GetParameters(string pstrFileDetails)
        {
            // Parses the text between the parameter start and end tags as comma-separated entries
            // of pipe-separated fields: type, key, value, display text and description. For
            // example, T|Server|$srv|Server name|Target host, where T is the text of one of the
            // PARAM_ constants, gives key "Server", value "srv", display "Server name" and
            // description "Target host". Neither separator can appear inside a field.
            ArrayList doParams = new ArrayList();
            string[] pstrparams = null;
            string[] pstrParam = null;
            string pstrParameterSection = "";
            int intStartIndex = 0;
            int intEndIndex = 0;
            TELLENORParameter doParam = null;
            BLEnumPSDataType enumDataType = BLEnumPSDataType.String;
            try
            {
                if (pstrFileDetails.Contains(PELNETOHelper.PARAMETERSTARTTAG))
                {
                    // The start index moves past the start tag so the tag itself is excluded. If
                    // the end tag is absent, IndexOf gives -1, the Substring length is negative,
                    // and the catch below returns an empty list; the same happens when the first
                    // end tag comes before the start tag.
                    intStartIndex = pstrFileDetails.IndexOf(PELNETOHelper.PARAMETERSTARTTAG) + PELNETOHelper.PARAMETERSTARTTAG.Length;
                    intEndIndex = pstrFileDetails.IndexOf(PELNETOHelper.PARAMETERENDTAG);
                    pstrParameterSection = pstrFileDetails.Substring(intStartIndex, intEndIndex - intStartIndex);
                    pstrparams = pstrParameterSection.Split(',');
                    foreach (string pstrval in pstrparams)
                    {
                        // Split returns at least one element, so reading pstrParam[0] cannot go
                        // out of range, even for the empty entry left by a trailing comma.
                        pstrParam = pstrval.Split('|');
                        #region Switch
                        // The trimmed type tag is compared case-sensitively with the configured
                        // constants.
                        switch (pstrParam[0].Trim())
                        {
                            case BLCConfigurationConstants.PARAM_BOOL:
                                enumDataType = BLEnumPSDataType.Boolean;
                                break;
                            case BLCConfigurationConstants.PARAM_STRING:
                                enumDataType = BLEnumPSDataType.String;
                                break;
                            case BLCConfigurationConstants.PARAM_ARRAY:
                                enumDataType = BLEnumPSDataType.Array;
                                break;
                            case BLCConfigurationConstants.PARAM_BYTE:
                                enumDataType = BLEnumPSDataType.Byte;
                                break;
                            case BLCConfigurationConstants.PARAM_CHAR:
                                enumDataType = BLEnumPSDataType.Char;
                                break;
                            case BLCConfigurationConstants.PARAM_DATETIME:
                                enumDataType = BLEnumPSDataType.DateTime;
                                break;
                            case BLCConfigurationConstants.PARAM_DECIMAL:
                                enumDataType = BLEnumPSDataType.Decimal;
                                break;
                            case BLCConfigurationConstants.PARAM_DOUBLE:
                                enumDataType = BLEnumPSDataType.Double;
                                break;
                            case BLCConfigurationConstants.PARAM_HASHTABLE:
                                enumDataType = BLEnumPSDataType.HashTable;
                                break;
                            case BLCConfigurationConstants.PARAM_INT:
                                enumDataType = BLEnumPSDataType.Int;
                                break;
                            case BLCConfigurationConstants.PARAM_LONG:
                                enumDataType = BLEnumPSDataType.Long;
                                break;
                            case BLCConfigurationConstants.PARAM_SINGLE:
                                enumDataType = BLEnumPSDataType.Single;
                                break;
                            case BLCConfigurationConstants.PARAM_XML:
                                enumDataType = BLEnumPSDataType.XML;
                                break;
                            default:
                                // A type that matches no case is read as a string, not as the
                                // previous parameter's type.
                                enumDataType = BLEnumPSDataType.String;
                                break;
                        }
                        #endregion

                        // Entries with fewer than five fields are dropped without a log entry, and
                        // fields beyond the fifth are ignored. The leading $ is stripped from the
                        // value field, so $srv becomes srv.
                        if (pstrParam.Length > 4)
                        {
                            doParam = new TELLENORParameter(pstrParam[1].Trim(),
                                                        pstrParam[2].Trim().TrimStart('$'),
                                                        enumDataType,
                                                        pstrParam[3].Trim(),
                                                        pstrParam[4].Trim());
                            doParams.Add(doParam);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and the parameters collected so far are returned, so a
                // malformed section does not keep the script from being listed.
                PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME, "Error Occured in method PELNETOPowerShellScriptData::GetParameters(). Error :  " + ex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
            }
            return doParams;
        }
        #endregion

    }
}
