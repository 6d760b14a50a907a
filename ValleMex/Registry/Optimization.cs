using System;

namespace ValleMex.Registry
{
    public class Optimization
    {
        /// <summary>
        /// The 32-bit programs folder: "Program Files (x86)" on a 64-bit Windows, else the one
        /// programs folder.
        /// </summary>
        public static string ProgramFilesx86()
        {
            if (Reg64Utils.Is64BitOS && Environment.GetEnvironmentVariable("ProgramFiles(x86)") != null)
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");

            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }
    }
}
