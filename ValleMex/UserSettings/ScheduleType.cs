/*
 * Keeps one shared schedule choice, the text setting Id in group "ScheduleType" built with
 * "option4" as its third argument; parseJSON and toJSON move it to and from JSON.
 */
using ValleMex.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ValleMex.UserSettings
{
    public class ScheduleType
    {
        private static ScheduleType _this;

        public PersistentValue Id = new PersistentValue("Id", "ScheduleType", "option4");

        private ScheduleType()
        {

        }

        public static ScheduleType GetInstance()
        {
            return _this ?? (_this = new ScheduleType() );
        }

        public void parseJSON( string json)
        {
            JObject j = (JObject)JsonConvert.DeserializeObject(json);
            // Any JSON value is turned into text, so a number 3 is stored as "3".
            Id.Value = j["Id"].ToString();
        }

        public string toJSON()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
