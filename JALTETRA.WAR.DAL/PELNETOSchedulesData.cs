/*
 * Stores schedules in an encrypted configuration file: callers pass a path ending in .xml, and the
 * code works on the .cfg path made by replacing ".xml" with ".cfg". WritetoFile writes plain XML
 * to the .xml path, encrypts it into the .cfg and deletes the .xml. GetSchedulesData decrypts the
 * .cfg and rebuilds schedule, script and parameter objects. UpdateXMLFile decrypts, changes only
 * the run results of matching schedules, and encrypts back. The readers find script parts by first
 * or last child, so they depend on the element order WritetoFile emits.
 */
#region namespaces
using System;
using System.Collections;
using JALTETRA.WAR.Helper;
using JALTETRA.WAR.Model;
using System.Xml;
using System.Text;
using System.IO;
using JALTETRA.WAR.Enumerations;
using System.Diagnostics;
#endregion

namespace JALTETRA.WAR.DAL
{
    public class PELNETOSchedulesData
    {
        /// <summary>
        /// Parsed into a Guid at each encrypt and decrypt below, so files written by WritetoFile
        /// and UpdateXMLFile are decrypted with the same value by GetSchedulesData and
        /// UpdateXMLFile.
        /// </summary>
        private const string CipherKey = "00000000-0000-0000-0000-000000000000";

