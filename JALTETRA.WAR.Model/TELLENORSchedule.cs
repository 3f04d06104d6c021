using System;
using System.Collections;
using JALTETRA.WAR.Enumerations;
namespace JALTETRA.WAR.Model
{
    /// <summary>
    /// Model Class - TELLENORSchedule
    /// This class is used to manage the memory in which the schedules are stored when they are supplied by the controller to the views.
    /// 
    /// SchID - stores the unique identifier for the PowerShell Script Collection execution schedule.
    /// SchDesc - stores the description of the PowerShell Script Collection execution schedule.
    /// Pwrshellscripts - stores the name of all the PowerShell scripts that need to be executed at the schedule.
    /// Frequency - the frequency for the schedule can be Hourly, Hourly On Weekdays, Daily, Weekly, Monthly.
    /// RunDate - on which date does the schedule needs to run.
    /// Runtime - on what time (hoours and minutes) does the schedule needs to run.
    /// DayOfWeek - on what day of the week the PowerShell Script Collection needs to be executed.
    /// ServerPort - on which port does the SMTP server run e.g. 8080.
    /// ServerIP - what is the IP Address of the SMTP server e.g. 127.0.0.1
    /// OutputType - what is the output types e.g. html, xml
    /// FolderPath - where are the outputs collected from the powershell scripts are stored.
    /// Status - whether the schedule is Active, Executed, Enable Others, Disable Others, Terminated.
    /// </summary>
    public class TELLENORSchedule
    {
        #region Member variables
         /// <summary>
         /// Fields with no initializer take their type defaults: zero for the ID, the default enum
         /// value for frequency and weekday, and DateTime.MinValue for the dates.
         /// </summary>
         int mintSchID;
         string mstrSchDesc="";
        /// <summary>
        /// The list of scripts is created in the constructor, so a new schedule starts with an
        /// empty list rather than null.
        /// </summary>
        ArrayList mstrpwrshellscripts;
         string mstrServerPort="";
         string mstrServerIP="";
         string mstrOutputType="";
         string mstrFolderPath="";

         BLEnumFrequency menumfrequency;
         /// <summary>
         /// Only the time-of-day part of Runtime is used by ScheduleTime, and only the date part of
         /// RunDate.
         /// </summary>
         DateTime mdtRuntime;
         DateTime mdtRunDate;
         BLEnumDayofWeek menumDayOfWeek;
         DateTime mdtScheduletime;
         /// <summary>
         /// Nothing in this class sets the next or last execution time; both stay at
         /// DateTime.MinValue until a caller assigns them.
         /// </summary>
         DateTime mdtNextExecutionDateTime;
         DateTime mdtLastExecutionDateTime;
         BLEnumStatus menumStatus;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a Schedule instance
        /// </summary>
        public TELLENORSchedule()
        {
            // A new schedule starts with ID zero, an empty script list and the Active status.
            mintSchID = 0;
            mstrpwrshellscripts = new ArrayList();
            menumStatus = BLEnumStatus.Active;

        }
        #endregion

        #region Get/ Set
        /// <summary>
        /// Gets or Sets the Schedule ID
        /// </summary>
        public int SchID
        {
            get { return mintSchID; }
            set { mintSchID = value; }
        }
        /// <summary>
        /// Gets or Sets a collection of powershell commands i.e. scripts
        /// </summary>
        public ArrayList Pwrshellscripts
        {
            // The getter returns the stored list itself, not a copy, and the setter can replace it
            // with null.
            get { return mstrpwrshellscripts; }
            set { mstrpwrshellscripts = value; }
        }
        /// <summary>
        /// Gets or Sets a Frequency value
        /// </summary>
        public BLEnumFrequency Frequency
        {
            get { return menumfrequency; }
            set { menumfrequency = value; }
        }
        /// <summary>
        /// Gets or Sets Run time
        /// </summary>
        public DateTime Runtime
        {
            get { return mdtRuntime; }
            set { mdtRuntime = value; }
        }
        /// <summary>
        /// Gets or Sets Run Date
        /// </summary>
        public DateTime RunDate
        {
            get { return mdtRunDate; }
            set { mdtRunDate = value; }
        }
        /// <summary>
        /// Gets or Sets Run day of week
        /// </summary>
        public BLEnumDayofWeek DayOfWeek
        {
            get { return menumDayOfWeek; }
            set { menumDayOfWeek = value; }
        }

        /// <summary>
        /// Gets or Sets server port
        /// </summary>
        public string ServerPort
        {
            get { return mstrServerPort; }
            set { mstrServerPort = value; }
        }
        /// <summary>
        /// Gets or Sets server IP
        /// </summary>
        public string ServerIP
        {
            get { return mstrServerIP; }
            set { mstrServerIP = value; }
        }
        /// <summary>
        /// Gets or Sets output type
        /// </summary>
        public string OutputType
        {
            get { return mstrOutputType; }
            set { mstrOutputType = value; }
        }
        /// <summary>
        /// Gets or Sets folder path
        /// </summary>
        public string FolderPath
        {
            get { return mstrFolderPath; }
            set { mstrFolderPath = value; }
        }
        /// <summary>
        /// Get the schedule time (date + time)
        /// </summary>
        public DateTime ScheduleTime
        {
            get
            {
                // ScheduleTime is rebuilt from RunDate and Runtime on every read. For example, a
                // RunDate of 5 March 2012 at 17:40 and a Runtime of 1 January 0001 at 09:30 give 5
                // March 2012 at 09:30.
                mdtScheduletime = mdtRunDate.Date + mdtRuntime.TimeOfDay;
                return mdtScheduletime;
            }
            // A value stored through this setter is overwritten on the next read, because the
            // getter always recomputes it from RunDate and Runtime.
            set { mdtScheduletime = value; }

        }
        /// <summary>
        /// Get or Set the next execution date time
        /// </summary>
        public DateTime NextExecutionDateTime
        {
            get { return mdtNextExecutionDateTime; }
            set { mdtNextExecutionDateTime = value; }
        }
        /// <summary>
        /// Get or Set the last execution date time
        /// </summary>
        public DateTime LastExecutionDateTime
        {
            get { return mdtLastExecutionDateTime; }
            set { mdtLastExecutionDateTime = value; }
        }

        /// <summary>
        /// Get or Sets the status of the schedule
        /// </summary>
        public BLEnumStatus Status
        {
            get { return menumStatus; }
            set { menumStatus = value; }
        }
        /// <summary>
        /// Comparant based on next execution date
        /// </summary>
        public virtual int CompareTo(TELLENORSchedule obj)
        {
            // Schedules order by their next execution time, earliest first. A null argument throws
            // NullReferenceException. Two schedules with the same time compare as equal, so their
            // relative order is not fixed.
            return this.NextExecutionDateTime.CompareTo(obj.NextExecutionDateTime);
        }

        /// <summary>
        /// Get or Set schedule description
        /// </summary>
        public string SchDesc
        {
            get { return mstrSchDesc; }
            set { mstrSchDesc = value; }
        }

        #endregion
    }
}
