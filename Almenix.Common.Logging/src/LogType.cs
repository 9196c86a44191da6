/*
 * Severities passed to Write, each mapped to the matching log4net level.
 */
namespace Almenix.Common.Logging
{
    public enum LogType
    {
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
}
