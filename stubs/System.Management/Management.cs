// A stand-in for Windows Management Instrumentation (WMI), for running off Windows. It answers
// the program's queries from the repository folder that the environment variable WMI_REPOSITORY
// names: one file a namespace (root\cimv2 in root/cimv2.ini, root\wmi in root/wmi.ini), where
// each [ClassName] line starts one instance and each Property=Value line under it sets one
// property: TRUE or FALSE is a bool, {n, n, ...} a byte[], anything else the string itself.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementScope
    {
        internal readonly string Path;

        public ManagementScope(string path)
        {
            Path = path;
        }
    }

    public class ObjectQuery
    {
        internal readonly string QueryString;

        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }
    }

    public class PropertyData
    {
        public object Value { get; internal set; }
    }

    public class ManagementObject
    {
        public Dictionary<string, PropertyData> Properties { get; } = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The property's value, or null where the instance does not have it.
        /// </summary>
        public object this[string propertyName]
        {
            // WMI throws a ManagementException when asked for a property the class does not
            // define, where this stub gives null.
            get { return Properties.TryGetValue(propertyName, out PropertyData property) ? property.Value : null; }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return instances.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            // The whole path is taken as a class name in root\cimv2; WMI also accepts a server and
            // namespace in this path, which this stub would take as part of the name.
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return Repository.Instances(Repository.DefaultNamespace, className);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementScope Scope { get; set; } = new ManagementScope(Repository.DefaultNamespace);

        public ObjectQuery Query { get; set; }

        public ManagementObjectSearcher(string queryString)
        {
            Query = new ObjectQuery(queryString);
        }

        public ManagementObjectCollection Get()
        {
            // In this stub only the class name after FROM is used and any WHERE clause or property
            // list is ignored, so every instance of that class comes back; WMI itself filters the
            // instances by the query.
            Match from = Regex.Match(Query.QueryString, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase);
            return Repository.Instances(Scope.Path, from.Groups[1].Value);
        }

        public void Dispose()
        {
        }
    }

    internal static class Repository
    {
        internal const string DefaultNamespace = "root\\cimv2";

        /// <summary>
        /// Reads the instances of one class from the namespace's file.
        /// </summary>
        internal static ManagementObjectCollection Instances(string namespacePath, string className)
        {
            string file = Path.Combine(Environment.GetEnvironmentVariable("WMI_REPOSITORY") ?? "",
                namespacePath.Trim('\\').Replace('\\', '/').ToLowerInvariant() + ".ini");
            if (!File.Exists(file))
                throw new ManagementException("Invalid namespace");
            var instances = new List<ManagementObject>();
            ManagementObject instance = null;
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()))
            {
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    instance = new ManagementObject();
                    if (string.Equals(line.Trim('[', ']'), className, StringComparison.OrdinalIgnoreCase))
                        instances.Add(instance);
                }
                else if (instance != null && equals > 0)
                {
                    instance.Properties[line.Substring(0, equals).Trim()] = new PropertyData { Value = Parse(line.Substring(equals + 1).Trim()) };
                }
            }
            return new ManagementObjectCollection(instances);
        }

        private static object Parse(string value)
        {
            if (value == "TRUE" || value == "FALSE")
                return value == "TRUE";
            if (value.StartsWith("{") && value.EndsWith("}"))
                return value.Trim('{', '}').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => byte.Parse(n.Trim())).ToArray();
            return value;
        }
    }
}
