/*
 * Reads and writes the run status of schedules as a plain, unencrypted XML file. GetStatusData
 * loads the file and rebuilds one status object per schedule element, holding its ID, status and
 * scripts. WritetoStatusFile replaces the file with the same element layout built from status
 * objects. Both use the schedule configuration's tag constants, and in both the script name is the
 * element name of the script element's first child. Read errors are logged and return null; write
 * errors are logged and rethrown.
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
    public class PELNETOStatusData
    {
        #region methods
        /// <summary>
        /// To get the status information.
        /// </summary>
        /// <param name="pstrFilePath"></param>
        /// <returns></returns>
        public ArrayList GetStatusData(string pstrFilePath)
        {
            // Returns null when the file is missing or any read fails. The schedules reader
            // differs: it returns an empty list for a missing file.
            ArrayList dolSchedules = new ArrayList();
            ArrayList dolparams = new ArrayList();
            string pstrFileDetails = "";
            if (!File.Exists(pstrFilePath))
                return null;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external resources that the file refers to,
            // such as a DTD.
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.Load(pstrFilePath);
                XmlElement element = xmlDoc.DocumentElement;
                TELLENORStatus doSchedule = null;
                // Walks from the root through its siblings as the schedules reader does;
                // GetElementsByTagName finds schedule elements at any depth.
                while (element != null)
                {
                    XmlNodeList Schedulelist = element.GetElementsByTagName(BLCConfigurationConstants.TAGSCHEDULENAME);

                    foreach (XmlNode node in Schedulelist)
                    {

                        doSchedule = new TELLENORStatus();
                        // A missing ID, status or scripts element, or a status name that
                        // Enum.Parse does not know, aborts the read with null.
                        doSchedule.SchID = Convert.ToInt32(node[BLCConfigurationConstants.TAGSCHEDULEID].InnerText);
                        doSchedule.Status = (BLEnumStatus)Enum.Parse(typeof(BLEnumStatus), node[BLCConfigurationConstants.TAGSTATUS].InnerText);
                        foreach (XmlNode item in node[BLCConfigurationConstants.TAGPSCRIPTS].ChildNodes)
                        {

                            PELNETOHelper dohelp = new PELNETOHelper();
                            pstrFileDetails = dohelp.GetScriptDetails(item.FirstChild.InnerText);
                            // The name is the first child's element name with ".ps1" replaced and
                            // trimmed, so an element named Backup.ps1 gives Backup. The script
                            // body is passed as an empty string, and the helper's description of
                            // the body is passed as the third argument.
                            TELLENORPowerShellScript doScript = new TELLENORPowerShellScript(item.FirstChild.Name.Replace(".ps1", " ").Trim(),
                                                                                "", 
                                                                                pstrFileDetails, 
                                                                                item["LastExecutionStatus"].InnerText,
                                                                                dolparams);

                            doSchedule.Pwrshellscripts.Add(doScript);




                        }
                        dolSchedules.Add(doSchedule);
                    }
                    element = (XmlElement)element.NextSibling;
                }
            }
            catch (Exception ex)
            {
                PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME,"Error Occured in method GetStatusData(). Error :  " + ex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
              return null;
            }
            finally
            {
                xmlDoc = null;
            }
            return dolSchedules;
        }
        /// <summary>
        /// To write the data to the status file
        /// </summary>
        /// <param name="pstrFileName"></param>
        /// <param name="pudostatus"></param>
        public void WritetoStatusFile(string pstrFileName, ArrayList pudostatus)
        {
            // Writes one schedule element per status, holding its ID, status and scripts, in the
            // layout GetStatusData reads. Errors are logged and rethrown to the caller.
            PELNETOHelper dohelper = new PELNETOHelper();
            int counter = 0;
            XmlTextWriter xwriter = null;
            try
            {
                if (File.Exists(pstrFileName))
                {
                    File.Delete(pstrFileName);
                }
                XmlDocument dodoc = new XmlDocument();
                StringBuilder pstrbs = new StringBuilder();

                // With a null encoding, XmlTextWriter writes UTF-8.
                xwriter = new XmlTextWriter(pstrFileName, null);
                xwriter.Formatting = Formatting.Indented;
                xwriter.WriteStartElement(BLCConfigurationConstants.TAGWARCONFIGDETAILS);
                // An empty list leaves only the root element, which GetStatusData reads back as an
                // empty list. A null list throws and the exception is rethrown.
                if (pudostatus.Count > 0)
                {
                    foreach (TELLENORStatus objdo in pudostatus)
                    {
                        counter++;
                        xwriter.WriteStartElement(BLCConfigurationConstants.TAGSCHEDULENAME);
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGSCHEDULEID, objdo.SchID.ToString());
                        xwriter.WriteElementString(BLCConfigurationConstants.TAGSTATUS, objdo.Status.ToString());
                        xwriter.WriteStartElement(BLCConfigurationConstants.TAGPSCRIPTS);
                        foreach (TELLENORPowerShellScript objpwr in objdo.Pwrshellscripts)
                        {
                            xwriter.WriteStartElement(BLCConfigurationConstants.TAGSCRIPT);
                            // The script name must be the first child of the script element,
                            // because GetStatusData reads it through FirstChild. A status obtained
                            // from GetStatusData has empty PSCDetails, so writing it back leaves
                            // the script-name element empty.
                            xwriter.WriteElementString(objpwr.PSCName, objpwr.PSCDetails);
                            xwriter.WriteElementString("LastExecutionStatus", objpwr.LastExecutionStatus);
                            xwriter.WriteEndElement();
                        }
                        // Closes the scripts element, then the schedule element.
                        xwriter.WriteEndElement();
                        xwriter.WriteEndElement();
                    }
                }
                xwriter.WriteEndElement();
                xwriter.Flush();
                xwriter.Close();

            }
            catch (Exception ex)
            {
                // The file is released and the caller is told that the status was not saved.
                if (xwriter != null)
                {
                    xwriter.Close();
                }
                PELNETOEventLogStatusWriter.WriteEntry(BLCConfigurationConstants.EVENTSOURCENAME, "Error Occured in method WritetoStatusFile(). Error :  " + ex.Message, EventLogEntryType.Error, (int)BLEnumLogMessageID.ApplicationException);
                throw;
            }
        }
        #endregion
    }
}
