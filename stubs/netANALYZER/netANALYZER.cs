// Stand-in for the Hilscher netANALYZER capture card and its driver's C# wrapper, neither of
// which can be had here. It offers the members Form_Main calls, for one card with 4 ports.
// What the card captures comes from the text file named by the environment variable
// NETANA_FRAMES: one frame a line, the port (0-3) and then the frame's bytes in hex; '#' starts
// a comment. While a capture runs, the card's own thread delivers every frame of the file once
// per cycle, like cyclic MECHATROLINK-III traffic, whole cycles in each data callback.
namespace Hilscher
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.IO;
  using System.Runtime.InteropServices;
  using System.Threading;

  public static unsafe class netANALYZER
  {
    public delegate void PFN_DATA_CALLBACK(void* pvBuffer, UInt32 ulDataSize, UIntPtr pvUser);
    public delegate void PFN_STATUS_CALLBACK(UInt32 ulCaptureState, UInt32 ulCaptureError, UIntPtr pvUser);
    public delegate void PFN_SCAN_CALLBACK(Char bProgress, UInt32 ulFoundNumber, Char* szLastFound, void* pvUser);

    [StructLayout(LayoutKind.Sequential)]
    public struct NETANA_DRIVER_INFORMATION_T
    {
      public UInt32 ulVersionMajor;
      public UInt32 ulVersionMinor;
      public UInt32 ulVersionBuild;
      public UInt32 ulVersionRevision;
      public UInt32 ulCardCnt;
      public UInt32 ulDMABufferCount;
      public UInt32 ulDMABufferSize;
      public UInt32 ulMaxFileCount;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NETANA_DEVICE_INFORMATION_T
    {
      public string szDeviceName;
      public string szFirmwareName;
      public UInt32 ulVersionMajor;
      public UInt32 ulVersionMinor;
      public UInt32 ulVersionBuild;
      public UInt32 ulVersionRevision;
      public UInt32 ulDeviceNr;
      public UInt32 ulSerialNr;
      public UInt32 ulPortCnt;
      public UInt32 ulGpioCnt;

      public override string ToString()
      {
        return szDeviceName;
      }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NETANA_PORT_STATE_T
    {
      public UInt32 ulLinkState;    // bit 0: link up, bit 1: 100 Mbit
      public UInt64 ullFramesReceivedOk;
      public UInt64 ullRXErrors;
      public UInt64 ullAlignmentErrors;
      public UInt64 ullFrameCheckSequenceErrors;
      public UInt64 ullFrameTooLongErrors;
      public UInt64 ullSFDErrors;
      public UInt64 ullShortFrames;
      public UInt64 ullFramesRejected;
      public UInt64 ullLongPreambleCnt;
      public UInt64 ullShortPreambleCnt;
      public UInt64 ullBytesLineBusy;
      public UInt32 ulMinIFG;
    }

    /// <summary>What precedes each frame in a data callback's buffer: length &lt;&lt; 16 | port &lt;&lt; 14, then the time in ns.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NETANA_FRAME_HEADER_T
    {
      public UInt32 ulHeader;
      public UInt64 ullTimestamp;
    }

    public struct NETANA_FILTER_T
    {
      public byte[] pbMask;
      public byte[] pbValue;

      public NETANA_FILTER_T(int size)
      {
        pbMask = new byte[size];
        pbValue = new byte[size];
      }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NETANA_MNGMT_DEV_SCAN_OUT_T
    {
      public UInt32 ulCardCnt;
    }

    public const UInt32 NETANA_MNGMT_CMD_DEV_SCAN = 0x0002;
    public const UInt32 NETANA_CAPTURE_STATE_OFF = 0;
    public const UInt32 NETANA_CAPTURE_STATE_RUNNING = 2;

    public const int NETANA_NO_ERROR = 0;
    public const int NETANA_INVALID_PARAMETER = unchecked((int)0xC0660001);
    public const int NETANA_DEVICE_NOT_FOUND = unchecked((int)0xC0660002);
    public const int NETANA_INVALID_HANDLE = unchecked((int)0xC0660003);
    public const int NETANA_CAPTURE_ACTIVE = unchecked((int)0xC0660004);
    public const int NETANA_CAPTURE_NOT_ACTIVE = unchecked((int)0xC0660005);
    public const int NETANA_FUNCTION_NOT_SUPPORTED = unchecked((int)0xC0660006);
    public const int NETANA_FRAME_FILE_ERROR = unchecked((int)0xC0660007);

    private static readonly Dictionary<int, string> s_errors = new Dictionary<int, string>
    {
      { NETANA_INVALID_PARAMETER, "Invalid parameter." },
      { NETANA_DEVICE_NOT_FOUND, "No netANALYZER device of that name." },
      { NETANA_INVALID_HANDLE, "The device handle is not open." },
      { NETANA_CAPTURE_ACTIVE, "A capture is already running." },
      { NETANA_CAPTURE_NOT_ACTIVE, "No capture is running." },
      { NETANA_FUNCTION_NOT_SUPPORTED, "This stand-in has no file capture." },
      { NETANA_FRAME_FILE_ERROR, "A line of the NETANA_FRAMES file is not a port 0-3 and hex bytes." },
    };

    private const string DeviceName = "netANALYZER_0";
    private const int PortCount = 4;
    private const int CycleMs = 1;
    private const int FramesPerCallback = 64;

    private class Frame
    {
      public uint Port;
      public byte[] Data;
    }

    private static readonly object s_lock = new object();
    private static UIntPtr s_hOpen = UIntPtr.Zero;
    private static uint s_openCount;
    private static List<Frame> s_frames = new List<Frame>();
    private static NETANA_PORT_STATE_T[] s_ports = new NETANA_PORT_STATE_T[PortCount];
    private static Thread s_captureThread;
    private static ManualResetEvent s_stop;
    private static PFN_STATUS_CALLBACK s_pfnStatus;
    private static PFN_DATA_CALLBACK s_pfnData;
    private static UIntPtr s_pvUser;
    private static NETANA_FILTER_T[,] s_filters = new NETANA_FILTER_T[PortCount, 2];

    public static int netana_mngmt_exec_cmd(UInt32 ulCommandId, void* pvInBuf, UInt32 ulInBufSize, void* pvOutBuf, UInt32 ulOutBufSize)
    {
      // Only the device scan is answered, and it always reports one card, where the real driver's
      // scan counts the cards installed.
      if (ulCommandId != NETANA_MNGMT_CMD_DEV_SCAN || ulOutBufSize < sizeof(NETANA_MNGMT_DEV_SCAN_OUT_T))
      {
        return NETANA_INVALID_PARAMETER;
      }
      ((NETANA_MNGMT_DEV_SCAN_OUT_T*)pvOutBuf)->ulCardCnt = 1;
      return NETANA_NO_ERROR;
    }

    public static int netana_driver_information(UInt32 ulSize, ref NETANA_DRIVER_INFORMATION_T ptDrvInfo)
    {
      ptDrvInfo.ulVersionMajor = 1;
      ptDrvInfo.ulVersionMinor = 0;
      ptDrvInfo.ulVersionBuild = 0;
      ptDrvInfo.ulVersionRevision = 0;
      ptDrvInfo.ulCardCnt = 1;
      ptDrvInfo.ulDMABufferCount = 8;
      ptDrvInfo.ulDMABufferSize = 512 * 1024;
      ptDrvInfo.ulMaxFileCount = 10;
      return NETANA_NO_ERROR;
    }

    public static int netana_enum_device(UInt32 ulCardNr, UInt32 ulSize, ref NETANA_DEVICE_INFORMATION_T ptDevInfo)
    {
      if (ulCardNr != 0)
      {
        return NETANA_DEVICE_NOT_FOUND;
      }
      ptDevInfo.szDeviceName = DeviceName;
      ptDevInfo.szFirmwareName = "netANALYZER stand-in";
      ptDevInfo.ulVersionMajor = 1;
      ptDevInfo.ulVersionMinor = 0;
      ptDevInfo.ulVersionBuild = 0;
      ptDevInfo.ulVersionRevision = 0;
      ptDevInfo.ulDeviceNr = 1;
      ptDevInfo.ulSerialNr = 20001;
      ptDevInfo.ulPortCnt = PortCount;
      ptDevInfo.ulGpioCnt = 4;
      return NETANA_NO_ERROR;
    }

    /// <summary>Opens the card and reads the frames it will see from the NETANA_FRAMES file.</summary>
    public static int netana_open_device(string szDevice, ref UIntPtr phDevice)
    {
      if (szDevice != DeviceName)
      {
        return NETANA_DEVICE_NOT_FOUND;
      }
      List<Frame> frames;
      if (!ReadFrames(Environment.GetEnvironmentVariable("NETANA_FRAMES"), out frames))
      {
        return NETANA_FRAME_FILE_ERROR;
      }
      lock (s_lock)
      {
        s_frames = frames;
        s_ports = new NETANA_PORT_STATE_T[PortCount];
        foreach (Frame frame in frames)
        {
          // Link state is fixed here: a port is reported up at 100 Mbit exactly when the frame
          // file has a frame for it, whereas the card reports the line it actually sees.
          s_ports[frame.Port].ulLinkState = 0x03;
        }
        s_hOpen = phDevice = new UIntPtr(++s_openCount);
      }
      return NETANA_NO_ERROR;
    }

    public static int netana_close_device(UIntPtr hDevice)
    {
      if (!IsOpen(hDevice))
      {
        return NETANA_INVALID_HANDLE;
      }
      if (s_captureThread != null)
      {
        netana_stop_capture(hDevice);
      }
      s_hOpen = UIntPtr.Zero;
      return NETANA_NO_ERROR;
    }

    public static int netana_set_filter(UIntPtr hDevice, UInt32 ulPort, ref NETANA_FILTER_T ptFilterA, ref NETANA_FILTER_T ptFilterB, UInt32 ulRelationShip)
    {
      if (!IsOpen(hDevice))
      {
        return NETANA_INVALID_HANDLE;
      }
      if (ulPort >= PortCount)
      {
        return NETANA_INVALID_PARAMETER;
      }
      // The filters and ulRelationShip are only stored; Capture never reads them, so every frame
      // is delivered and ullFramesRejected stays 0. The card, by contrast, applies its filters to
      // what it captures.
      s_filters[ulPort, 0] = ptFilterA;
      s_filters[ulPort, 1] = ptFilterB;
      return NETANA_NO_ERROR;
    }

    public static int netana_set_filelist(UIntPtr hDevice, string szPath, string szBaseFilename, UInt32 ulFileCount, UInt64 ullFileSize)
    {
      // Any open handle gets NETANA_FUNCTION_NOT_SUPPORTED here, where the real driver accepts a
      // list of capture files.
      return IsOpen(hDevice) ? NETANA_FUNCTION_NOT_SUPPORTED : NETANA_INVALID_HANDLE;
    }

    /// <summary>Starts the card's thread, which delivers the frames until netana_stop_capture.</summary>
    public static int netana_start_capture(UIntPtr hDevice, UInt32 ulCaptureMode, UInt32 ulPortEnableMask, UInt32 ulMacMode,
      UInt64 ullReferenceTime, PFN_STATUS_CALLBACK pfnStatus, PFN_DATA_CALLBACK pfnData, UIntPtr pvUser)
    {
      // ulCaptureMode, ulPortEnableMask and ulMacMode are ignored, so frames of all four ports are
      // delivered whatever the mask, while the card captures only the enabled ports.
      if (!IsOpen(hDevice))
      {
        return NETANA_INVALID_HANDLE;
      }
      if (s_captureThread != null)
      {
        return NETANA_CAPTURE_ACTIVE;
      }
      lock (s_lock)
      {
        for (int port = 0; port < PortCount; port++)
        {
          s_ports[port].ullFramesReceivedOk = 0;
          s_ports[port].ullBytesLineBusy = 0;
        }
      }
      s_pfnStatus = pfnStatus;
      s_pfnData = pfnData;
      s_pvUser = pvUser;
      s_stop = new ManualResetEvent(false);
      s_captureThread = new Thread(() => Capture(ullReferenceTime));
      s_captureThread.IsBackground = true;
      s_captureThread.Start();
      return NETANA_NO_ERROR;
    }

    /// <summary>Ends the card's thread before it returns, so no data callback comes after it.</summary>
    public static int netana_stop_capture(UIntPtr hDevice)
    {
      if (!IsOpen(hDevice))
      {
        return NETANA_INVALID_HANDLE;
      }
      if (s_captureThread == null)
      {
        return NETANA_CAPTURE_NOT_ACTIVE;
      }
      s_stop.Set();
      s_captureThread.Join();
      s_captureThread = null;
      if (s_pfnStatus != null)
      {
        s_pfnStatus(NETANA_CAPTURE_STATE_OFF, 0, s_pvUser);
      }
      return NETANA_NO_ERROR;
    }

    public static int netana_get_portstat(UIntPtr hDevice, UInt32 ulPort, UInt32 ulSize, ref NETANA_PORT_STATE_T ptPortStat)
    {
      if (!IsOpen(hDevice))
      {
        return NETANA_INVALID_HANDLE;
      }
      if (ulPort >= PortCount)
      {
        return NETANA_INVALID_PARAMETER;
      }
      lock (s_lock)
      {
        ptPortStat = s_ports[ulPort];
      }
      return NETANA_NO_ERROR;
    }

    public static int netana_get_error_description(int lError, UInt32 ulBufferSize, ref string szBuffer)
    {
      string text;
      if (!s_errors.TryGetValue(lError, out text))
      {
        return NETANA_INVALID_PARAMETER;
      }
      szBuffer = text.Length < ulBufferSize ? text : text.Substring(0, (int)ulBufferSize);
      return NETANA_NO_ERROR;
    }

    private static bool IsOpen(UIntPtr hDevice)
    {
      return hDevice != UIntPtr.Zero && hDevice == s_hOpen;
    }

    private static bool ReadFrames(string path, out List<Frame> frames)
    {
      frames = new List<Frame>();
      if (string.IsNullOrEmpty(path) || !File.Exists(path))
      {
        return true;
      }
      foreach (string fullLine in File.ReadAllLines(path))
      {
        string line = fullLine.Split('#')[0].Trim();
        if (line.Length == 0)
        {
          continue;
        }
        string[] parts = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string hex = parts.Length == 2 ? parts[1].Replace(" ", "").Replace("\t", "") : "";
        uint port;
        if (!uint.TryParse(parts[0], out port) || port >= PortCount || hex.Length == 0 || hex.Length % 2 != 0)
        {
          return false;
        }
        byte[] data = new byte[hex.Length / 2];
        for (int i = 0; i < data.Length; i++)
        {
          if (!byte.TryParse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out data[i]))
          {
            return false;
          }
        }
        frames.Add(new Frame { Port = port, Data = data });
      }
      return true;
    }

    /// <summary>
    /// The card's thread. Like the card's DMA buffers, each data callback hands over whole
    /// cycles, as many as make at least FramesPerCallback frames.
    /// </summary>
    private static void Capture(UInt64 ullReferenceTime)
    {
      if (s_pfnStatus != null)
      {
        s_pfnStatus(NETANA_CAPTURE_STATE_RUNNING, 0, s_pvUser);
      }
      List<Frame> frames = s_frames;
      if (frames.Count == 0 || s_pfnData == null)
      {
        s_stop.WaitOne();
        return;
      }
      int cycles = (FramesPerCallback + frames.Count - 1) / frames.Count;
      int size = 0;
      foreach (Frame frame in frames)
      {
        size += cycles * (sizeof(NETANA_FRAME_HEADER_T) + (frame.Data.Length + 3) / 4 * 4);
      }

      byte* buffer = (byte*)Marshal.AllocHGlobal(size);
      Stopwatch clock = Stopwatch.StartNew();
      UInt64 time = ullReferenceTime;
      do
      {
        // Time goes on from the reference the program passed: a cycle every CycleMs, and each
        // frame follows the one before it by its time on a 100 Mbit line (80 ns a byte, with
        // preamble, FCS and gap).
        UInt64 start = Math.Max(time, ullReferenceTime + (UInt64)clock.ElapsedTicks * 1000000000UL / (UInt64)Stopwatch.Frequency);
        byte* p = buffer;
        for (int cycle = 0; cycle < cycles; cycle++)
        {
          time = Math.Max(time, start + (UInt64)cycle * CycleMs * 1000000UL);
          foreach (Frame frame in frames)
          {
            NETANA_FRAME_HEADER_T* header = (NETANA_FRAME_HEADER_T*)p;
            header->ulHeader = (uint)frame.Data.Length << 16 | frame.Port << 14;
            header->ullTimestamp = time;
            p += sizeof(NETANA_FRAME_HEADER_T);
            Marshal.Copy(frame.Data, 0, (IntPtr)p, frame.Data.Length);
            for (int i = frame.Data.Length; i % 4 != 0; i++)
            {
              p[i] = 0;
            }
            p += (frame.Data.Length + 3) / 4 * 4;
            time += (UInt64)(frame.Data.Length + 24) * 80;
          }
        }

        s_pfnData(buffer, (UInt32)size, s_pvUser);

        lock (s_lock)
        {
          foreach (Frame frame in frames)
          {
            s_ports[frame.Port].ullFramesReceivedOk += (UInt64)cycles;
            s_ports[frame.Port].ullBytesLineBusy += (UInt64)(cycles * frame.Data.Length);
          }
        }
      }
      while (!s_stop.WaitOne(cycles * CycleMs));
      Marshal.FreeHGlobal((IntPtr)buffer);
    }
  }
}
