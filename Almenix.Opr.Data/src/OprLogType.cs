/*
 * Three log severities with implicit values: Error 0, Warning 1, Info 2.
 */
namespace Almenix.Opr.Data
{
    public enum OprLogType
    {
        Error,
        Warning,
        Info
    }
}
