/*
 * Holds one shared set of scan options: three PersistentBool switches that default to true and a
 * text DownloadFolder, all in group "ScanAreas". parseJSON replaces all four from a JSON object,
 * and toJSON serializes the instance.
 */
using ValleMex.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace ValleMex.UserSettings
{
    public class ScanAreas
    {
        private static ScanAreas _this;

        public PersistentBool IncludeSystemDevices        = new PersistentBool("IncludeSystemDevices", "ScanAreas", true);
        public PersistentBool IncludeUnplugged            = new PersistentBool("IncludeUnplugged", "ScanAreas", true);
        public PersistentBool IncludeBrandedDriversOnly   = new PersistentBool("IncludeBrandedDriversOnly", "ScanAreas", true);
        public PersistentValue DownloadFolder             = new PersistentValue("DownloadFolder", "ScanAreas");


        private ScanAreas()
        {
        }

        public static ScanAreas GetInstance()
        {
            return _this ?? (_this= new ScanAreas());
        }

        public void parseJSON(string json)
        {
            JObject j = (JObject)JsonConvert.DeserializeObject(json);
            IncludeSystemDevices.Value = (bool)j["IncludeSystemDevices"];
            IncludeUnplugged.Value = (bool)j["IncludeUnplugged"];
            IncludeBrandedDriversOnly.Value = (bool)j["IncludeBrandedDriversOnly"];
            // Unlike the bool casts above, a string cast yields null for a missing or JSON-null
            // key instead of throwing, and that null is assigned.
            DownloadFolder.Value = (string)j["DownloadFolder"];
        }

        public string toJSON()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
