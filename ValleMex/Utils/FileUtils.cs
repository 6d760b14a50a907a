/*
 * Turns command-line-like strings into file paths and checks whether the file, folder or icon they
 * name exists. Such strings may hold quotes, environment variables, arguments and icon indexes.
 * GetCorrectPath and ExtractPath expand variables, then ExtractFileNameWithoutArguments strips
 * quotes, cuts at invalid characters and trailing arguments, and falls back to the heuristics in
 * _extractFileNameWithExtension and _extractFileNameWithoutExtension. FileExists, DirectoryExists
 * and IconExists report several inconclusive cases as existing, such as exclusions, drive types
 * marked Skip and placeholders, and they resolve bare names through FileSearcher's parallel
 * search. A static CancelRequested flag, set by Stop and cleared by Reset, makes most methods
 * return early: while it is set, the existence checks report true and the path helpers return
 * null.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices.ComTypes;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

using ValleMex.Registry;

namespace ValleMex.Utils
{
    public class FileUtils
    {
        static List<char> invalidPathChars;
        /// <summary>
        /// Shell function that splits a "file,index" string in place, leaving the file part in
        /// path, and returns the icon index.
        /// </summary>
        [DllImport("Shlwapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int PathParseIconLocation([In, Out] ref string path);



        public static bool CancelRequested { get; private set; }

        /// <summary>
        /// Built once, on first use: the platform's invalid path characters plus a comma. Including
        /// the comma makes RemoveInvalidCharacters cut "C:\x\a.dll,-1064" down to "C:\x\a.dll".
        /// </summary>
        static List<char> InvalidPathChars
        {
            get
            {
                if (invalidPathChars != null)
                    return invalidPathChars;
                try
                {
                    invalidPathChars = new List<char>();
                    invalidPathChars.AddRange(Path.GetInvalidPathChars());
                    invalidPathChars.Add(',');
                    return invalidPathChars;
                }
                catch
                {
                    return new List<char>();
                }
            }
        }

        /// <summary>
        /// Extracts correct path.
        /// </summary>
        /// <param name="fPath">Path to be extracted. May contain arguments and quotes.</param>
        /// <returns></returns>
        public static String GetCorrectPath(String fPath)
        {
            if (CancelRequested)
                return null;
            if (String.IsNullOrEmpty(fPath))
                return null;
            String path;
            String path1 = ExpandEnvironmentVariables(fPath);
            if (String.IsNullOrEmpty(path1))
                return null;

            ExtractFileNameWithoutArguments(path1, out path);
            if (path == null || path.Length < 1)
                return null;
            if (path[0] == '{')
                return path;
            if (HasAnyIllegalCharacters(path))
                return null;

            return path;
        }

        /// <summary>
        /// Corrects each quoted piece separately and drops the pieces that come back null or empty;
        /// the result is an empty list, never null.
        /// </summary>
        static List<String> GetCorrectPaths(String fPath)
        {
            List<String> list = new List<String>();
            if (CancelRequested)
                return list;
            if (String.IsNullOrEmpty(fPath))
                return list;
            String[] paths = ExtractPaths(fPath);
            if (paths == null || paths.Length < 1)
                return list;
            for (int i = 0; i < paths.Length; i++)
            {
                if (CancelRequested)
                    break;
                String correctPath = GetCorrectPath(paths[i]);
                if (!String.IsNullOrEmpty(correctPath))
                    list.Add(correctPath);
            }
            return list;
        }

        /// <summary>
        /// When quotes are present, each non-greedy "..." pair becomes one entry, quotes included,
        /// and text outside the pairs is dropped; for example, "\"C:\a b\x.exe\" /d \"C:\c\"" gives
        /// "\"C:\a b\x.exe\"" and "\"C:\c\"". An unmatched last quote is ignored. Without quotes,
        /// there is a single entry from ExtractPath.
        /// </summary>
        public static String[] ExtractPaths(String complexPath)
        {
            if (String.IsNullOrEmpty(complexPath))
                return null;

            List<String> list = new List<String>();
            try
            {
                if (complexPath.Contains("\""))
                {
                    Regex q = new Regex("\".*?\"");

                    foreach (Match match in q.Matches(complexPath))
                        list.Add(match.Value.Trim());
                }
                else
                {
                    list.Add(ExtractPath(complexPath));
                }
            }
            catch (Exception )
            {
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns null for empty input or while cancelled, because both helpers return null then.
        /// </summary>
        public static String ExtractPath(String complexPath)
        {
            String path;
            var path1 = ExpandEnvironmentVariables(complexPath);
            ExtractFileNameWithoutArguments(path1, out path);
            return path;
        }

        /// <summary>
        /// Returns true for empty input, while cancelled, for drive types marked Skip and for
        /// excluded folders. It returns false for drive types marked Invalid, for illegal
        /// characters, for a missing folder and for any exception.
        /// </summary>
        public static bool DirectoryExists(String complexPath)
        {
            if (CancelRequested)
                return true;
            if (String.IsNullOrEmpty(complexPath))
                return true;
            try
            {
                // Quotes and environment variables go first. new Uri also accepts plain local
                // paths such as C:\dir; a relative path throws, is logged, and returns false. Only
                // a file: URI is read through it, so a '#' stays in a plain path.
                var p = System.Environment.ExpandEnvironmentVariables(complexPath.Replace("\"", "").Trim());
                var uri = new Uri(p);
                var path = Path.GetFullPath(p.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? uri.LocalPath : p);
                if (HasAnyIllegalCharacters(path))
                    return false;
                var dtype = Utils.DriveUtils.GetValidDriveType(path);
                if (dtype == DriveUtils.ValidDriveType.Invalid)
                    return false;
                if (dtype == DriveUtils.ValidDriveType.Skip)
                    return true;
                if (Directory.Exists(path))
                    return true;
                if (Exclusions.IsExclusion_Folder(path))
                    return true;
            }
            catch (NotSupportedException nex)
            {
                Utils.Logger.Report_Error(nex, "FileUtils\nDirectoryExists", complexPath);
            }
            catch (Exception ex)
            {
                Utils.Logger.Report_Error(ex, "FileUtils\nDirectoryExists", complexPath);
            }
            return false;
        }

        public static bool IconExists(String complexPath)
        {
            if (String.IsNullOrEmpty(complexPath))
                return true;

            try
            {
                String s = complexPath.Replace("\"", "").Trim();
                if (s.StartsWith("@"))
                    s = s.Substring(1);
                if (s == "%1")
                    return true;
                int index = s.IndexOf(',');
                if (index >= 0)
                {
                    String p = s.Substring(0, index).Trim();
                    if (String.IsNullOrEmpty(p))
                        return true;
                    else
                        return FileExists(p);
                }
                else
                {
                    if (PathParseIconLocation(ref s) >= 0)
                    {
                        if (!String.IsNullOrEmpty(s))
                        {
                            if (FileExists(s))
                                return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Report_Error(ex, "FileUtils\nIconExists");
            }
            return false;
        }


        /// <summary>
        /// Tries a direct File.Exists first, then a case-insensitive substring match against the
        /// system exclusions, and only then parses the string. The loop returns on the first
        /// corrected path, so later quoted pieces are reached only if an earlier one throws. Bare
        /// names go to FileSearcher's parallel search, brace-wrapped names count as present, and
        /// absolute paths are checked by drive type and then by isFileExists.
        /// </summary>
        public static bool FileExists(String complexPath)
        {
            if (CancelRequested)
                return true;
            if (String.IsNullOrEmpty(complexPath))
                return false;

            if (File.Exists(complexPath))
                return true;

            // Matches anywhere in the string, so an exclusion item that appears inside a longer
            // path also counts.
            foreach (var exclusion in Exclusions.SystemExcludedItems)
                if (complexPath.ToLower().Contains(exclusion.ToLower()))
                    return true;

            try
            {
                foreach (var path in GetCorrectPaths(complexPath))
                {
                    if (CancelRequested)
                        return true;
                    if (String.IsNullOrEmpty(path))
                        continue;
                    try
                    {
                        var pathT = path.Trim();
                        if (!IsAbsolutePath(pathT))
                        {
                            if (pathT[0]=='{' && pathT[pathT.Length-1]=='}')
                                return true;

                            var paths = Utils.FileSearcher.SearchPath(pathT, true);
                            return (!String.IsNullOrEmpty(paths));
                        }
                        var dtype = Utils.DriveUtils.GetValidDriveType(pathT);
                        if (dtype == DriveUtils.ValidDriveType.Invalid)
                            return false;
                        if (dtype == DriveUtils.ValidDriveType.Skip)
                            return true;

                        return isFileExists(ref pathT);
                    }
                    catch (Exception ex)
                    {
                        Utils.Logger.Report_Error(ex, "FileUtils\nFileExists");
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Report_Error(ex, "FileUtils\nFileExistsOut");
            }
            return false;
        }

        /// <summary>
        /// Tries the path as given, then resolves a bare name through the search, which may set
        /// path to null. Next it tries the full path, then the path with ".exe" appended (so
        /// "C:\Tools\app" becomes "C:\Tools\app.exe") unless ".exe" already appears anywhere in it.
        /// Finally, on a 64-bit OS, it tries the sysnative alias for system32 or the native Program
        /// Files folder for the x86 one. Several branches store the resolved path back through ref.
        /// </summary>
        static bool isFileExists(ref String path)
        {
            if (CancelRequested)
                return true;
            if (String.IsNullOrEmpty(path))
                return true;

            if (path.Trim() == "%1")
                return true;

            if (File.Exists(path))
                return true;

            if (!IsAbsolutePath(path))
            {
                path = Utils.FileSearcher.SearchPath(path, true);
                // File.Exists returns false for null, so a failed search gives false here.
                return File.Exists(path);
            }

            String p;
            try
            {
                p = Path.GetFullPath(path);
                if (File.Exists(p))
                {
                    path = p;
                    return true;
                }
            }
            catch { }

            if (path.ToLower().Contains(".exe"))
                return false;

            p = path + ".exe";

            if (File.Exists(p))
            {
                path = p;
                return true;
            }

            try
            {
                p = Path.GetFullPath(path + ".exe");
                if (File.Exists(p))
                {
                    path = p;
                    return true;
                }
            }
            catch { }

            try
            {
                if (path.ToLower().Contains("system32") && Reg64Utils.Is64BitOS)
                {
                    p = path.ToLower().Replace("system32", "sysnative");
                    if (File.Exists(p))
                        return true;
                }
                else if (path.ToLower().Contains("\\program files (x86)\\") && Reg64Utils.Is64BitOS)
                {
                    p = path.ToLower().Replace("\\program files (x86)\\", "\\program files\\");
                    if (File.Exists(p))
                        return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Each part is cut at its first invalid character or comma, and its quotes are removed,
        /// before Path.Combine. It returns null for an empty path1, while cancelled, and when the
        /// cleanup or Path.Combine throws, because those exceptions are caught and logged.
        /// </summary>
        public static String PathCombine(String path1, String path2)
        {
            if (String.IsNullOrEmpty(path1))
                return null;
            try
            {
                var p1 = RemoveInvalidCharacters2(path1);
                if (!String.IsNullOrEmpty(path2))
                {
                    // If path1 already ends in path2, ignoring case, path1 is returned without
                    // appending it again. For example, ("C:\a\b", "b") gives "C:\a\b".
                    if (("\\" + p1.TrimEnd('\\').ToLower()).EndsWith("\\" + path2.ToLower()))
                        return p1;

                    p1 = Path.Combine(p1, RemoveInvalidCharacters2(path2));
                }
                return p1;
            }
            catch (Exception ex)
            {
                Utils.Logger.Report_Error(ex, "FileUtils\nPathCombine",
                                                                        String.Format("p1 = {0} ; p2 = {1}", path1, String.IsNullOrEmpty(path2) ? "" : path2));
            }
            return null;
        }

        /// <summary>
        /// Same cut as RemoveInvalidCharacters, then any quotes left are removed.
        /// </summary>
        static string RemoveInvalidCharacters2(string path)
        {
            if (CancelRequested)
                return null;
            if (String.IsNullOrEmpty(path))
                return path;
            var p = RemoveInvalidCharacters(path);
            if (String.IsNullOrEmpty(p))
                return p;
            return p.Replace("\"", "");
        }

        /// <summary>
        /// Works through the characters in list order, cutting the string just before the first
        /// occurrence of each one; an invalid character at index 0 gives "". For example,
        /// "C:\x\a.dll,-1064" becomes "C:\x\a.dll" at the comma.
        /// </summary>
        static String RemoveInvalidCharacters(String path)
        {
            if (CancelRequested)
                return null;
            if (String.IsNullOrEmpty(path))
                return path;
            foreach (var invalidPathChar in InvalidPathChars)
            {
                if (String.IsNullOrEmpty(path))
                    return path;
                if (path.IndexOf(invalidPathChar) != -1)
                {
                    int ind = path.IndexOf(invalidPathChar);
                    if (ind > 0)
                        path = path.Substring(0, ind);
                    else
                        return "";
                }
            }

            return path;
        }

        /// <summary>
        /// Fallback for strings whose arguments could not be separated by extension. It looks at
        /// the last space and the last separator before it. For example, with "C:/dir/app x y", the
        /// last space gives left "C:/dir/app x", and the '/' at 6 leads to a cut at the space at
        /// 10, giving "C:/dir/app". It returns true with a guess, false when nothing is left, and
        /// true with a null path while cancelled.
        /// </summary>
        public static bool _extractFileNameWithoutExtension(String srcpath, out String path)
        {
            path = null;

            if (String.IsNullOrEmpty(srcpath))
                return false;
            if (CancelRequested)
                return true;

            path = srcpath.Trim();
            try
            {

                while (true)
                {
                    if (String.IsNullOrEmpty(path))
                        return false;

                    // With no space, or a space only at index 0, the string is kept as it is.
                    int i = path.LastIndexOf(' ');
                    if (i < 1)
                        return true;

                    // (1)  zzzz.exe ssss
                    // (2)  yy yy.exe ssss
                    // (3) "pp:/uyyyu/zzzz.exe" xxx ssss
                    // (4) pp:/uyyyu/zzzz.exe xxx ssss

                    String left = path.Substring(0, i);

                    int z = left.LastIndexOfAny(new char[] { '\\', '/' });
                    String right = left;
                    path = right;
                    if (z >= 0)
                    {
                        // e.g.  (1), (2)

                        if (z > 1)
                        {
                            // The string is cut before that space, and the loop reruns on the
                            // shorter string.
                            if (right[z - 1] == ' ') // this is more likely to be the case (2))
                            {
                                path = right.Substring(0, z - 1);
                                continue;
                            }
                            int spaceInd = path.IndexOf(' ', z + 1);
                            if (spaceInd > 0)
                                path = path.Substring(0, spaceInd);
                            return true;
                        }


                        // e.g.  (3), (4) with multiple args - e.g. (4)
                        path = right.Substring(1);

                        // We proceed to check for a space after an exe in the substring, not from the very beginning: Otherwise it will fail for (2) kind of path
                        int spaceInd1 = path.IndexOf(' ', path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                        if (spaceInd1 > 0)
                            path = path.Substring(0, spaceInd1);   //  this is bound to work for (4)

                        return true;
                    }


                    // No separator lies before the last space, so only the text before that space
                    // is kept; for example, "zzzz.exe ssss" gives "zzzz.exe".
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Splits at the last dot and treats what follows, cut at its first space, as the
        /// extension. It accepts when that extension has no separator and the name part has no
        /// space after an inner dot; otherwise it shortens the string and retries. For example,
        /// "C:\Program Files\App\app.exe /s" gives extension "exe" and the path "C:\Program
        /// Files\App\app.exe". It returns false once no dot is left at index 1 or later.
        /// </summary>
        static bool _extractFileNameWithExtension(String srcpath, out String path)
        {
            path = srcpath;
            if (CancelRequested)
                return true;
            while (true)
            {
                if (String.IsNullOrEmpty(path))
                    return false;

                int dotInd = path.LastIndexOf('.');
                if (dotInd < 1)
                    return false;
                String right = path.Substring(0, dotInd);
                String extension = path.Substring(dotInd + 1);
                var left = right;
                path = left;

                int slashInd = right.LastIndexOfAny(new char[] { '\\', '/' });
                if (slashInd > 0)
                {
                    right = right.Substring(slashInd + 1);

                    if (slashInd > 1)
                    {
                        // Backtrack   c:/ssd sd/dsd/dfd/cd/c:\Wind \\u.exe  ---> c:/ssd sd/dsd/dfd/cd/c:\Wind
                        if (left[slashInd - 1] == ' ')
                        {
                            path = left.Substring(0, slashInd - 1);
                            continue;
                        }
                    }
                }

                // Handle cases like   'C:/Program Files (x86)/My Asus Service/My Asus Service.Exe'  error/warning
                int spaceIndDot = right.IndexOf('.');
                if (spaceIndDot >= 0)
                {
                    // indexOfDocDot check works for the following situations
                    //  'c:/file name/file name.exe'  
                    //  'c:/file name/file name.txt.exe'   
                    //  'c:/file name/file.name.txt.exe'    <---- even this works
                    // and fails for situations
                    //  'c:/file name/file.txt.exe'
                    //  'c:/file name/file  name.txt.exe'
                    int indexOfDocDot = right.IndexOf(' ', spaceIndDot + 1);
                    // if there is a space after a dot, then it is more likely to be cut into pieces 
                    if (indexOfDocDot >= 0)
                        continue;
                }
                int spaceIndExt = extension.IndexOf(' ');
                if (spaceIndExt > 0)
                    extension = extension.Substring(0, spaceIndExt);

                // A separator in the extension means the dot belonged to a folder name. For
                // example, "C:\my.dir\tool x" gives "dir\tool", so the loop retries on "C:\my",
                // finds no dot and returns false.
                if (extension.IndexOfAny(new char[] { '\\', '/' }) < 0)
                {
                    path = left + "." + extension;
                    return true;
                }
            }
        }

        /// <summary>
        /// Removes e.g. .exe file "C:\File1\File2.bat" /args
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static String RemoveFilePathArguments(String path)
        {
            if (CancelRequested)
                return null;
            if (String.IsNullOrEmpty(path))
                return null;
            String p = path.Trim();
            try
            {
                int i = p.IndexOf(':');
                if (i >= 0)
                {
                    int s = p.IndexOf(' ');
                    if (s >= 0 && s < i)
                    {
                        p = p.Substring(0, s);
                        return p;
                    }
                    //   "C:\System Volume Information\_restore{9FCA6B7F-0D60-465A-878A-53CE0EE9219D}\RP190\A0036510.exe"
                    //                                   "        C:\Windows\system32\uxtheme.dll,-1064
                    int k = p.IndexOf(':', i + 1);
                    if (k >= 0)
                    {
                        int subtr = 0;
                        for (int j = k; j > 0; j--)  //  "        C:\Windows\system32\uxtheme.dll,-1064
                        {
                            if (p[j] != ' ')
                                subtr++;
                            else
                            {
                                break;
                            }
                        }
                        p = p.Substring(0, k - subtr);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Report_Error(ex, "FileUtils\nRemoveFilePathArguments");
            }
            return p;
        }

        /// <summary>
        /// args is srcpath with every occurrence of path removed, then quotes removed and the
        /// result trimmed. For example, "\"C:\a\x.exe\" /s" gives path "C:\a\x.exe" and args "/s".
        /// When path is null, Replace throws, the exception is swallowed and args stays "".
        /// </summary>
        public static void ExtractFileNameAndArguments(String srcpath, out String path, out String args)
        {
            path = null;
            args = "";
            try
            {
                ExtractFileNameWithoutArguments(srcpath, out path);
            }
            catch
            {
            }
            finally
            {
                try
                {
                    args = srcpath.Replace(path, "").Replace("\"", "").Trim();
                }
                catch { }
            }
        }

        /// <summary>
        /// Takes the text between the first quote and the next quote only when a colon lies between
        /// them, so a quoted drive path qualifies but a quoted bare name does not; path is left
        /// unchanged when it returns false.
        /// </summary>
        private static bool IsFilePathInQuotes(String srcpath, ref String path) // e.g.   '"f:/views/ereree/sssts.exe" /d "f:\views\ereree\ssss\"'
        {
            int u = srcpath.IndexOf("\"");
            bool done = false;
            if (u >= 0)
            {
                var sl = srcpath.Substring(u + 1);
                int ind1 = sl.IndexOf(":");
                int ind3 = srcpath.Substring(u + 1).IndexOf("\"");

                if (ind3 >= 0 && ind1 >= 0 && ind1 < ind3)
                {
                    path = srcpath.Substring(u + 1, ind3);
                    done = true;
                }
            }
            return done;
        }

        static void ExtractFileNameWithoutArguments(String srcpath, out String path)
        {
            path = null;
            if (CancelRequested)
                return;
            if (String.IsNullOrEmpty(srcpath))
                return;
            try
            {
                if (!IsFilePathInQuotes(srcpath, ref path))
                    path = srcpath.Replace("\"", "").Trim();
                // If the whole string already names a file, it is kept intact, even with spaces or
                // commas in it.
                if (File.Exists(path))
                    return;

                // bad path assumes that we don't have any bad characters.
                path = RemoveInvalidCharacters(path);
                if (String.IsNullOrEmpty(path))
                    return;

                path = RemoveFilePathArguments(path);
                // A non-absolute string that holds a separator is cut to the text before the last
                // one. That result is returned as it stands when it has no space; otherwise the
                // heuristics below run.
                if (!IsAbsolutePath(path))
                {
                    int ind = path.LastIndexOfAny(new char[] { '\\', '/' });
                    if (ind >= 0)
                    {
                        path = path.Substring(0, ind).Trim();
                    }
                    if (path.IndexOf(' ') < 0)
                        return;
                }
                else
                {
                    if (File.Exists(path))
                        return;
                }

                String restr = path;
                // The extension-based split runs first; the split without an extension runs only
                // if the first finds nothing, and it works on the same input.
                if (_extractFileNameWithExtension(restr, out path))
                    return;

                if (_extractFileNameWithoutExtension(restr, out path))
                    return;


            }
            catch
            {
                path = null;
            }
        }

        /// <summary>
        /// Only the drive-letter forms "X:\" and "X:/" count, after quotes are removed and the
        /// string is trimmed. UNC paths and a bare "C:" count as not absolute, so callers send them
        /// down the search branches.
        /// </summary>
        public static bool IsAbsolutePath(String path)
        {
            if (String.IsNullOrEmpty(path))
                return false;
            var p = path.Replace("\"", "").Trim();
            if (p.Length < 3)
                return false;
            if (Char.IsLetter(p[0]) && p[1] == ':' && (p[2] == '\\' || p[2] == '/'))
                return true;
            return false;
        }

        public static void Stop()
        {
            CancelRequested = true;
        }

        public static void Reset()
        {
            CancelRequested = false;
        }

        /// <summary>
        /// File.Open with only a mode asks for read and write access with no sharing. Any
        /// IOException, which includes a missing file, and any other failure both report true, as
        /// does an empty name.
        /// </summary>
        public static bool IsFileLocked(String filePath)
        {
            if (String.IsNullOrEmpty(filePath))
                return true;

            try
            {
                using (File.Open(filePath, FileMode.Open))
                {
                }
            }
            catch (IOException )
            {
                return true;
            }
            catch (Exception ex)
            {
                Utils.Logger.Report_Error(ex, "FileUtils\nIsFileLocked");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Splits at the last separator. The folder part is checked against the invalid path
        /// characters and the name part against the stricter invalid file-name characters, so
        /// "C:\a\b?.exe" is rejected because of the '?'. With no separator, the whole string gets
        /// only the path check.
        /// </summary>
        static bool HasAnyIllegalCharacters(String path)
        {
            if (String.IsNullOrEmpty(path))
                return false;

            String dirName = path;
            String fname = "";


            int ind;
            if (!((ind = path.LastIndexOfAny(new char[] { '\\', '/' })) < 0))
            {
                dirName = path.Substring(0, ind);
                if (ind >= 0 && ind + 1 < path.Length)
                    fname = path.Substring(ind + 1);
            }
            if (dirName.Length > 0)
            {
                if (dirName.IndexOfAny(Path.GetInvalidPathChars()) != -1)
                    return true;
            }
            if (!String.IsNullOrEmpty(fname))
            {
                if (fname.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                    return true;
            }

            return false;

        }

        /// <summary>
        /// Parses c:/abc/def.exe and returns its path or null, if the file is an exclusion
        /// </summary>
        /// <param name="containsFileName"></param>
        /// <returns></returns>
        public static String ParseFileNameExclude(String containsFileName)
        {
            if (CancelRequested)
                return null;
            if (String.IsNullOrEmpty(containsFileName))
                return null;
            try
            {
                // No longer ensuring that the file exists. If the file does not exist, still return it.

                var p = GetCorrectPath(containsFileName);
                if (String.IsNullOrEmpty(p))
                    return null;

                if (!IsAbsolutePath(p)) // main checks for program files and Windows\System32
                {
                    foreach (var ex in Exclusions.SystemExcludedItems)
                        if (p.ToLower().Contains(ex.ToLower()))
                            return null;
                    p = Utils.FileSearcher.SearchPath(p, true);
                }

                if (!FileExists(p))
                    p = p;
                return p;
            }
            catch (Exception ex)
            {
                Utils.Logger.Report_Error(ex, "FileUtils\nParseFileName");
            }
            return null;
        }

        /// <summary>
        /// After the standard expansion, which leaves unknown variables as they are, any remaining
        /// %VsInstallDir% token is replaced, ignoring case. The replacement comes from
        /// VS100COMNTOOLS, or else from VsInstallDir, with its trailing separator trimmed and
        /// "Tools" changed to "IDE"; for example, "D:\VS\Common7\Tools\" becomes
        /// "D:\VS\Common7\IDE".
        /// </summary>
        static String ExpandEnvironmentVariables(String path)
        {
            if (CancelRequested)
                return null;
            if (String.IsNullOrEmpty(path))
                return null;
            String path1 = Environment.ExpandEnvironmentVariables(path);
            if (String.IsNullOrEmpty(path1))
                return null;
            if (path1.ToLower().Contains("%VsInstallDir%".ToLower()))
            {
                String vstoolsdir = Environment.GetEnvironmentVariable("VS100COMNTOOLS");
                if (String.IsNullOrEmpty(vstoolsdir))
                    vstoolsdir = Environment.GetEnvironmentVariable("VsInstallDir");
                if (String.IsNullOrEmpty(vstoolsdir))
                    return path1;
                if (vstoolsdir[vstoolsdir.Length - 1] == '\\' || vstoolsdir[vstoolsdir.Length - 1] == '/')
                    vstoolsdir = vstoolsdir.Remove(vstoolsdir.Length - 1);
                path1 = Regex.Replace(path1, "%VsInstallDir%", m => vstoolsdir.Replace("Tools", "IDE"), RegexOptions.IgnoreCase);
            }

            return path1;
        }

        public static DateTime FileTime2DateTime(System.Runtime.InteropServices.ComTypes.FILETIME fileTime)
        {
            // win32 filetime is "100 nanoseconds units since 1st of Januray 1601"

            DateTime dateTime = DateTime.MinValue;
            try
            {
                // The low word is cast to uint so that a negative int does not sign-extend into
                // the high bits; a low word of -1 adds 4294967295, not -1. Values that
                // FromFileTimeUtc rejects leave DateTime.MinValue.
                long hFT = (((long)fileTime.dwHighDateTime) << 32) + (uint)fileTime.dwLowDateTime;
                dateTime = DateTime.FromFileTimeUtc(hFT);
            }
            catch { }

            return dateTime;
        }
    }
}
