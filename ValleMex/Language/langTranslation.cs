using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace ValleMex.Language
{
    /// <summary>
    /// Builds a language copy of the web interface templates by replacing translation tags with
    /// text from the language's GUI file.
    /// </summary>
    class langTranslation
    {
        /// <summary>
        /// Main Function which includes queries and condtions to perform 
        /// create directories etc
        /// </summary>
        /// <param name="Language"></param>
        public static void langcnvrt(string Language)
        {
            // Output goes to WebUI\<language>, the same folder the translation file is read from,
            // so that file must already exist there.
            DirectoryCopy(Path.Combine("WebUI", "templates"), Path.Combine("WebUI", Language), true, Language);
        }

        /// <summary>
        /// The 'Copy' istelf is simple, except for the replacement of the key - 
        /// Proper writing and copying of files with encoding using System.Text library
        /// Was a bit of a hassle.
        /// The core of transcoding wihtout image and css and js manipulation
        /// Is written here.
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        /// <param name="Language"></param>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs, string Language)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            // Subdirectories are listed before the Exists check, so a missing source throws from
            // this call instead of the message below.
            DirectoryInfo[] dirs = dir.GetDirectories();
            
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();    
            // Marks whether the current line was already written while handling its tags.
            bool r = false;
            // Files already present in the destination are skipped, so rerunning only fills in
            // what is missing and never refreshes stale copies.
            foreach (FileInfo file in files)
            {
                // Files already present in the destination are left alone.
                if (File.Exists(destDirName + "//" + file?.ToString()))
                    continue;

                string temppath = Path.Combine(sourceDirName, file.Name);
                string finalpath = Path.Combine(destDirName, file.Name);
                string extension = Path.GetExtension(file.Extension);

                // Binary and style assets in this list are copied unchanged; every other extension
                // is treated as text and translated.
                string[] extensions = {".jpg",".png",".gif",".eot",".svg",".ttf",".woff",".otf",".css",".rtf"};
                int index = Array.IndexOf(extensions, extension);

                if (index == -1) 
                {
                    // Read the file into a string, translate it
                    string[] language = File.ReadAllLines(temppath);
                    // Read the Translation File.
                    // The translation file is reread for every text file; it uses lines of
                    // key=value, and text after a second '=' is dropped.
                    string[] Translation = File.ReadAllLines( "WebUI/" + Language + "/" + Language + "GUI.txt", Encoding.Default );

                    // Create a dictionary for the Translated Text.
                    Dictionary<string,string> TranslatedText = new Dictionary<string, string> { };
                    foreach (string item in Translation) 
                    {
                        // Lines without '=', blank ones among them, are skipped.
                        if (item.Contains("=")) 
                        {
                            string[] keyvalue = item.Split('=');
                            string result = "";
                            TranslatedText.TryGetValue(keyvalue[0], out result);
                            // The first non-empty value wins for a repeated key; later ones are ignored.
                            if (result == null || result == "") 
                            {
                                TranslatedText[keyvalue[0]] = keyvalue[1];
                            }
                        }
                    }

                    // CreateNew throws if the file exists; the existence check above normally
                    // prevents that. It is made only once the translation has been read.
                    var Stream = new FileStream(finalpath, FileMode.CreateNew);

                    /// Replace Text and Write the file out to the new file
                    try
                    {
                        using (StreamWriter outputFile = new StreamWriter(Stream, UTF8Encoding.UTF8))
                        {
                            for (int i = 0; i <= language.Length - 1; i++)
                            {
                                r = false;
                                // Matches tags like {l s='Scan now'}, with optional mod and js
                                // parts; group 1 is the source text used as the lookup key.
                                string pattern = @"\{l s='(((?!\{l s|}).)*[^\'])'( mod='.+')?( js=1)?\}";
                                MatchCollection lines = Regex.Matches(language[i], pattern, RegexOptions.IgnoreCase);
                                // Primary loop Create local variables, get every string that needs to be replaced in a given line. 
                                string linetmp = language[i];
                                foreach (Match Str in lines)
                                {
                                    // init variables, Translate value and repace it in language array, but not in file. 
                                    // So when there are multiple matches, the line does not get written multiple times.
                                    r = true;
                                    string srcText = Str.Groups[1].Value;
                                    string tolang = srcText;
                                    // Untranslated text falls back to the source text, so the tag
                                    // is removed and its English text kept.
                                    if (TranslatedText.ContainsKey(srcText))
                                        tolang = TranslatedText[srcText];
                                    // Semicolons are stripped from the translation before
                                    // insertion.
                                    linetmp = language[i].Replace(Str.ToString(), tolang.Replace(";", ""));
                                    // Iterative Replacement for every instance of the word.
                                    language[i] = linetmp;
                                    // check amount of tags on a given line. if there are multiple then r marks the line as a do-not-write command. 
                                    // that is for all lines. 
                                    if ( !(lines.Count > 1) )
                                        outputFile.WriteLine(linetmp);
                                    else
                                        r = false;
                                }
                                // writes lines that are not translated to a given language. 
                                if (!r)
                                    outputFile.WriteLine(linetmp);
                                // Flushed per line so partial output reaches disk before any later
                                // exception.
                                outputFile.Flush();

                            }
                        }
                        Stream.Dispose();
                        Stream.Close();
                    }
                    catch
                    {
                        // A partly written file is removed, so a later run writes it again.
                        Stream.Dispose();
                        File.Delete(finalpath);
                        throw;
                    }
                }
                else {
                    file.CopyTo(finalpath, true);
                }
            }
            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                // Recursion continues for every subfolder, passing the same language down.
                foreach (DirectoryInfo subdir in dirs)
                {
                    string destinationDir = subdir.Name;

                    // Skip all language specific folders that are not our language
                    if (subdir.Name.Contains("images") || subdir.Name.Contains("css") || subdir.Name.Contains("scripts"))
                    {
                        // Asset folders for other languages are skipped; folders with the plain
                        // names images, css or scripts are skipped too, since they are not the
                        // language-suffixed form.
                        if (subdir.Name != "images-" + Language && subdir.Name != "css-" + Language && subdir.Name != "scripts-" + Language)
                        {
                            continue;
                        }
                    }

                    // remove the language tags from the name for now, will need to be revoked on eventual removal of tags from html.
                    if (subdir.Name == "images-" + Language)
                        destinationDir = "images";
                    // A folder like css-fr is written as css, so templates can reference one fixed
                    // path for every language.
                    if (subdir.Name == "css-" + Language)
                        destinationDir = "css";
                    if (subdir.Name == "scripts-" + Language)
                        destinationDir = "scripts";

                    string temppath = Path.Combine(destDirName, destinationDir);
                    // Destination is built under the output folder, so nested structure is kept.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs, Language);
                }
            }
        }
    }
}
