// Stand-in for System.Management (WMI) under Mono on Linux, placed beside galnera.exe in place of
// Mono's, whose ManagementObjectSearcher.Get() throws NotImplementedException. It stands for the
// WMI device list that Coms searches for its dongles: the devices are the lines of the text file
// named by the environment variable GALNERA_DEVICES, each "Name<TAB>Status", for example
// "RF Dongle (COM5)<TAB>OK", as stubs/hand.sh writes them. The query is not evaluated: Coms picks
// its dongles from the names itself. Only the members Coms uses, with the real declaring types.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher : System.ComponentModel.Component
    {
        public ManagementObjectSearcher(string scope, string queryString)
        {
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> devices = new List<ManagementObject>();
            string file = Environment.GetEnvironmentVariable("GALNERA_DEVICES");
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length == 2)
                        devices.Add(new ManagementObject(fields[0], fields[1]));
                }
            }
            return new ManagementObjectCollection(devices);
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> devices;

        internal ManagementObjectCollection(List<ManagementObject> devices)
        {
            this.devices = devices;
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(devices);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> devices;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> devices)
            {
                this.devices = devices;
            }

            public ManagementBaseObject Current
            {
                get { return devices[index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                return ++index < devices.Count;
            }

            public void Reset()
            {
                index = -1;
            }

            public void Dispose()
            {
            }
        }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementBaseObject(string name, string status)
        {
            properties["Name"] = name;
            properties["Status"] = status;
        }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string name, string status) : base(name, status)
        {
        }
    }
}
