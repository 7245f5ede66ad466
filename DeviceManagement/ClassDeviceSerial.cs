using System;
using System.IO.Ports;
using System.Management;

namespace DeviceManagement
{
	public class ClassDeviceSerial
	{
		/// <summary>
		/// Closes and disposes the given port; setting the parameter to null does not clear the
		/// caller's reference.
		/// </summary>
		public void ClosePort(SerialPort _SerialPort)
		{
			_SerialPort.Close();
			GC.SuppressFinalize(this);
			_SerialPort.Dispose();
			_SerialPort = null;
		}
	}
}
