namespace CrossCOM.Utilities
{
    /// <summary>
    /// Message levels, from the most severe to the most detailed; NoLog switches logging off.
    /// </summary>
    public enum LogEventLevel
    {
        NoLog,
        Fatal,
        Error,
        Warning,
        Verbose,
        Development,
        Debug
    }
}
