/*
 * Tells whether the operating system is 64-bit, even for a 32-bit process.
 */
using System;

namespace ValleMex.Registry
{
    public class Reg64Utils
    {
        public static bool Is64BitOS
        {
            get { return Environment.Is64BitOperatingSystem; }
        }
    }
}
