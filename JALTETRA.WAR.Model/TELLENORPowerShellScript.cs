using System.Collections;
namespace JALTETRA.WAR.Model
{
    /// <summary>
    /// Model class - TELLENORPowerShellScript
    /// This class is used to manage the memory in which the powershell scripts are stored when they are supplied by the controller to the views.
    /// 
    /// PSCName - stores the name of the powershell script.
    /// PSCDetails - stores the description of the powershell script.
    /// PSCAbout - stores the textual information about the powershell script and what module should it be associated with.
    /// LastExecutionStatus - stores when was the last time the outputs were collected for the powershell script.
    /// PSParameters - stores the key value pairs when a parameterized script is selected.
    /// </summary>
    public class TELLENORPowerShellScript
    {
        // Member variables
        string _mstrPSCName = "";
        /// <summary>
        /// These strings start empty rather than null, so reading a property before the constructor
        /// sets it never yields null.
        /// </summary>
        string _mstrPSCDetails = "";
        string _mstrPSCAbout = "";
        string mstrLastExecutionStatus = "";

        /// <summary>
        /// There is no initializer here; whatever the constructor receives is stored, so
        /// PSParameters is null when null is passed in.
        /// </summary>
        ArrayList marlParameters;

        /// <summary>
        /// Get or Set the PowerShellCommand Name
        /// </summary>
        public string PSCName
        {
            get { return _mstrPSCName; }
            set { _mstrPSCName = value; }
        }
        /// <summary>
        /// Get or Set Powershell script description
        /// </summary>
        public string PSCDetails
        {
            get { return _mstrPSCDetails; }
            set { _mstrPSCDetails = value; }
        }
        /// <summary>
        /// Get or Set the information about powershell script and what module should it be associated with.
        /// </summary>
        public string PSCAbout
        {
            get { return _mstrPSCAbout; }
            set { _mstrPSCAbout = value; }
        }
        /// <summary>
        /// Get or set the last time when the powershell script was executed to collect outputs
        /// </summary>
        public string LastExecutionStatus
        {
            get { return mstrLastExecutionStatus; }
            set { mstrLastExecutionStatus = value; }
        }
        /// <summary>
        /// Get or set the parameters of the scripts e.i. key value pairs of the parameterized script
        /// </summary>
        public ArrayList PSParameters
        {
            // The getter returns the stored list itself, not a copy, so callers that add or remove
            // parameters change this script's list.
            get { return marlParameters; }
            set { marlParameters = value; }
        }

        /// <summary>
        /// This overloaded method is used to initialize all the properties
        /// </summary>
        /// <param name="pstrPSCName">Name of the power-shell script</param>
        /// <param name="pstrPSCDetails">Description of the power-shell script</param>
        /// <param name="pstrPSCAbout">Information about the powershell script and what module should it be associated with.</param>
        /// <param name="pstrLastExecutionStatus"></param>
        /// <param name="parlParameters">Key/ value pairs for parameterized scripts</param>
        public TELLENORPowerShellScript(string pstrPSCName, string pstrPSCDetails, string pstrPSCAbout, string pstrLastExecutionStatus, ArrayList parlParameters)
        {
            // Name, details and about go through their property setters while the last two go
            // straight to the fields; both paths store the value unchanged.
            PSCName = pstrPSCName;
            PSCDetails = pstrPSCDetails;
            PSCAbout = pstrPSCAbout;
            mstrLastExecutionStatus = pstrLastExecutionStatus;
            // A script with no parameters may arrive with an empty list or with null, so readers
            // of PSParameters should handle both.
            marlParameters = parlParameters;
        }
    }
}