        #region methods
        /// <summary>
        /// To Get the schedule data from a file.
        /// </summary>
        /// <param name="pstrFilePath"></param>
        /// <returns></returns>
        public ArrayList GetSchedulesData(string pstrFilePath)
        {
            // Returns the schedules stored in the .cfg next to pstrFilePath, with three outcomes
            // callers must tell apart. A missing .cfg gives an empty list, a failed decryption or
            // element read gives null, and otherwise the populated list is returned.
            ArrayList dolSchedules = new ArrayList();
            ArrayList dolparams = new ArrayList();
            string pstrFileDetails = "";
            // Only the .cfg is checked, and every ".xml" in the path is replaced, so Schedules.xml
            // becomes Schedules.cfg.
            if (!File.Exists(pstrFilePath.Replace(".xml", ".cfg")))
                return dolSchedules;
            XmlDocument xmlDoc = new XmlDocument();

            try {

                try
                {
                    xmlDoc = PELNETOTripleDESProvider.DecryptFile(pstrFilePath.Replace(".xml", ".cfg"), Guid.Parse(CipherKey));
                }
                catch (Exception ex)
                {
                    PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME,"Error Occured in method PELNETOSchedulesData::PELNETOSchedulesData::GetSchedulesData(). Error :  " + ex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
                    return null;
                }
                XmlElement element = xmlDoc.DocumentElement;
                TELLENORSchedule doSchedule = null;
                XmlNodeList Schedulelist;
                // Starts at the root and follows NextSibling. The root normally has no element
                // siblings, so the loop runs once. A comment or processing instruction after the
                // root fails the cast below, which makes the method return null.
                while (element != null)
                {
                    // GetElementsByTagName searches all descendants, so schedule elements are
                    // found at any depth under the root, in document order.
                    Schedulelist = element.GetElementsByTagName(BLCConfigurationConstants.TAGSCHEDULENAME);
                    foreach (XmlNode node in Schedulelist)
                    {

                        doSchedule = new TELLENORSchedule();
                        // A missing or non-numeric ID throws, and then the whole read returns
                        // null, not only this schedule.
                        doSchedule.SchID = Convert.ToInt32(node[BLCConfigurationConstants.TAGSCHEDULEID].InnerText);
                        // A missing description element raises NullReferenceException, which this
                        // inner catch turns into an empty description instead of a failed read.
                        try
                        {
                            if (node[BLCConfigurationConstants.TAGDESCRIPTION].InnerText != null)
                                doSchedule.SchDesc = node[BLCConfigurationConstants.TAGDESCRIPTION].InnerText;
                        }
                        catch (Exception)
                        {
                            doSchedule.SchDesc = "";
                        }

                        // Enum.Parse matches case-sensitively against the enum names that
                        // WritetoFile writes with ToString(). An unknown name aborts the whole
                        // read with null.
                        doSchedule.Frequency = (BLEnumFrequency)Enum.Parse(typeof(BLEnumFrequency), node[BLCConfigurationConstants.TAGFREQUENCY].InnerText);
                        // Convert.ToDateTime uses the current culture, as does the
                        // DateTime.ToString() that WritetoFile writes with, so a file written
                        // under one culture may fail to parse under another.
                        doSchedule.Runtime = Convert.ToDateTime(node[BLCConfigurationConstants.TAGRUNTIME].InnerText);
                        doSchedule.RunDate = Convert.ToDateTime(node[BLCConfigurationConstants.TAGRUNDATE].InnerText);
                        doSchedule.DayOfWeek = (BLEnumDayofWeek)Enum.Parse(typeof(BLEnumDayofWeek), node[BLCConfigurationConstants.TAGDAYOFWEEK].InnerText);
                        doSchedule.NextExecutionDateTime = Convert.ToDateTime(node[BLCConfigurationConstants.TAGNEXTEXECUTIONDATETIME].InnerText);
                        doSchedule.LastExecutionDateTime = Convert.ToDateTime(node[BLCConfigurationConstants.TAGLASTEXECUTIONDATETIME].InnerText);
                        doSchedule.Status = (BLEnumStatus)Enum.Parse(typeof(BLEnumStatus), node[BLCConfigurationConstants.TAGSTATUS].InnerText);
                        doSchedule.OutputType = node[BLCConfigurationConstants.TAGOUTPUT][BLCConfigurationConstants.TAGOUTPUTTYPE].InnerText;
                        doSchedule.ServerIP = node[BLCConfigurationConstants.TAGOUTPUT][BLCConfigurationConstants.TAGIPADDRESS].InnerText;
                        doSchedule.ServerPort = node[BLCConfigurationConstants.TAGOUTPUT][BLCConfigurationConstants.TAGPORTNUMBER].InnerText;
                        // Each child of the scripts element is one script element as WritetoFile
                        // writes it. Its first child is an element named after the script that
                        // holds the script body; LastExecutionStatus follows, and the parameters
                        // element, when present, comes last.
                        foreach (XmlNode item in node[BLCConfigurationConstants.TAGPSCRIPTS].ChildNodes)
                        {

                            PELNETOHelper dohelp = new PELNETOHelper();
                            // The stored script body goes through the helper to produce the
                            // description passed as the third constructor argument.
                            pstrFileDetails = dohelp.GetScriptDetails(item.FirstChild.InnerText);
                            // Parameters are read only when the script element ends with the
                            // parameters element, which WritetoFile writes last and only for a
                            // non-null PSParameters.
                            if (item.LastChild.Name == BLCConfigurationConstants.TAGPSPARAMS)
                            {
                                dolparams = new ArrayList();
                                foreach (XmlNode key in item.LastChild.ChildNodes)
                                {
                                    TELLENORParameter param = null;
                                    // WritetoFile writes five children per parameter: type, key,
                                    // value, display and description. More than three children is
                                    // taken to mean display and description are present; otherwise
                                    // both default to empty strings.
                                    if (key.ChildNodes.Count > 3)
                                    {
                                        param = new TELLENORParameter(key[BLCConfigurationConstants.TAGPSPARAMKEY].InnerText,
                                                            key[BLCConfigurationConstants.TAGPSPARAMVALUE].InnerText,
                                                            (BLEnumPSDataType)Enum.Parse(typeof(BLEnumPSDataType), key[BLCConfigurationConstants.TAGPSPARAMDATATYPE].InnerText),
                                                            key[BLCConfigurationConstants.TAGPSPARAMKEYDISPLAY].InnerText == null ? "" : key[BLCConfigurationConstants.TAGPSPARAMKEYDISPLAY].InnerText,
                                                            key[BLCConfigurationConstants.TAGPSPARAMKEYDESCRIPTION].InnerText == null ? "" : key[BLCConfigurationConstants.TAGPSPARAMKEYDESCRIPTION].InnerText);
                                    }
                                    else
                                    {
                                        param = new TELLENORParameter(key[BLCConfigurationConstants.TAGPSPARAMKEY].InnerText,
                                                        key[BLCConfigurationConstants.TAGPSPARAMVALUE].InnerText, (BLEnumPSDataType)Enum.Parse(typeof(BLEnumPSDataType), key[BLCConfigurationConstants.TAGPSPARAMDATATYPE].InnerText), "", "");
                                    }
                                    dolparams.Add(param);
                                }
                            }
                            // The script name is its first child's element name. The status comes
                            // from the LastExecutionStatus child, and if that child is absent the
                            // read aborts with null.
                            TELLENORPowerShellScript doScript = new TELLENORPowerShellScript(item.FirstChild.Name, item.FirstChild.InnerText, pstrFileDetails, item["LastExecutionStatus"].InnerText,dolparams);
                            doSchedule.Pwrshellscripts.Add(doScript);
                            // Resetting after each script keeps a later script with no parameters
                            // element from inheriting this script's list.
                            dolparams = null;
                        }
                        dolSchedules.Add(doSchedule);
                    }
                    element = (XmlElement)element.NextSibling;
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME, "Error Occured in method PELNETOSchedulesData::PELNETOSchedulesData::GetSchedulesData(). Error :  " + ex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
                // Any other read failure returns null, and whatever was built before the failure
                // is discarded.
                return null;
            }
            finally
            {
				
                xmlDoc = null;
            }
            return dolSchedules;
        }
        /// <summary>
        /// To create a new configuration file.
        /// </summary>
        /// <param name="pstrFilePath"></param>
        /// <returns></returns>
        public bool CreateApplyFile(string pstrFilePath)
        {
            // Delegates file creation to the helper and returns its result unchanged.
            PELNETOHelper dohelper = new PELNETOHelper();
            return dohelper.CreateFile(pstrFilePath);
        }
        /// <summary>
        /// To write the schedule data to the configuration file.
        /// </summary>
        /// <param name="pstrFileName"></param>
        /// <param name="pudoSchedules"></param>
        public void WritetoFile(string pstrFileName, ArrayList pudoSchedules)
        {
            // Writes pudoSchedules as plain XML to pstrFileName, then reloads that file, encrypts
            // it into the matching .cfg and deletes the plain file. Writing errors are logged and
            // rethrown; errors from loading, encrypting or deleting are not caught here and reach
            // the caller directly.
            PELNETOHelper dohelper = new PELNETOHelper();
            XmlDocument dodoc = new XmlDocument();
            StringBuilder pstrbs = new StringBuilder();
            XmlTextWriter xwriter = null;
            try
            {
                // The writer creates or overwrites pstrFileName and encodes it as UTF-8.
                xwriter = new XmlTextWriter(pstrFileName, Encoding.UTF8);
                xwriter.Formatting = Formatting.Indented;
                xwriter.WriteStartElement(BLCConfigurationConstants.TAGWARCONFIGDETAILS);
                // An empty list writes only the root element, so the .cfg then holds no schedules.
                // A null list throws, is logged and is rethrown.
                if (pudoSchedules.Count > 0)
                {
                    foreach (TELLENORSchedule objdo in pudoSchedules)
                    {
                        xwriter.WriteStartElement(BLCConfigurationConstants.TAGSCHEDULENAME);
                        // The readers look up the output, ID, date and status fields by element
                        // name, so their order among themselves is free.
                        xwriter.WriteStartElement(BLCConfigurationConstants.TAGOUTPUT);
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGOUTPUTTYPE, Convert.ToString(objdo.OutputType.ToString()));
                        // ServerIP, ServerPort and SchDesc must be non-null, because ToString is
                        // called on them and a null aborts the write.
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGIPADDRESS, objdo.ServerIP.ToString());
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGPORTNUMBER, objdo.ServerPort.ToString());
                        xwriter.WriteEndElement();
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGSCHEDULEID, objdo.SchID.ToString());
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGDESCRIPTION, objdo.SchDesc.ToString());
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGFREQUENCY, Convert.ToString(objdo.Frequency.ToString()));
                        // DateTime.ToString() writes text in the current culture's format;
                        // GetSchedulesData parses it back with Convert.ToDateTime.
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGRUNTIME, Convert.ToString(objdo.Runtime.ToString()));
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGRUNDATE, Convert.ToString(objdo.RunDate.ToString()));
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGDAYOFWEEK, Convert.ToString(objdo.DayOfWeek.ToString()));
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGNEXTEXECUTIONDATETIME, Convert.ToString(objdo.NextExecutionDateTime.ToString()));
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGLASTEXECUTIONDATETIME, Convert.ToString(objdo.LastExecutionDateTime.ToString()));
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGSTATUS, Convert.ToString(objdo.Status.ToString()));
                        // The scripts element must stay the last child of the schedule element,
                        // because UpdateXMLFile reaches it through node.LastChild.
                        xwriter.WriteStartElement(BLCConfigurationConstants.TAGPSCRIPTS);
                        {
                            foreach (TELLENORPowerShellScript objpwr in objdo.Pwrshellscripts)
                            {
                                xwriter.WriteStartElement(BLCConfigurationConstants.TAGSCRIPT);
                                // The script name becomes an element name holding the script body.
                                // It must be the first child of the script element, because the
                                // readers take FirstChild as the script. A name that is not a
                                // valid XML name keeps the file from loading back.
                                xwriter.WriteElementString(objpwr.PSCName, objpwr.PSCDetails);
                                xwriter.WriteElementString("LastExecutionStatus", objpwr.LastExecutionStatus);
                                if (objpwr.PSParameters != null)
                                {
                                    // Written last in the script element, because GetSchedulesData
                                    // checks LastChild for it. When PSParameters is null the
                                    // element is omitted and the reader builds no parameters for
                                    // the script.
                                    xwriter.WriteStartElement(BLCConfigurationConstants.TAGPSPARAMS);
                                    foreach (TELLENORParameter pkey in objpwr.PSParameters)
                                    {
                                        xwriter.WriteStartElement(BLCConfigurationConstants.TAGPARAM);
                                        // Convert.ToString writes the enum's name, which
                                        // GetSchedulesData turns back into the value with
                                        // Enum.Parse.
                                        xwriter.WriteElementString(BLCConfigurationConstants.TAGPSPARAMDATATYPE, Convert.ToString(pkey.PSDataType));
                                        xwriter.WriteElementString(BLCConfigurationConstants.TAGPSPARAMKEY, pkey.Key);
                                        xwriter.WriteElementString(BLCConfigurationConstants.TAGPSPARAMVALUE, Convert.ToString(pkey.Value));
                                        xwriter.WriteElementString(BLCConfigurationConstants.TAGPSPARAMKEYDISPLAY, pkey.KeyDisplay);
                                        xwriter.WriteElementString(BLCConfigurationConstants.TAGPSPARAMKEYDESCRIPTION, pkey.KeyDescription);
                                        xwriter.WriteEndElement();
                                    }
                                    xwriter.WriteEndElement();
                                }
                                xwriter.WriteEndElement();
                            }
                            // Closes the scripts element and then the schedule element.
                            xwriter.WriteEndElement();
                            xwriter.WriteEndElement();
                        }


                    }
                }
                xwriter.WriteEndElement();
                xwriter.Flush();
                // Closing flushes the remaining output and releases the file before it is reloaded
                // below.
                xwriter.Close();
            }
            catch (Exception ex)
            {
                // The file is released and the schedule file is left as it was; the caller is told.
                if (xwriter != null)
                {
                    xwriter.Close();
                }
                PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME, "Error Occured in method PELNETOSchedulesData::WritetoFile(). Error :  " + ex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
                throw;
            }
            // EncryptFile takes an XmlDocument, so the file just written is loaded back into one.
            dodoc.Load(pstrFileName);
            PELNETOTripleDESProvider.EncryptFile(dodoc, pstrFileName.Replace(".xml", ".cfg"), Guid.Parse(CipherKey));
            // Deleting comes last, so the .xml is removed only after the .cfg has been written.
            File.Delete(pstrFileName);
        }

        /// <summary>
        /// To update the changes in the xml files
        /// </summary>
        /// <param name="pstrFileName"></param>
        /// <param name="pudoSchedules"></param>
        /// <returns></returns>
        public bool UpdateXMLFile(string pstrFileName, ArrayList pudoSchedules)
        {
            // Inside the existing .cfg, updates only the last execution time, the status and each
            // script's last execution status for stored schedules whose ID appears in
            // pudoSchedules; no schedule is added or removed. Returns false when the .cfg is
            // missing or any step fails, and true once the file is re-encrypted.
            bool blnStatus = false;
            if (!File.Exists(pstrFileName.Replace(".xml", ".cfg")))
                return false;

            XmlDocument xmlDoc = new XmlDocument();
            try {
                xmlDoc = PELNETOTripleDESProvider.DecryptFile(pstrFileName.Replace(".xml", ".cfg"), Guid.Parse(CipherKey));
                XmlElement element = xmlDoc.DocumentElement;
                while (element != null)
                {
                    XmlNodeList Schedulelist = element.GetElementsByTagName(BLCConfigurationConstants.TAGSCHEDULENAME);

                    foreach (XmlNode node in Schedulelist)
                    {
                        // Each stored schedule is compared with each supplied one. If two supplied
                        // schedules share an ID, the file keeps the later one's values.
                        foreach (TELLENORSchedule objschedule in pudoSchedules)
                        {

                            if (Convert.ToInt32(node[BLCConfigurationConstants.TAGSCHEDULEID].InnerText) == objschedule.SchID)
                            {
                                node[BLCConfigurationConstants.TAGLASTEXECUTIONDATETIME].InnerText = Convert.ToString(objschedule.LastExecutionDateTime.ToString());
                                node[BLCConfigurationConstants.TAGSTATUS].InnerText = Convert.ToString(objschedule.Status.ToString());
                                // node.LastChild is taken to be the scripts element, which
                                // WritetoFile writes last. A stored script that matches no
                                // supplied script keeps its stored status.
                                foreach (XmlNode item in node.LastChild.ChildNodes)
                                {
                                    foreach (TELLENORPowerShellScript objpsscript in objschedule.Pwrshellscripts)
                                    {
                                        // Scripts are matched by an exact, case-sensitive
                                        // comparison of the first child element's name with
                                        // PSCName.
                                        if (item.FirstChild.Name == objpsscript.PSCName)
                                        {
                                            item["LastExecutionStatus"].InnerText = objpsscript.LastExecutionStatus;
                                        }
                                    }

                                }
                            }
                        }
                    }
                    element = (XmlElement)element.NextSibling;
                }
                // The whole document, including schedules left unchanged, is encrypted back over
                // the same .cfg.
                PELNETOTripleDESProvider.EncryptFile(xmlDoc, pstrFileName.Replace(".xml", ".cfg"), Guid.Parse(CipherKey));
                blnStatus = true;
            }
            catch (Exception oex)
            {
                blnStatus = false;
                PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME, "Error Occured in method PELNETOSchedulesData::UpdateXMLFile(). Error :  " + oex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
            }
            finally
            {
                xmlDoc = null;
            }
            return blnStatus;
        }
        #endregion
    }
}
