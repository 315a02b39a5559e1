/*
 * Accepts a non-null string matching one or more addresses separated by optional semicolons and
 * spaces; an empty string also matches.
 */
using System.Text.RegularExpressions;

namespace ZallaDor.DphSender.AdminCon
{
    public class MailAddressValidationRule
    {
        const string MatchEmailPattern =
          @"^([a-zA-Z0-9]([\w\.-]*[a-zA-Z0-9])?@[a-zA-Z0-9][\w\.-]*[a-zA-Z0-9]?\.[a-zA-Z][a-zA-Z\.]*[a-zA-Z][ ]*[;]?[ ]*)*$";

        public static bool IsEmail(string email)
        {
            return email != null && Regex.IsMatch(email, MatchEmailPattern);
        }
    }
}
