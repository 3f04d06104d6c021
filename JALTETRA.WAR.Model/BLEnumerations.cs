namespace JALTETRA.WAR.Enumerations
{
    /// <summary>
    /// How often a schedule runs; the schedule dialog offers these three.
    /// </summary>
    public enum BLEnumFrequency
    {
        Single,
        Daily,
        Weekly
    }

    /// <summary>
    /// The day a weekly schedule runs on.
    /// </summary>
    public enum BLEnumDayofWeek
    {
        Sunday,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday
    }

    /// <summary>
    /// The state of a schedule as recorded in the schedule file.
    /// </summary>
    public enum BLEnumStatus
    {
        Active,
        UnProcessed,
        Processed,
        Failed
    }

    /// <summary>
    /// The data type of a script parameter, from the type token of its .PARAMETERS_START entry.
    /// </summary>
    public enum BLEnumPSDataType
    {
        String,
        Boolean,
        Array,
        Byte,
        Char,
        DateTime,
        Decimal,
        Double,
        HashTable,
        Int,
        Long,
        Single,
        XML
    }

    /// <summary>
    /// Event log ids of the data layer.
    /// </summary>
    public enum BLEnumLogMessageID
    {
        ApplicationException = 5005
    }

    /// <summary>
    /// Event log ids of the service.
    /// </summary>
    public enum LogEvents
    {
        TechnicalError = 5005,
        ScheduledEventStart = 5050
    }
}
