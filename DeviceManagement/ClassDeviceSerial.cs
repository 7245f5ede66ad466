using System;
using System.IO.Ports;

namespace DeviceManagement
{
	public class ClassDeviceSerial
	{
		/// <summary>
		/// Closes and disposes the given port; the caller's reference stays.
		/// </summary>
		public void ClosePort(SerialPort _SerialPort)
		{
			_SerialPort.Close();
			GC.SuppressFinalize(this);
			_SerialPort.Dispose();
		}
	}
}
