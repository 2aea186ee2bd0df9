/*
 * Defines five levels numbered 0 (Debug) to 4 (Fatal) in declaration order.
 */
namespace PeldeTra
{
    public enum LogLevel
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
    }
}
