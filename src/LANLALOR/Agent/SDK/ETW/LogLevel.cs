/*
 * ETW event levels, from LogAlways (0) to Verbose (5).
 */
namespace LANLALOR.Agent.SDK.ETW
{
    public enum LogLevel
    {
        LogAlways = 0,
        Critical = 1,
        Error = 2,
        Warning = 3,
        Informational = 4,
        Verbose = 5
    }
}
