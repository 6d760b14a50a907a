/*
 * Keeps one shared set of seven weekday switches, each a PersistentBool in group "DaysOfTheWeek"
 * created with default true. parseJSON sets every day from a JSON object, Set changes one day by
 * name, and toJSON serializes the instance.
 */
using ValleMex.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ValleMex.UserSettings
{
    public class DaysOfTheWeek
    {
        private static DaysOfTheWeek _this;

        public PersistentBool Monday        = new PersistentBool("Monday", "DaysOfTheWeek", true);
        public PersistentBool Tuesday       = new PersistentBool("Tuesday", "DaysOfTheWeek", true);
        public PersistentBool Wednesday     = new PersistentBool("Wednesday", "DaysOfTheWeek", true);
        public PersistentBool Thursday      = new PersistentBool("Thursday", "DaysOfTheWeek", true);
        public PersistentBool Friday        = new PersistentBool("Friday", "DaysOfTheWeek", true);
        public PersistentBool Saturday      = new PersistentBool("Saturday", "DaysOfTheWeek", true);
        public PersistentBool Sunday        = new PersistentBool("Sunday", "DaysOfTheWeek", true);

        private DaysOfTheWeek()
        {
        }

        /// <summary>
        /// The instance is created on the first call and reused after that; the weekday fields load
        /// their stored values at that point, as their initializers run.
        /// </summary>
        public static DaysOfTheWeek GetInstance()
        {
            return _this ?? (_this = new DaysOfTheWeek());
        }

        public void parseJSON(string json)
        {
            JObject j = (JObject)JsonConvert.DeserializeObject(json);
            // Each key must be present and convertible to bool, or the cast throws; days already
            // assigned above keep their new values.
            Monday.Value = (bool)j["Monday"];
            Tuesday.Value = (bool)j["Tuesday"];
            Wednesday.Value = (bool)j["Wednesday"];
            Thursday.Value = (bool)j["Thursday"];
            Friday.Value = (bool)j["Friday"];
            Saturday.Value = (bool)j["Saturday"];
            Sunday.Value = (bool)j["Sunday"];
        }

        public void Set(string day, bool value)
        {
            // Names are compared exactly, so "monday" or "Mon" matches nothing and the call
            // changes nothing.
            if ("Monday" == day) Monday.Value     = value;
            else if ("Tuesday" == day) Tuesday.Value = value;
            else if ("Wednesday" == day) Wednesday.Value = value;
            else if ("Thursday" == day) Thursday.Value = value;
            else if ("Friday" == day) Friday.Value = value;
            else if ("Saturday" == day) Saturday.Value = value;
            else if ("Sunday" == day) Sunday.Value = value;
        }

        /// <summary>
        /// Json.NET writes public fields and properties, so each day comes out as an object holding
        /// its Value, for example "Monday":{"Value":true}.
        /// </summary>
        public string toJSON()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
