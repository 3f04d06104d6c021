/*
 * Every member is a const string. C# copies a const's value into each assembly that uses it at
 * compile time, so a changed value reaches those assemblies only once they are rebuilt.
 */
namespace JALTETRA.WAR.Enumerations
{
    /// <summary>
    /// Names shared by the data layer: the event source, the parameter type tokens of a script and
    /// the XML element names of the schedule file.
    /// </summary>
    public class BLCConfigurationConstants
    {
        public const string EVENTSOURCENAME = "LT WAR";

        /// <summary>
        /// These are thirteen lowercase tokens, one for each member of BLEnumPSDataType but listed
        /// in another order. The token bool also does not spell the member Boolean, so neither a
        /// token's position nor its text gives the enum value.
        /// </summary>
        public const string PARAM_BOOL = "bool";
        public const string PARAM_STRING = "string";
        public const string PARAM_ARRAY = "array";
        public const string PARAM_BYTE = "byte";
        public const string PARAM_CHAR = "char";
        public const string PARAM_DATETIME = "datetime";
        public const string PARAM_DECIMAL = "decimal";
        public const string PARAM_DOUBLE = "double";
        public const string PARAM_HASHTABLE = "hashtable";
        public const string PARAM_INT = "int";
        public const string PARAM_LONG = "long";
        public const string PARAM_SINGLE = "single";
        public const string PARAM_XML = "xml";

        /// <summary>
        /// XML element names are case-sensitive, so each value must match the schedule file
        /// exactly. TAGSCHEDULENAME holds Schedule, the name of the element itself. TAGPSPARAMS
        /// (Parameters) and TAGPARAM (Parameter) differ by one letter.
        /// </summary>
        public const string TAGWARCONFIGDETAILS = "WARConfigDetails";
        public const string TAGSCHEDULENAME = "Schedule";
        public const string TAGSCHEDULEID = "ScheduleID";
        public const string TAGDESCRIPTION = "Description";
        public const string TAGFREQUENCY = "Frequency";
        public const string TAGRUNTIME = "RunTime";
        public const string TAGRUNDATE = "RunDate";
        public const string TAGDAYOFWEEK = "DayOfWeek";
        public const string TAGNEXTEXECUTIONDATETIME = "NextExecutionDateTime";
        public const string TAGLASTEXECUTIONDATETIME = "LastExecutionDateTime";
        public const string TAGSTATUS = "Status";
        public const string TAGOUTPUT = "Output";
        public const string TAGOUTPUTTYPE = "OutputType";
        public const string TAGIPADDRESS = "IPAddress";
        public const string TAGPORTNUMBER = "PortNumber";
        public const string TAGPSCRIPTS = "PowerShellScripts";
        public const string TAGSCRIPT = "Script";
        public const string TAGPSPARAMS = "Parameters";
        public const string TAGPARAM = "Parameter";
        public const string TAGPSPARAMDATATYPE = "DataType";
        public const string TAGPSPARAMKEY = "Key";
        public const string TAGPSPARAMVALUE = "Value";
        public const string TAGPSPARAMKEYDISPLAY = "KeyDisplay";
        public const string TAGPSPARAMKEYDESCRIPTION = "KeyDescription";
    }
}
