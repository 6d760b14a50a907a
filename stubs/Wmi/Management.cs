// Stand-in for Windows' WMI (System.Management), which Mono does not implement. It answers
// "select ... from <Class> [where <Property> = '<value>']" and
// "associators of {<Class>.<Key>='<value>'} where AssocClass=<AssocClass>" from a machine-description file:
// the file named by the WMI_MACHINE environment variable, else machine.json beside this
// assembly. Only the members the project calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace System.Management
{
    public class ObjectQuery
    {
        public string QueryString { get; protected set; }

        public ObjectQuery(string query)
        {
            QueryString = query;
        }
    }

    public class SelectQuery : ObjectQuery
    {
        /// <summary>
        /// Takes a whole query or, as in WMI, just a class name.
        /// </summary>
        public SelectQuery(string queryOrClassName)
            : base(queryOrClassName.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase)
                  ? queryOrClassName : "select * from " + queryOrClassName)
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        /// <summary>
        /// A property the machine does not describe reads as null, as an unset WMI property.
        /// </summary>
        public object this[string propertyName]
        {
            // A name the class does not have at all also reads as null here, while
            // System.Management throws ManagementException (Not found).
            get
            {
                object value;
                return _properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public int Count
        {
            get { return _objects.Count; }
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        /// <summary>
        /// The where part takes one equality only, compared as text ignoring case; a query with
        /// further conditions matches nothing or is refused, where WMI applies them all.
        /// </summary>
        private static readonly Regex SelectPattern = new Regex(
            @"^\s*select\s+.+?\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'?([^']*?)'?)?\s*$",
            RegexOptions.IgnoreCase);
        private static readonly Regex AssociatorsPattern = new Regex(
            @"^\s*associators\s+of\s+\{(.+)\}\s+where\s+AssocClass\s*=\s*(\w+)\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex ReferencePattern = new Regex(@"^\s*(\w+)\.(\w+)\s*=\s*'?(.*?)'?\s*$");

        public ObjectQuery Query { get; set; }

        public ManagementObjectSearcher()
        {
        }

        public ManagementObjectSearcher(string queryString)
        {
            Query = new ObjectQuery(queryString);
        }

        public ManagementObjectSearcher(ObjectQuery query)
        {
            Query = query;
        }

        public ManagementObjectCollection Get()
        {
            JObject machine = LoadMachine();
            Match associators = AssociatorsPattern.Match(Query.QueryString);
            if (associators.Success)
                return new ManagementObjectCollection(Associators(machine, associators.Groups[1].Value, associators.Groups[2].Value));

            Match match = SelectPattern.Match(Query.QueryString);
            if (!match.Success)
                throw new NotSupportedException("The WMI stand-in answers only select and associators queries: " + Query.QueryString);
            return new ManagementObjectCollection(Instances(machine, match.Groups[1].Value,
                match.Groups[2].Success ? match.Groups[2].Value : null, match.Groups[3].Value));
        }

        /// <summary>
        /// An association instance names its two ends, Antecedent and Dependent, as
        /// "<Class>.<Key>='<value>'"; the answer is the instances at the other end.
        /// </summary>
        private static List<ManagementObject> Associators(JObject machine, string objectPath, string assocClass)
        {
            Match from = ReferencePattern.Match(objectPath);
            var found = new List<ManagementObject>();
            foreach (ManagementObject link in Instances(machine, assocClass, null, null))
            {
                foreach (string[] ends in new[] { new[] { "Antecedent", "Dependent" }, new[] { "Dependent", "Antecedent" } })
                {
                    Match end = ReferencePattern.Match(Convert.ToString(link[ends[0]]));
                    if (!end.Success || Enumerable.Range(1, 3).Any(i =>
                            !string.Equals(end.Groups[i].Value, from.Groups[i].Value, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    Match other = ReferencePattern.Match(Convert.ToString(link[ends[1]]));
                    found.AddRange(Instances(machine, other.Groups[1].Value, other.Groups[2].Value, other.Groups[3].Value));
                }
            }
            return found;
        }

        private static List<ManagementObject> Instances(JObject machine, string className, string property, string value)
        {
            var found = new List<ManagementObject>();
            JArray instances = machine[className] as JArray;
            // A class missing from the machine file gives an empty result here, where WMI throws
            // ManagementException for a class it does not know.
            if (instances == null)
                return found;

            foreach (JObject instance in instances)
            {
                // JSON numbers come back as Int64 or Double and arrays as JSON text, not as WMI's
                // UInt32 or string arrays, so a cast such as (uint) that works on Windows fails
                // here.
                Dictionary<string, object> properties = instance.Properties().ToDictionary(
                    p => p.Name, p => p.Value is JValue ? ((JValue)p.Value).Value : (object)p.Value.ToString(),
                    StringComparer.OrdinalIgnoreCase);
                if (property != null)
                {
                    object actual;
                    properties.TryGetValue(property, out actual);
                    if (!string.Equals(Convert.ToString(actual), value, StringComparison.OrdinalIgnoreCase))
                        continue;
                }
                found.Add(new ManagementObject(properties));
            }
            return found;
        }

        private static JObject LoadMachine()
        {
            string file = Environment.GetEnvironmentVariable("WMI_MACHINE");
            if (string.IsNullOrEmpty(file))
                file = Path.Combine(Path.GetDirectoryName(typeof(ManagementObjectSearcher).Assembly.Location), "machine.json");
            return JObject.Parse(File.ReadAllText(file));
        }
    }
}
