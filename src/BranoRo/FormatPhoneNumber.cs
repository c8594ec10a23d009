/*
 * Rewrites a phone number string according to its length alone: 7 digits gain a leading 1, and a
 * 10-digit number in the home area gains a leading 1. An 8-character number starting with 1 has
 * the 1 swapped for the area code, and an 11-digit number with 1 plus the area code loses that
 * prefix; any other length comes back unchanged.
 */
using System;

namespace BranoRo
{
    public class FormatPhoneNumber
    {
        public static string GetFormatString(string phoneNumber)
        {
            // The empty area code makes the 10-digit check match every number, because StartsWith
            // with an empty string is true, so each 10-digit input gains a leading 1.
            return GetFormatString(phoneNumber, string.Empty);
        }
        public static string GetFormatString(string phoneNumber, string homeAreaCode)
        {
            // A null phoneNumber throws here, and nothing strips separators, so any dashes count
            // toward the length.
            switch (phoneNumber.Length)
            {
                case 7:
                    // 855-5555 -> 1-855-5555
                    phoneNumber = "1" + phoneNumber;
                    break;
                case 10:
                    // 098-444-7788 -> 1-098-444-7788
                    if (homeAreaCode != null && phoneNumber.StartsWith(homeAreaCode))
                    {
                        phoneNumber = "1" + phoneNumber;
                    }
                    break;
                case 8:
                    // Example: "18555555" with area code "098" becomes "0988555555", while a null
                    // area code gives "8555555".
                    if (phoneNumber.StartsWith("1"))
                    {
                        if (homeAreaCode == null)
                            phoneNumber = phoneNumber.Substring(1);
                        else
                            phoneNumber = homeAreaCode + phoneNumber.Substring(1);
                    }
                    break;
                case 11:
                    // Example: "10984447788" with area code "098" gives "4447788"; with an empty
                    // area code only the leading 1 is dropped.
                    if (homeAreaCode != null && phoneNumber.StartsWith("1" + homeAreaCode))
                    {
                        phoneNumber = phoneNumber.Substring(1 + homeAreaCode.Length);
                    }
                    break;
            }
            return phoneNumber;
        }
    }
}
