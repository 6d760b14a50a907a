// Stand-in for Windows' WMI (System.Management), which Mono does not implement. It answers
// "select ... from <Class> [where <Property> = '<value>']" from a machine-description file:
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
        private static readonly Regex SelectPattern = new Regex(
            @"^\s*select\s+.+?\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'?([^']*?)'?)?\s*$",
            RegexOptions.IgnoreCase);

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
            Match match = SelectPattern.Match(Query.QueryString);
            if (!match.Success)
                throw new NotSupportedException("The WMI stand-in answers only select queries: " + Query.QueryString);

            var found = new List<ManagementObject>();
            JArray instances = LoadMachine()[match.Groups[1].Value] as JArray;
            if (instances == null)
                return new ManagementObjectCollection(found);

            foreach (JObject instance in instances)
            {
                Dictionary<string, object> properties = instance.Properties().ToDictionary(
                    p => p.Name, p => p.Value is JValue ? ((JValue)p.Value).Value : (object)p.Value.ToString(),
                    StringComparer.OrdinalIgnoreCase);
                if (match.Groups[2].Success)
                {
                    object value;
                    properties.TryGetValue(match.Groups[2].Value, out value);
                    if (!string.Equals(Convert.ToString(value), match.Groups[3].Value, StringComparison.OrdinalIgnoreCase))
                        continue;
                }
                found.Add(new ManagementObject(properties));
            }
            return new ManagementObjectCollection(found);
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
