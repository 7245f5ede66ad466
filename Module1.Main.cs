/*
 * Main admits a single running instance and shows a logo form, then a device chooser, then the
 * main form. The rest treats a caller-supplied block of memory as a camera record, reading and
 * writing fields at fixed byte offsets. CreateScanCamera zeroes the record and opens a file
 * capture with OpenCV, and DestroyScanCamera releases the capture and writer. SetWriteFileName
 * builds the video writer from the width and height cached by SetCaptureWidth and
 * SetCaptureHeight, so those must be called first.
 */
using System;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// OpenCV capture property ids for frame width and frame height, passed to cvGetCaptureProperty
	/// and cvSetCaptureProperty.
	/// </summary>
	private const int CaptureFrameWidthProperty = 3;
	private const int CaptureFrameHeightProperty = 4;

	/// <summary>
	/// Byte offsets into the record. For example, the read count at 16 is a double filling bytes 16
	/// to 23, and the name at 32 spans 64 bytes up to 95.
	/// </summary>
	private const int StatusOffset = 0;
	private const int ReservedFlagOffset = 4;
	private const int StopThreadOffset = 5;
	private const int CaptureModeOffset = 8;
	private const int ReadFrameCountOffset = 16;
	private const int WriteFrameCountOffset = 24;
	private const int WriteFileNameOffset = 32;
	private const uint WriteFileNameLength = 64u;
	private const int CaptureOffset = 100;
	private const int VideoWriterOffset = 104;
	private const int CaptureWidthOffset = 112;
	private const int CaptureHeightOffset = 116;

	[STAThread]
	internal static int Main(string[] args)
	{
		DeviceManagement.ClassDeviceManagement cDeviceManagement = new DeviceManagement.ClassDeviceManagement();
		// A count below 2 means this process is the only one running; otherwise Main returns 0
		// without showing anything.
		int iProgramInstances = cDeviceManagement.AppRunning("WelleLio");
		if (iProgramInstances < 2)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Makes relative paths resolve against the executable's folder rather than the launch
			// folder.
			Environment.CurrentDirectory = Application.StartupPath;
			Console.WriteLine("Current Path: {0}", Environment.CurrentDirectory);

			Application.Run(new ScanWare_UI.Form_Logo());
			// The device choice: the all-in-one scanner (OK) or a handheld one (Abort); closing the
			// chooser ends the program.
			ScanWare_UI.Form1 form1 = new ScanWare_UI.Form1();
			ScanWare_UI.Form_Selector selector = new ScanWare_UI.Form_Selector();
			form1.Lang_UpdateSelector(selector);
			DialogResult choice = selector.ShowDialog();
			// Any result other than OK or Abort leaves both flags false.
			form1.bGoAiO = choice == DialogResult.OK;
			form1.bGoHH = choice == DialogResult.Abort;

			// Only the first argument is kept, and further arguments are ignored.
			if (args.Length != 0)
			{
				form1.strArgument = args[0];
				Console.WriteLine("File Argument: {0}", form1.strArgument);
			}
			if (choice != DialogResult.Cancel)
			{
				Application.Run(form1);
			}
		}
		return 0;
	}

	/// <summary>
	/// The capture pointer stays null and the status stays 0 if cvCreateFileCapture fails, so
	/// callers should check GetCameraStatus for 2.
	/// </summary>
	internal static unsafe ScanCamera* CreateScanCamera(ScanCamera* camera, sbyte* loadFile)
	{
		byte* data = (byte*)camera;
		*(int*)(data + StatusOffset) = 0;
		*(data + ReservedFlagOffset) = 0;
		*(data + StopThreadOffset) = 0;
		*(int*)(data + CaptureModeOffset) = 0;
		*(double*)(data + ReadFrameCountOffset) = 0d;
		*(double*)(data + WriteFrameCountOffset) = 0d;
		// The name field is cleared in full, so it reads as an empty string until SetWriteFileName
		// fills it.
		memset(data + WriteFileNameOffset, 0, WriteFileNameLength);
		*(CvCapture**)(data + CaptureOffset) = null;
		*(CvVideoWriter**)(data + VideoWriterOffset) = null;
		*(CvCapture**)(data + CaptureOffset) = cvCreateFileCapture(loadFile);
		if (*(CvCapture**)(data + CaptureOffset) != null)
		{
			*(int*)(data + StatusOffset) = 2;
		}
		return camera;
	}

	/// <summary>
	/// The status is reset before the handles are released.
	/// </summary>
	internal static unsafe void DestroyScanCamera(ScanCamera* camera)
	{
		byte* data = (byte*)camera;
		*(int*)(data + StatusOffset) = 0;
		if (*(CvCapture**)(data + CaptureOffset) != null)
		{
			// The release calls take the address of the stored pointer.
			cvReleaseCapture((CvCapture**)(data + CaptureOffset));
			*(CvCapture**)(data + CaptureOffset) = null;
		}
		if (*(CvVideoWriter**)(data + VideoWriterOffset) != null)
		{
			cvReleaseVideoWriter((CvVideoWriter**)(data + VideoWriterOffset));
			*(CvVideoWriter**)(data + VideoWriterOffset) = null;
		}
	}

	internal static unsafe int GetCameraStatus(ScanCamera* camera)
	{
		return *(int*)((byte*)camera + StatusOffset);
	}

	internal static unsafe bool GetStopThread(ScanCamera* camera)
	{
		// Any nonzero byte counts as true, matching the bool written by SetStopThread.
		return *((byte*)camera + StopThreadOffset) != 0;
	}

	internal static unsafe int GetCaptureMode(ScanCamera* camera)
	{
		return *(int*)((byte*)camera + CaptureModeOffset);
	}

	internal static unsafe double GetReadFrameCount(ScanCamera* camera)
	{
		return *(double*)((byte*)camera + ReadFrameCountOffset);
	}

	internal static unsafe double GetWriteFrameCount(ScanCamera* camera)
	{
		return *(double*)((byte*)camera + WriteFrameCountOffset);
	}

	internal static unsafe sbyte* GetWriteFileName(ScanCamera* camera)
	{
		return (sbyte*)((byte*)camera + WriteFileNameOffset);
	}

	internal static unsafe int GetCaptureWidth(ScanCamera* camera)
	{
		// Asks the capture for its current value instead of returning the width cached at offset
		// 112.
		return (int)cvGetCaptureProperty(*(CvCapture**)((byte*)camera + CaptureOffset), CaptureFrameWidthProperty);
	}

	internal static unsafe int GetCaptureHeight(ScanCamera* camera)
	{
		return (int)cvGetCaptureProperty(*(CvCapture**)((byte*)camera + CaptureOffset), CaptureFrameHeightProperty);
	}

	/// <summary>
	/// The counts are kept as doubles, so the int argument is widened on store.
	/// </summary>
	internal static unsafe void SetReadFrameCount(ScanCamera* camera, int setValue)
	{
		*(double*)((byte*)camera + ReadFrameCountOffset) = setValue;
	}

	internal static unsafe void IncreaseReadFrameCount(ScanCamera* camera)
	{
		*(double*)((byte*)camera + ReadFrameCountOffset) += 1d;
	}

	internal static unsafe void IncreaseWriteFrameCount(ScanCamera* camera)
	{
		*(double*)((byte*)camera + WriteFrameCountOffset) += 1d;
	}

	internal static unsafe void SetCaptureProperty(ScanCamera* camera, int iProperty, int iValue)
	{
		cvSetCaptureProperty(*(CvCapture**)((byte*)camera + CaptureOffset), iProperty, iValue);
	}

	internal static unsafe void SetStopThread(ScanCamera* camera, bool state)
	{
		*(bool*)((byte*)camera + StopThreadOffset) = state;
	}

	internal static unsafe void SetCaptureMode(ScanCamera* camera, int setValue)
	{
		*(int*)((byte*)camera + CaptureModeOffset) = setValue;
	}

	internal static unsafe void SetWriteFrameCount(ScanCamera* camera, int setValue)
	{
		*(double*)((byte*)camera + WriteFrameCountOffset) = setValue;
	}

	internal static unsafe void SetCaptureWidth(ScanCamera* camera, int iWidth)
	{
		byte* data = (byte*)camera;
		// The width is pushed to the capture and also cached for the writer size used in
		// SetWriteFileName.
		cvSetCaptureProperty(*(CvCapture**)(data + CaptureOffset), CaptureFrameWidthProperty, iWidth);
		*(int*)(data + CaptureWidthOffset) = iWidth;
	}

	internal static unsafe void SetCaptureHeight(ScanCamera* camera, int iHeight)
	{
		byte* data = (byte*)camera;
		cvSetCaptureProperty(*(CvCapture**)(data + CaptureOffset), CaptureFrameHeightProperty, iHeight);
		*(int*)(data + CaptureHeightOffset) = iHeight;
	}

	internal static unsafe void SetWriteFileName(ScanCamera* camera, sbyte* setName)
	{
		byte* data = (byte*)camera;
		memset(data + WriteFileNameOffset, 0, WriteFileNameLength);
		// The name is capped at 63 bytes so the last byte of the cleared field stays a terminator;
		// for example, an 80-byte name keeps its first 63 bytes.
		uint length = strlen(setName);
		if (length > WriteFileNameLength - 1u)
		{
			length = WriteFileNameLength - 1u;
		}
		memcpy(data + WriteFileNameOffset, setName, length);
		// A writer is created only once; later calls change the stored name but keep the open
		// writer.
		if (*(CvVideoWriter**)(data + VideoWriterOffset) == null)
		{
			CvSize size = cvSize(*(int*)(data + CaptureWidthOffset), *(int*)(data + CaptureHeightOffset));
			// Motion JPEG ('M', 'J', 'P', 'G') at 25 frames per second, in colour
			*(CvVideoWriter**)(data + VideoWriterOffset) = cvCreateVideoWriter((sbyte*)(data + WriteFileNameOffset), CV_FOURCC(77, 74, 80, 71), 25d, size, 1);
		}
	}
}
