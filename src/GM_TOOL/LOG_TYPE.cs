/*
 * Log severities; values 4 to 6 are verbose counterparts of 1 to 3.
 */
namespace GM_TOOL
{
    public enum LOG_TYPE
    {
        None = 0,
        Note = 1,
        Warning = 2,
        Error = 3,
        Verbose = 4,
        VerboseWarning = 5,
        VerboseError = 6,
    }
}
