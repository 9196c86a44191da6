/*
 * Takes failures the SMTP appender reports about itself and writes them, with the exception and
 * error code when given, to debug output, which only DEBUG builds keep.
 */
using System;
using System.Diagnostics;
using log4net.Core;

namespace Almenix.Common.Logging
{
    public class SmtpErrorHandler : IErrorHandler
    {
        public void Error(string message)
        {
            Debug.WriteLine(message);
        }

        public void Error(string message, Exception e)
        {
            Debug.WriteLine("{0} Details: {1}", message, e);
        }

        public void Error(string message, Exception e, ErrorCode errorCode)
        {
            Debug.WriteLine("{0} Details: {1} ErrorCode: {2}", message, e, errorCode);
        }
    }
}
