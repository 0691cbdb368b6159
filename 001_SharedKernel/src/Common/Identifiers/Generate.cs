/*
 * Produces a tick-based number, an uppercase version 7 GUID string, and a six-character random
 * password.
 */
using System.Security.Cryptography;

namespace SharedKernel.Common.Identifiers
{
    public static class Generate
    {
        public static long NewTID()
        {
            // Adds a random 0 to 998 to the current UTC ticks, since Next excludes its upper
            // bound.
            return DateTime.UtcNow.Ticks + Random.Shared.Next(0, 999);
        }

        public static string NewUID()
        {
            return Guid.CreateVersion7().ToString().ToUpper();
        }

        public static string NewPassword()
        {
            string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            string randomStr = "";
            // Each character is drawn from the 62 letters and digits.
            for (int i = 0; i < 6; i++)
                randomStr += chars[RandomNumberGenerator.GetInt32(chars.Length)];
            return randomStr;
        }
    }
}
