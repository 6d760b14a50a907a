/*
 * Finds a program by bare file name by walking the directory trees under a fixed set of system
 * folders, and caches each hit as a name-to-path pair that can be saved to and loaded from an XML
 * file. SearchPath chooses between two modes: a sequential search that tries the roots in order,
 * and SearchPathM, which queues one thread-pool work item per root and waits for all of them. Both
 * modes first return absolute names unchanged and then look the name up in FoundFiles before any
 * disk walk starts. The recursive SearchFiles does the walking, and all searches share the static
 * CancelRequested flag and the start timestamp behind the 30-second limit. In parallel mode,
 * WaitHandles, threadBarrierCount and matchedFiles are set up before the workers are queued and
 * read only after WaitAll returns.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Threading;


using ValleMex.Registry;

namespace ValleMex.Utils
{
    public class FileSearcher
    {
        /// <summary>
        /// One cache entry: Name is the bare name that was searched for, and Path is the full path
        /// that was found. The public parameterless constructor and the settable properties let
        /// XmlSerializer round-trip a List of these.
        /// </summary>
        [Serializable]
        public class FileAndPath
        {
            public String Name { get; set; }
            public String Path { get; set; }

            public FileAndPath()
            {
                Name = "";
                Path = "";
            }

            public FileAndPath(String name, String path)
            {
                Name = name;
                Path = path;
            }

            /// <summary>
            /// Shows the directory, not the full path; for example, Name "app.exe" with Path
            /// "C:\Tools\app.exe" gives "app.exe in C:\Tools". If either value is null or empty,
            /// the result is "Empty".
            /// </summary>
            public override string ToString()
            {
                if (String.IsNullOrEmpty(Name))
                    return "Empty";

                if (String.IsNullOrEmpty(Path))
                    return "Empty";

                return String.Format("{0} in {1}", Name, System.IO.Path.GetDirectoryName(Path));
            }
        }

        /// <summary>
        /// Time the current search began; SearchFiles compares every call against it. In parallel
        /// mode all workers share one value, so the limit covers the whole run. The sequential
        /// SearchPath resets it for each root.
        /// </summary>
        static DateTime start;
        static List<FileAndPath> foundFiles;

        /// <summary>
        /// Loads the default file on first access. Because LoadFoundFiles assigns a list even when
        /// the file is missing or unreadable, SearchPath and SearchPathM can add to foundFiles
        /// after iterating this property.
        /// </summary>
        public static List<FileAndPath> FoundFiles
        {
            get
            {
                if (foundFiles == null)
                {
                    LoadFoundFiles();
                    return foundFiles;
                }
                else
                    return foundFiles;
            }
        }

        /// <summary>
        /// The search roots, in order; the array length also fixes how many workers and wait
        /// handles SearchPathM creates. The Replace maps the x86 folder name to the native "Program
        /// Files" folder, which matters when the process reports the x86 folder. SearchFiles skips
        /// these folders when it meets them as subfolders, so each one is walked only from its own
        /// entry.
        /// </summary>
        static String[] defaultDirs = { Optimization.ProgramFilesx86(),
                                        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Replace("Program Files (x86)", "Program Files"),
                                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.System),
                                        Environment.GetEnvironmentVariable("windir") + "\\System",
                                        Environment.GetEnvironmentVariable("windir") };
        /// <summary>
        /// 30000 ms, or 30 seconds after start. Once that time has passed, each further SearchFiles
        /// call returns null, which its caller treats as no match.
        /// </summary>
        static int limit_ms = 30000;

        /// <summary>
        /// A relative name, so it resolves against the process's current working directory.
        /// </summary>
        static String foundFiles_FileName = "ff.bin";

        /// <summary>
        /// Set by Stop and cleared by Reset; while it is set, every search entry point returns
        /// null.
        /// </summary>
        public static bool CancelRequested { get; private set; }

        /// <summary>
        /// Writes the list as XML, and FileMode.Create truncates any existing file. Nothing is
        /// written when the list is null or empty, so an empty cache does not overwrite a saved
        /// one. Any serializer or I/O exception is swallowed.
        /// </summary>
        public static void SaveFoundFiles(String fileName)
        {
            if (String.IsNullOrEmpty(fileName))
                return;
            if (foundFiles == null || foundFiles.Count < 1)
                return;
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(List<FileAndPath>));
                if (s != null)
                {
                    using (FileStream f = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        s.Serialize(f, foundFiles);
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        public static void SaveFoundFiles()
        {
            SaveFoundFiles(foundFiles_FileName);
        }

        public static void LoadFoundFiles()
        {
            LoadFoundFiles(foundFiles_FileName);
        }

        /// <summary>
        /// Replaces the in-memory cache, discarding entries added since the last load. The empty
        /// list is assigned first, so a missing file, or a Deserialize call that throws before the
        /// assignment, leaves an empty cache rather than null.
        /// </summary>
        public static void LoadFoundFiles(String fileName)
        {
            foundFiles = new List<FileAndPath>();
            if (String.IsNullOrEmpty(fileName))
                return;
            if (!File.Exists(fileName))
                return;
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(List<FileAndPath>));
                if (s != null)
                {
                    using (FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        foundFiles = s.Deserialize(f) as List<FileAndPath>;
                    }
                    if (foundFiles == null)
                        foundFiles = new List<FileAndPath>();
                }
            }
            catch (Exception )
            {
            }
        }

        #region Static GetFiles and Stop methods

        /// <summary>
        /// Counter from which each worker takes a fallback handle index before it reads its own
        /// index from the data; SearchPathM resets it to -1 before queueing.
        /// </summary>
        static int current_handle_index = -1;

        /// <summary>
        /// Thread-pool callback. data is object[] { root index, root folder, file name }. It
        /// searches one root for the first match, decrements the running-worker count, stops the
        /// other workers on a match or when it is the last one to finish, and sets its wait handle
        /// in finally, so the early returns also signal SearchPathM.
        /// </summary>
        static void search(object data)
        {
            bool send_cancel = false;
            List<String> res = null;
            int handleIndex = current_handle_index ++;
            try
            {
                if (data == null)
                    return;

                object[] objs = data as object[];
                if (objs == null || objs.Length < 1)
                    return;
                int i;
                // The boxed int is round-tripped through text; if parsing fails, i is 0.
                int.TryParse(objs[0].ToString(), out i);
                // Only an index inside WaitHandles is taken; otherwise handleIndex keeps the counter
                // value, so every worker still signals some handle in the finally block.
                if (i >= 0 && i < WaitHandles.Length)
                    handleIndex = i;
                String root = objs[1].ToString();
                if (String.IsNullOrEmpty(root))
                    return;
                String file = objs[2].ToString();
                if (String.IsNullOrEmpty(file))
                    return;

                // getFirstOnly is true, so SearchFiles returns as soon as one file matches.
                res =  SearchFiles(root, file, true);

                if (res != null && res .Count > 0)
                    send_cancel = true;

            }
            catch (Exception ex)
            {
                Utils.Logger.Report_Error(ex, "FileSearcher\nThreadPoolCallback");
            }
            finally
            {
                // Workers finish concurrently, so the shared count is changed only through
                // Interlocked.
                Interlocked.Decrement(ref threadBarrierCount);

                // On a match, Stop sets CancelRequested so the other workers' SearchFiles calls
                // return null at their next check. The counter is raised again so later finishers
                // do not take the branch; only a match is kept in matchedFiles.
                if (send_cancel == true || Interlocked.Read(ref threadBarrierCount) <= 0)
                {
                    Interlocked.Increment(ref threadBarrierCount);
                    Stop();
                    // matchedFiles is read by SearchPathM only after WaitAll returns; it stays null
                    // when no worker finds the file.
                    if (send_cancel)
                        matchedFiles = res;
                }
                // This sits outside the if, so a worker signals whether or not it found anything.
                WaitHandles[handleIndex].Set();
            }

        }

        /// <summary>
        /// One event per root; SearchPathM creates them fresh for each search and closes them after
        /// WaitAll.
        /// </summary>
        static ManualResetEvent[] WaitHandles;
        /// <summary>
        /// Number of workers not yet finished; it starts at the root count.
        /// </summary>
        static long threadBarrierCount;
        static List<String> matchedFiles;

        /// <summary>
        /// Parallel form of SearchPath. It returns early on cancellation, on an empty name, on an
        /// absolute name or on a cache hit; otherwise it queues one worker per root and blocks
        /// until all have signalled. A matching worker calls Stop, so the others quit at their next
        /// check. The result therefore comes from whichever worker stored matchedFiles, not from
        /// the root order that the sequential search follows.
        /// </summary>
        static String SearchPathM(String complexFileName)
        {
            if (CancelRequested)
                return null;
            if (String.IsNullOrEmpty(complexFileName))
                return null;
            // Expands environment variables and strips quotes and arguments, leaving the bare name
            // or path.
            String fileName = FileUtils.ExtractPath(complexFileName);

            // An absolute name is returned as it is, without checking that the file exists.
            if (FileUtils.IsAbsolutePath(fileName))
                return fileName;

            // Exact, case-sensitive match on the cached name.
            foreach (FileAndPath faf in FoundFiles)
            {
                if (faf.Name == fileName)
                    return faf.Path;
            }

            WaitHandles = new ManualResetEvent[defaultDirs.Length];
            threadBarrierCount = defaultDirs.Length;


            current_handle_index = -1;
            matchedFiles = null;
            start = DateTime.Now;
            for (int i = 0; i < defaultDirs.Length; ++i)
            {

                WaitHandles[i] = new ManualResetEvent(false);

                ThreadPool.QueueUserWorkItem(
                    new WaitCallback(search), new object[] { i, defaultDirs[i], fileName });
            }

            var handles =  WaitHandles ;
            WaitHandle.WaitAll(handles);
            foreach (ManualResetEvent handle in handles)
                handle.Close();
            // Clears the cancel flag that a matching worker set; without this, every later search
            // would return null at once. It also clears a Stop issued by an outside caller.
            Reset();


            var res = matchedFiles;
            if (res == null || res.Count < 1)
                return null;
            String s = res[0];
            // Updates the cache in memory only; SaveFoundFiles must be called to persist it.
            foundFiles.Add(new FileAndPath(fileName, s));
            return s;
        }

        /// <summary>
        /// Tries to find a file and returns its entire path.
        /// Skips file paths that are not valid, i.e. offered by drivers that are missing
        /// Tries to find a file into Program files (x86) or custom location, for example
        /// chrome.exe may be found into Program Files (x86) folder but can also be teleported into
        /// a user defined folder. Then a file search can be performed on different custom folders.
        /// </summary>
        /// <param name="complexFileName">Should contain both path and filename and extension;
        /// e.g. chrome.exe, See DriverUtils.ParseFilePathAndArguments(...)</param>
        /// <returns>Returns file path if found, otherwise returns null</returns>
        public static String SearchPath(String complexFileName, bool useMultithreading)
        {
            if (useMultithreading)
                return SearchPathM(complexFileName);
            else
                return SearchPath(complexFileName);
        }


        /// <summary>
        /// Tries the roots in array order, and the first root that yields a match wins. start is
        /// reset before each root, so each root gets its own 30-second limit.
        /// </summary>
        static String SearchPath(String complexFileName)
        {
            if (CancelRequested)
                return null;

            if (String.IsNullOrEmpty(complexFileName))
                return null;

            String fileName = FileUtils.ExtractPath(complexFileName);

            if (FileUtils.IsAbsolutePath(fileName))
                return fileName;

            foreach (FileAndPath faf in FoundFiles)
            {
                if (faf.Name == fileName)
                    return faf.Path;
            }

            foreach (String root in defaultDirs)
            {
                if (CancelRequested)
                    return null;
                start = DateTime.Now;
                List<String> files = SearchFiles(root, fileName, true);
                if (files == null || files.Count < 1)
                {
                    // app not found, continue
                    continue;
                }
                String s = files[0];
                foundFiles.Add(new FileAndPath(fileName, s));
                return s;
            }
            return null;
        }

        /// <summary>
        /// Depth-first walk. For each pattern it lists only the top directory, then recurses into
        /// each subdirectory, skipping any that equals a default root when compared
        /// case-insensitively. With getFirstOnly, it returns as soon as any list is non-empty. It
        /// returns null on cancellation, on timeout, or on an empty root or pattern list, and
        /// otherwise the matches gathered so far.
        /// </summary>
        public static List<String> SearchFiles(String root, String[] patterns, bool getFirstOnly)
        {
            if (CancelRequested)
                return null;

            // Checked once per call, that is, once per directory, so a single large listing is not
            // cut short.
            if ((DateTime.Now - start).TotalMilliseconds > limit_ms)
                return null;

            if (String.IsNullOrEmpty(root))
                return null;

            if (patterns == null || patterns.Length < 1)
                return null;

            List<String> found = new List<String>();

            try
            {
                foreach (String pattern in patterns)
                {
                    if (CancelRequested)
                        return null;
                    // A pattern whose listing throws is skipped, and the remaining patterns are
                    // still tried.
                    try
                    {
                        string[] files = System.IO.Directory.GetFiles(root, pattern, SearchOption.TopDirectoryOnly);
                        if (files == null || files.Length < 1)
                        {
                            continue;
                        }
                        found.AddRange(files);
                        if (getFirstOnly)
                            return found;
                    }
                    catch
                    { }
                }
                // If this throws, for example on a folder the process may not list, the outer
                // catch returns the files already found at this level.
                string[] dirs = System.IO.Directory.GetDirectories(root);
                if (dirs == null || dirs.Length < 1)
                    return found;

                foreach (var dir in dirs)
                {
                    if (CancelRequested)
                        return null;
                    bool IsSearched = false;
                    // Full-path comparison; for example, while walking the windir root, the
                    // subfolders "System" and "System32" are skipped because each is its own root.
                    foreach (var defaultDir in defaultDirs)
                    {
                        if (defaultDir.ToLower() == dir.ToLower())
                        {
                            IsSearched = true;
                            break;
                        }
                    }
                    if (IsSearched)
                        continue;

                    // A null result from a cancelled or timed-out nested call is treated like no
                    // match, and the next loop check or call then stops the walk.
                    List<String> foundInDir = SearchFiles(dir, patterns, getFirstOnly);
                    if (foundInDir == null || foundInDir.Count < 1)
                        continue;
                    found.AddRange(foundInDir.ToArray());
                    if (getFirstOnly)
                        return found;
                }
            }
            catch { }
            return found;
        }

        public static List<String> SearchFiles(String root, String pattern, bool getFirstOnly = false)
        {
            return SearchFiles(root, new string[] { pattern }, getFirstOnly);
        }

        /// <summary>
        /// Only sets the flag; running searches notice it at their next check, and no thread is
        /// interrupted.
        /// </summary>
        public static void Stop()
        {
            CancelRequested = true;
        }

        public static void Reset()
        {
            CancelRequested = false;
        }
        #endregion


    }
}
