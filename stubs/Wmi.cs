// Stand-in for WMI (System.Management), whose Win32_SerialPort and Win32_PnPEntity queries throw
// on Mono. These types sit in namespace DeviceManagement, so ClassDeviceManagement's own code
// finds them before the ones its `using System.Management;` brings in: no clash, and nothing
// else changes. Only what that class uses: ManagementObjectSearcher(query).Get(), the collection
// it returns, ManagementObject["property"], and Dispose of the searcher and its collection.
//
// The serial devices present are the ports "COM<n>" in the current folder (the program's folder,
// where SerialCtl opens them) whose target exists. A device that says who it is in
// "COM<n>.state" (the scanner stand-in, stubs/scanner.c: keys usb, serial and description) gives
// Win32_SerialPort DeviceID "COM<n>", Description and PNPDeviceID "USB\<usb>\<serial>";
// Win32_PnPEntity gives each one's Caption "<Description> (COM<n>)". Other classes have no
// instances.

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace DeviceManagement
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string strProperty]
        {
            get { return properties[strProperty]; }
            set { properties[strProperty] = value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        public ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
            objects.Clear();
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string strClass;

        /// <summary>Takes a query of the form "Select * from &lt;class&gt;".</summary>
        public ManagementObjectSearcher(string strQuery)
        {
            strClass = Regex.Match(strQuery, @"from\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            bool bPort = strClass.Equals("Win32_SerialPort", StringComparison.OrdinalIgnoreCase);
            bool bEntity = strClass.Equals("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase);

            if (bPort || bEntity)
            {
                foreach (string path in Directory.GetFiles(Environment.CurrentDirectory, "COM*"))
                {
                    string strPort = Path.GetFileName(path);
                    if (!Regex.IsMatch(strPort, @"^COM\d+$") || !File.Exists(path))
                    {
                        continue;
                    }
                    Dictionary<string, string> state = ReadState(path + ".state");
                    string strDescription = state.ContainsKey("description") ? state["description"] : "Communications Port";
                    ManagementObject mo = new ManagementObject();
                    if (bPort)
                    {
                        mo["DeviceID"] = strPort;
                        mo["Description"] = strDescription;
                        mo["PNPDeviceID"] = state.ContainsKey("usb") ? "USB\\" + state["usb"] + "\\" + state["serial"] : "ACPI\\PNP0501\\" + strPort;
                    }
                    else
                    {
                        mo["Caption"] = strDescription + " (" + strPort + ")";
                    }
                    found.Add(mo);
                }
            }
            return new ManagementObjectCollection(found);
        }

        // A query holds no connection here: nothing to release.
        public void Dispose()
        {
        }

        private static Dictionary<string, string> ReadState(string path)
        {
            Dictionary<string, string> state = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                    {
                        state[line.Substring(0, i)] = line.Substring(i + 1);
                    }
                }
            }
            return state;
        }
    }
}
