/*
 * Holds one shared instance of two text settings in group "DateAndTime", Date and Time, each built
 * with the current moment formatted as text as its third argument. parseJSON copies both strings
 * from a JSON object, and toJSON serializes the instance's public fields with Json.NET.
 */
using ValleMex.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace ValleMex.UserSettings
{
    public class DateAndTime
    {
        private static DateAndTime _this;
        
        public PersistentValue Date = new PersistentValue("Date", "DateAndTime", DateTime.Now.ToString("MM/dd/yyyy"));
        /// <summary>
        /// The 24-hour clock, e.g. 15:30.
        /// </summary>
        public PersistentValue Time = new PersistentValue("Time", "DateAndTime", DateTime.Now.ToString("HH:mm"));

        private DateAndTime()
        {
        }

        public static DateAndTime GetInstance()
        {
            return _this ?? (_this = new DateAndTime());
        }

        public void parseJSON(string json)
        {
            JObject j = (JObject)JsonConvert.DeserializeObject(json);
            // A missing key gives a null token, so ToString throws NullReferenceException before
            // any later value is set.
            Date.Value = j["Date"].ToString();
            Time.Value = j["Time"].ToString();
        }

        public string toJSON()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
