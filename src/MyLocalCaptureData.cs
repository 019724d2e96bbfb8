/*
 * Defines three plain value structs: frame analysis offsets and sizes, a frame record with header,
 * timestamp and text fields, and status display controls.
 */
using System.Runtime.InteropServices;


namespace DORMELIA
{
    /// <summary>
    /// データフレーム詳細解析情報構造体
    /// </summary>
    public struct CaptureDataInfo
    {
        public uint baseOfs;
        public ulong len;
        public uint size;
        public uint nextOfs;
        public uint captureSize;
        public uint portNo;
    };

    /// <summary>
    /// データフレーム構造体
    /// </summary>
    public struct LocalCaptureData
    {
        public uint usrFlameHeader;
        public int iLineNum;    //表示行番号保存領域
        public uint ui32FlameHeader;
        public ulong ul64TimeStamp;
        public string DstAdr;
        public string SrcAdr;
        public string MsgClrl;
        public string FtLength;
        public string Data;
    };

    /// <summary>
    /// ステータス表示制御
    /// </summary>
    public struct StatusStip
    {
        /// <summary>
        /// MarshalAs U4 takes effect only when this struct goes through interop marshaling, where
        /// each int field is then marshaled as a 4-byte unsigned value.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public int comLed;
        [MarshalAs(UnmanagedType.U4)]
        public int comLabel;
        [MarshalAs(UnmanagedType.U4)]
        public int comPrgLbl;
        [MarshalAs(UnmanagedType.U4)]
        public int comPrgrs;
    };
}
