/*
 * Looks up, through Windows Management Instrumentation, which COM port number a device uses,
 * matched either by its port description or by the USB vendor and product IDs in its Plug and Play
 * ID, and also counts ports, checks or closes processes and reads free memory. Each query method
 * opens its own searcher, copies the properties it needs into lists, disposes the searcher and
 * collection, and only then matches, so no state carries between calls. Port numbers are the
 * digits after "M" in a device ID such as COM7. The event and its delegates list are separate from
 * the port helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Management;

namespace DeviceManagement
{
    public class ClassDeviceManagement
    {
        private event EventHandler MyRealEvent;

        /// <summary>
        /// Detaches every handler recorded in delegates from MyRealEvent, then empties the list so
        /// a later call does not try to detach the same handlers again.
        /// </summary>
        public void RemoveAllEvents()
        {
            foreach (EventHandler function in delegates)
                MyRealEvent -= function;

            delegates.Clear();
        }

        /// <summary>
        /// The -= in RemoveAllEvents only removes a handler if this list holds the same delegates
        /// that were added to MyRealEvent.
        /// </summary>
        private List<EventHandler> delegates = new List<EventHandler>();

        public int GetUSBPortInfo()
        {
            string[] DeviceNameList = new string[99];
            int i = 0;

            ManagementObjectCollection queryCollection;
            // Win32_PnPEntity lists every Plug and Play device, not only USB ones.
            ManagementObjectSearcher query = new ManagementObjectSearcher("Select * from Win32_PnPEntity");
            queryCollection = query.Get();

            foreach (ManagementObject mo in queryCollection)
            {
                // Stops after 99 captions, the size of the array.
                if (i >= DeviceNameList.Length)
                    break;

                DeviceNameList[i] = mo["Caption"].ToString();
                i++;
            }
            queryCollection.Dispose();
            query.Dispose();

            return 0;
        }

        public string GetDeviceName()
        {
            // These are exact description strings; the comparison below is exact and
            // case-sensitive, so any other spelling or spacing does not match.
            string[] strDeviceName = { "MelvaVio, 3D Printer Da Vinci", "MelvaVio, 3D Printer Da Vinci F 2.1 Duo Plus" };
            List<string> DeviceId = new List<string>();
            List<string> DeviceDescription = new List<string>();
            int i = 0;
            int j = 0;

            ManagementObjectCollection queryCollection1;
            ManagementObjectSearcher query1 = new ManagementObjectSearcher("Select * from Win32_SerialPort");
            queryCollection1 = query1.Get();

            foreach (ManagementObject mo in queryCollection1)
            {
                DeviceId.Add(mo["DeviceID"].ToString());
                DeviceDescription.Add(mo["Description"].ToString());
                i++;
            }
            queryCollection1.Dispose();
            query1.Dispose();

            // The first port whose description is one of the known printers gives its name.
            for (int m = 0; m < i; m++)
            {
                for (j = 0; j < strDeviceName.Length; j++)
                {
                    if (DeviceDescription[m] == strDeviceName[j])
                    {
                        return strDeviceName[j];
                    }
                }
            }

            // No port is one of the known printers.
            return string.Empty;
        }

        /// <summary>
        /// Enumerates Win32_SerialPort and counts the instances, giving 0 when the machine has no
        /// serial ports.
        /// </summary>
        public int GetSerialPortDeviceNum()
        {
            int i = 0;
            ManagementObjectCollection queryCollection = null;
            ManagementObjectSearcher query = null;

            query = new ManagementObjectSearcher("Select * from Win32_SerialPort");
            queryCollection = query.Get();

            foreach (ManagementObject mo in queryCollection)
            {
                i++;
            }
            queryCollection.Dispose();
            query.Dispose();

            return i;
        }

        /// <summary>
        /// Returns the COM number of the single port whose description equals strDeviceName
        /// exactly. It returns 0 when no port matches and 0xFFFF when two or more do.
        /// </summary>
        public int GetSerialPortValuebyName(string strDeviceName)
        {
            List<string> DeviceId = new List<string>();
            List<string> DeviceDescription = new List<string>();
            string str, strCOMNum;
            int i = 0;
            int j;
            int retVal = 0;
            Boolean bFirstMatch = false;

            ManagementObjectCollection queryCollection = null;
            ManagementObjectSearcher query = null;

            query = new ManagementObjectSearcher("Select * from Win32_SerialPort");
            queryCollection = query.Get();

            foreach (ManagementObject mo in queryCollection)
            {
                DeviceId.Add(mo["DeviceID"].ToString());
                DeviceDescription.Add(mo["Description"].ToString());
                i++;
            }
            queryCollection.Dispose();
            query.Dispose();

            for (int m = 0; m < i; m++)
            {
                if (DeviceDescription[m] == strDeviceName)
                {
                    str = DeviceId[m];
                    // For DeviceID "COM12", "M" is at index 2, so the substring from index 3 is
                    // "12" and the result is 12.
                    j = str.IndexOf("M");
                    strCOMNum = str.Substring(j + 1);

                    // A second matching port overwrites the first port's number with 0xFFFF, and
                    // it stays 0xFFFF for any later matches.
                    if (bFirstMatch == false)
                    {
                        retVal = Convert.ToInt32(strCOMNum);
                        bFirstMatch = true;
                    }
                    else
                        retVal = 0xFFFF;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Matches ports by the VID_ and PID_ hex fields of PNPDeviceID instead of by description;
        /// it returns 0 for no match and 0xFFFF when two or more ports match.
        /// </summary>
        public int GetSerialPortValuebyPIDVID(int iVID, int iPID)
        {
            Console.WriteLine("Robin iVID= {0}, iPiD= {1}",iVID ,iPID);
            List<string> DeviceId = new List<string>();
            List<string> PNPDeviceID = new List<string>();
            string str;
            string strHex;
            int i = 0;
            int j;
            int k;
            int retVal = 0;
            // 0xFFFF marks a field that is absent from the ID.
            int PIDVal = 0xFFFF;
            int VIDVal = 0xFFFF;
            Boolean bFirstMatch = false;

            ManagementObjectCollection queryCollection = null;
            ManagementObjectSearcher query = null;

            query = new ManagementObjectSearcher("Select * from Win32_SerialPort");
            queryCollection = query.Get();

            foreach (ManagementObject mo in queryCollection)
            {
                DeviceId.Add(mo["DeviceID"].ToString());
                PNPDeviceID.Add(mo["PNPDeviceID"].ToString());
                i++;
            }
            queryCollection.Dispose();
            query.Dispose();

            for (int m = 0; m < i; m++)
            {
                // Reset for each port, so a field found on an earlier port does not carry over to
                // a port whose ID lacks it.
                VIDVal = 0xFFFF;
                PIDVal = 0xFFFF;

                str = PNPDeviceID[m];
                j = str.IndexOf("VID_");
                
                if ( j != -1)
                {
                    // Takes the four characters after "VID_"; for "USB\VID_2341&PID_0043\..." this
                    // gives "2341", which parses as hex to 9025.
                    strHex = str.Substring(j + 4, 4);
                    VIDVal = int.Parse(strHex, NumberStyles.HexNumber);
                }

                j = str.IndexOf("PID_");
                
                if ( j != -1)
                {
                    strHex = str.Substring(j + 4, 4);
                    PIDVal = int.Parse(strHex, NumberStyles.HexNumber);
                }

                // Both parts must be equal, so a port matches only when its VID and its PID are
                // the ones given.
                if (VIDVal == iVID && iPID == PIDVal)
                {
                    str = DeviceId[m];
                    // Same COM-number extraction as in GetSerialPortValuebyName, but a DeviceID
                    // without "M" is checked for first.
                    k = str.IndexOf("M");

                    if (k != -1)
                    {
                        strHex = str.Substring(k + 1);

                        if (bFirstMatch == false)
                        {
                            retVal = Convert.ToInt32(strHex);
                            bFirstMatch = true;
                        }
                        else
                            retVal = 0xFFFF;
                    }
                    else if (bFirstMatch == false)
                        retVal = 0; //parse COM input error; an earlier port's number stays
                }
            }

            return retVal;
        }

        //check if the app running or not
        public int AppRunning(string AppName)
        {
            Process[] AllProcess = System.Diagnostics.Process.GetProcessesByName(AppName);
            // The count of running processes with exactly this name, without the ".exe" extension;
            // 0 means none is running.
            return AllProcess.Length;
        }

        /// <summary>
        /// Returns true both when a process was closed and when none was found, and false only if
        /// an exception was thrown.
        /// </summary>
        public Boolean AppClose(string AppName)
        {
            Boolean retVal;

            try
            {
                Process[] AllProcess = System.Diagnostics.Process.GetProcessesByName(AppName);

                if (AllProcess.Length > 0)
                {
                    // Only the first matching process is asked to close; any others with the same
                    // name keep running.
                    AllProcess[0].CloseMainWindow();
                    // Waits with no timeout, so the call blocks until that process exits, for
                    // example after the user answers a save prompt.
                    AllProcess[0].WaitForExit();
                }

                retVal = true;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        public ulong AvalibleMemoryDetect()
        {
            // ComputerInfo comes from the Microsoft.VisualBasic assembly, and
            // AvailablePhysicalMemory is in bytes.
            var info = new Microsoft.VisualBasic.Devices.ComputerInfo();

            Console.WriteLine("  Available Physical Memory {0}", info.AvailablePhysicalMemory);
            // Read a second time, so the returned value can differ slightly from the printed one.
            return info.AvailablePhysicalMemory;

        }
    }
}
