/*
 * Holds one shared set of eighteen optimizer area switches, each a PersistentBool in group
 * "OptimizerAreas" whose key equals its field name and whose default is true. parseJSON overwrites
 * all eighteen from a JSON object in declaration order, and toJSON serializes the instance with
 * Json.NET.
 */
using ValleMex.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ValleMex.UserSettings
{
    public class OptimizerAreas
    {
        /// <summary>
        /// Backing field for GetInstance; it stays null until the first call.
        /// </summary>
        private static OptimizerAreas _this;

        /// <summary>
        /// The initializers run in declaration order when the single instance is built, each
        /// loading its stored value through PersistentBool's constructor.
        /// </summary>
        public PersistentBool System_related_errors         = new PersistentBool("System_related_errors", "OptimizerAreas", true);
        public PersistentBool Explorer                      = new PersistentBool("Explorer", "OptimizerAreas", true);
        public PersistentBool File_Path_Reference           = new PersistentBool("File_Path_Reference", "OptimizerAreas", true);
        public PersistentBool Help_Files                    = new PersistentBool("Help_Files", "OptimizerAreas", true);
        public PersistentBool Fonts                         = new PersistentBool("Fonts", "OptimizerAreas", true);
        public PersistentBool Shell_Extensions              = new PersistentBool("Shell_Extensions", "OptimizerAreas", true);
        public PersistentBool Uninstall_Entries             = new PersistentBool("Uninstall_Entries", "OptimizerAreas", true);
        /// <summary>
        /// COM_and_ActiveX_errors and ActiveX_and_COM are separate keys with separate stored
        /// values; renaming either changes which stored value it reads.
        /// </summary>
        public PersistentBool COM_and_ActiveX_errors        = new PersistentBool("COM_and_ActiveX_errors", "OptimizerAreas", true);
        public PersistentBool ActiveX_and_COM               = new PersistentBool("ActiveX_and_COM", "OptimizerAreas", true);
        public PersistentBool Shared_Dlls                   = new PersistentBool("Shared_Dlls", "OptimizerAreas", true);
        public PersistentBool Startup_errors                = new PersistentBool("Startup_errors", "OptimizerAreas", true);
        public PersistentBool Application_Paths             = new PersistentBool("Application_Paths", "OptimizerAreas", true);
        public PersistentBool Application_Settings          = new PersistentBool("Application_Settings", "OptimizerAreas", true);
        public PersistentBool Startup_Items                 = new PersistentBool("Startup_Items", "OptimizerAreas", true);
        public PersistentBool Junk_files_errors             = new PersistentBool("Junk_files_errors", "OptimizerAreas", true);
        /// <summary>
        /// Junk_files_errors and Junk_Files differ in more than case and are likewise independent
        /// keys.
        /// </summary>
        public PersistentBool Junk_Files                    = new PersistentBool("Junk_Files", "OptimizerAreas", true);
        public PersistentBool Recent_Docs                   = new PersistentBool("Recent_Docs", "OptimizerAreas", true);
        public PersistentBool Shortcuts                     = new PersistentBool("Shortcuts", "OptimizerAreas", true);


        /// <summary>
        /// The constructor is private, so GetInstance is the only way to build the object.
        /// </summary>
        private OptimizerAreas()
        {
        }

        public static OptimizerAreas GetInstance()
        {
            return _this ?? (_this = new OptimizerAreas());
        }

        public void parseJSON(string json)
        {
            // The cast to JObject throws InvalidCastException if the text is a JSON array or a
            // plain value rather than an object.
            JObject j = (JObject)JsonConvert.DeserializeObject(json);
            // Every key is required: a missing or non-boolean entry throws at its line, leaving
            // the areas assigned before it already changed.
            System_related_errors.Value = (bool)j["System_related_errors"];
            Explorer.Value = (bool)j["Explorer"];
            File_Path_Reference.Value = (bool)j["File_Path_Reference"];
            Help_Files.Value = (bool)j["Help_Files"];
            Fonts.Value = (bool)j["Fonts"];
            Shell_Extensions.Value = (bool)j["Shell_Extensions"];
            Uninstall_Entries.Value = (bool)j["Uninstall_Entries"];
            COM_and_ActiveX_errors.Value = (bool)j["COM_and_ActiveX_errors"];
            ActiveX_and_COM.Value = (bool)j["ActiveX_and_COM"];
            Shared_Dlls.Value = (bool)j["Shared_Dlls"];
            Startup_errors.Value = (bool)j["Startup_errors"];
            Application_Paths.Value = (bool)j["Application_Paths"];
            Application_Settings.Value = (bool)j["Application_Settings"];
            Startup_Items.Value = (bool)j["Startup_Items"];
            Junk_files_errors.Value = (bool)j["Junk_files_errors"];
            Junk_Files.Value = (bool)j["Junk_Files"];
            Recent_Docs.Value = (bool)j["Recent_Docs"];
            Shortcuts.Value = (bool)j["Shortcuts"];
        }

        /// <summary>
        /// Each field serializes as an object holding its Value, for example
        /// "Explorer":{"Value":true}.
        /// </summary>
        public string toJSON()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
