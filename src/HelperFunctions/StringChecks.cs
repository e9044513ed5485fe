namespace TalvoTro.HelperFunctions
{
    /// <summary>
    /// Character-set checks for user input.
    /// </summary>
    public class StringChecks
    {
        /// <summary>
        /// Does the teststring contain any letter/number not in the other string?
        /// </summary>
        /// <param name="teststring">Test this string</param>
        /// <param name="allowedletters">letters/numbers allowed</param>
        /// <returns>If there are invalid characters, returns true. If not, returns false</returns>
        public static bool OtherString(string teststring, string allowedletters)
        {
            for (int i = 0; i < teststring.Length; i++)
            {
                bool found = false;
                for (int j = 0; j < allowedletters.Length; j++)
                {
                    if (teststring[i] == allowedletters[j])
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
