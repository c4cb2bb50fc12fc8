/*
 * Shared enums: how bad a printer state is, and which kind of fault an error dialog reports.
 */
namespace RalsaBex.Common
{
    public enum ErrorSeverity { Success, Danger }

    public enum ErrorCategory { Ethernet, Unknown }
}
