using System;

namespace JALTETRA.WAR.Model
{
    /// <summary>
    /// Model Class - TELLENORParameter
    /// This class is used to manage the memory in which the parameters of a PowerShell Script is stored.
    /// 
    /// Key - stores the executable command of the PowerShell Script.
    /// Value - stores the value passed for this executable command. 
    /// Type - stores the data type of the executable command.
    /// KeyDisplay - stores the string parameter name that a user would understand and associates with the key. This used for passing to the reports.
    /// KeyDescription - stores the description of the key or parameter. This used for passing to the reports.
    /// </summary>
    public class TELLENORParameter
    {
        // Member Variables
        string _mstrKey = "";
        /// <summary>
        /// Value is typed as Object so it can hold a value of any PowerShell data type; it starts
        /// as an empty string, not null, until the constructor assigns it.
        /// </summary>
        Object _mstrValue = "";
        /// <summary>
        /// Left unset here, this takes the enum's default value, but the only constructor always
        /// assigns it.
        /// </summary>
        JALTETRA.WAR.Enumerations.BLEnumPSDataType _mobjType;
        string _mstrKeyDisplay = "";
        string _mstrKeyDescription = "";

        /// <summary>
        /// Get or Set the key property
        /// </summary>
        public string Key
        {
            get { return _mstrKey; }
            set { _mstrKey = value; }
        }
        /// <summary>
        /// Get or Set the values property
        /// </summary>
        public Object Value
        {
            get { return _mstrValue; }
            set { _mstrValue = value; }
        }
        /// <summary>
        /// Get or Set the powershell data type
        /// </summary>
        public JALTETRA.WAR.Enumerations.BLEnumPSDataType PSDataType
        {
            get { return _mobjType; }
            set { _mobjType = value; }
        }
        /// <summary>
        /// Get or Sets the name for the parameter that the user will understand e.g. Total Process Memory
        /// </summary>
        public string KeyDisplay
        {
            get { return _mstrKeyDisplay; }
            set { _mstrKeyDisplay = value; }
        }
        /// <summary>
        /// Get or Sets the description for the parameter e.g. memory assigned to process
        /// </summary>
        public string KeyDescription
        {
            get { return _mstrKeyDescription; }
            set { _mstrKeyDescription = value; }
        }
        /// <summary>
        /// Initializes a Parameter instance
        /// </summary>
        /// <param name="pstrKey"></param>
        /// <param name="pstrValue"></param>
        /// <param name="penumtype">PowerShell data type of the parameter</param>
        public TELLENORParameter(string pstrKey,Object pstrValue, JALTETRA.WAR.Enumerations.BLEnumPSDataType penumtype,string pstrKeyDisplay,string pstrKeyDescription)
        {
            // The constructor stores each argument as given, with no null or empty check, so a
            // null key or display name passes straight through to the reports.
            _mstrKey = pstrKey;
            // The value is not converted or checked against the data type; keeping Value and
            // PSDataType consistent is up to the caller.
            _mstrValue = pstrValue;
            _mobjType = penumtype;
            _mstrKeyDisplay = pstrKeyDisplay;
            _mstrKeyDescription = pstrKeyDescription;
        }
    }
}
