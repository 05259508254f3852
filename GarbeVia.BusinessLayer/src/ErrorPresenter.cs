/*
 * Builds a user-facing error text from a message and an optional exception chain, cut to at most
 * 1000 characters.
 */
using System;
using System.Windows;
using System.IO.IsolatedStorage;

namespace GarbeVia.BusinessLayer
{
    public static class ErrorPresenter
    {
        public static string CreateMessage(string message, Exception exception = null)
        {
            if (message == string.Empty && exception == null)
                return string.Empty;

            string result = string.Empty;
            result += message;
            if (exception != null)
            {
                result += "\n\nError description:\n";
                // Appends the exception and each inner exception on its own line, each prefixed by
                // one dash per nesting level; for example an outer "A" with an inner "B" gives
                // "A\n-B".
                RetrieveExceptions(exception, 0, ref result);
            }
            if (result.Length > 1000)
                result = result.Substring(0, 1000);
            return result;
        }

        /// <summary>
        /// Builds its text through the ref string; the caller uses that ref result, not the return
        /// value.
        /// </summary>
        private static string RetrieveExceptions(Exception ex, int currentLevel, ref string result)
        {
            for (int i = 0; i < currentLevel; i++)
            {
                result += "-";
            }
            result += ex.Message;
            if (ex.InnerException != null)
            {
                result += "\n";
                currentLevel++;
                RetrieveExceptions(ex.InnerException, currentLevel, ref result);
            }
            return result;
        }
    }
}
