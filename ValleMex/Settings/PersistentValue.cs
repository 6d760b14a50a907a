using Microsoft.Win32;

namespace ValleMex.Settings
{
    /*
    * To use: 
    * Where your variable is declared, define it's Name, GroupName, and default value.  
    * The value is kept in the current user's registry, one key per group.
    */
    public class PersistentValue
    {
        private const string ROOT_KEY = "Software\\DFP\\Settings\\";

        /// <summary>
        /// Reads the stored string each time, so instances sharing an id and group see each
        /// other's writes. Nothing stored reads as "".
        /// </summary>
        public string Value
        {
            get
            {
                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_keyPath))
                {
                    object stored = key == null ? null : key.GetValue(_id);
                    return stored == null ? "" : stored.ToString();
                }
            }
            set
            {
                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_keyPath))
                {
                    key.SetValue(_id, value ?? "");
                }
            }
        }

        private string _id;
        private string _keyPath;

        /// <summary>
        /// A default is saved when nothing is stored yet, so it keeps the value of the first run.
        /// </summary>
        public PersistentValue(string id, string group = null, string defaultValue = null)
        {
            _id = id;
            _keyPath = ROOT_KEY + (group ?? "Default");

            if (defaultValue != null && Value == "")
                Value = defaultValue;
        }
    }
}
