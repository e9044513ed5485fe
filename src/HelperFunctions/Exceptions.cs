/*
 * Builds one readable error text from a whole exception chain. GenerateExceptionMessage starts
 * with the title, then walks from the outer exception to the innermost one. For each it adds the
 * message and, if a trace exists, its first three lines taken by PartOfStackTrace.
 */
using System;

namespace TalvoTro.HelperFunctions
{
    public class Exceptions
    {
        public static string GenerateExceptionMessage(string title, Exception exception)
        {
            string text = title;
            while (exception != null)
            {
                text = text + Environment.NewLine + exception.Message;
                if (exception.StackTrace != null)
                {
                    text += Environment.NewLine + PartOfStackTrace(exception.StackTrace, 3);
                }
                exception = exception.InnerException;
            }

            return text;
        }

        public static string PartOfStackTrace(string stackTrace, int length)
        {
            string[] array = stackTrace.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            string text = "";
            // Stops at whichever comes first, length lines or the end of the split trace, so a
            // two-line trace with length 3 gives both lines joined by one newline.
            for (int i = 0; i < length && i < array.Length; i++)
            {
                if (i > 0)
                {
                    text += Environment.NewLine;
                }

                text += array[i];
            }

            return text;
        }
    }
}
