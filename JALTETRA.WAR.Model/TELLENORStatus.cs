using System.Collections;
using JALTETRA.WAR.Enumerations;
namespace JALTETRA.WAR.Model
{
    /// <summary>
    /// Model Class - TELLENORStatus
    /// This class is used to manage the memory in which the status of the schedules are stored when they are supplied by the controller to the views.
    /// 
    /// SchID - stores the unique identifier for the PowerShell Script Collection execution schedule.
    /// Pwrshellscripts - stores the name of all the PowerShell scripts that need to be executed at the schedule.
    /// Status - whether the schedule is Active, Executed, Enable Others, Disable Others, Terminated.
    /// 
    /// </summary>
    public class TELLENORStatus
    {
        #region Member Variables
        /// <summary>
        /// The ID starts at zero until it is assigned, and a new status starts as Active, matching
        /// a new TELLENORSchedule.
        /// </summary>
        int mintSchID;
        BLEnumStatus menumStatus;
        /// <summary>
        /// The script list is created in the constructor, so a new status object never holds a null
        /// list unless a caller assigns null.
        /// </summary>
        ArrayList mstrpwrshellscripts;
        #endregion

        #region Constructors
        /// <summary>
        /// The defaults mirror TELLENORSchedule: ID zero, Active status and an empty list. A status
        /// object built this way still needs its SchID set before it can refer to a real schedule.
        /// </summary>
        public TELLENORStatus()
        {
            mintSchID = 0;
            menumStatus = BLEnumStatus.Active;
            mstrpwrshellscripts = new ArrayList();
        }
        #endregion
        #region Get / Set Methods
        /// <summary>
        /// Gets or Sets Schedule ID
        /// </summary>
        public int SchID
        {
            get { return mintSchID; }
            set { mintSchID = value; }
        }
        /// <summary>
        /// Gets or Sets status of the schedule
        /// </summary>
        public BLEnumStatus Status
        {
            get { return menumStatus; }
            set { menumStatus = value; }
        }
        /// <summary>
        /// Gets or Sets PowerShell script collection
        /// </summary>
        public ArrayList Pwrshellscripts
        {
            // The getter returns the stored list itself, not a copy; changes made through it
            // affect this status object.
            get { return mstrpwrshellscripts; }
            set { mstrpwrshellscripts = value; }
        }
        #endregion
    }
}
