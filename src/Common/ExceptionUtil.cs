/*
 * Builds a log text from the caller's message, a line break and the exception's message, taking
 * the inner exception's message whenever one is present.
 */
using System;
using System.Windows.Forms;

namespace TorneVel.QR.Common
{
    static class ExceptionUtil
    {
        public static String getMessage(String message, Exception ex)
        {
            String log_message = message + Environment.NewLine;

            // Only one level is read, so the message of a deeper nested exception is not included.
            if (ex.InnerException != null)
            {
                log_message += ex.InnerException.Message;
            }
            else
            {
                log_message += ex.Message;
            }

            debug(ex);

            return log_message;
        }

        private static void debug(Exception ex)
        {
        }

    }
}
