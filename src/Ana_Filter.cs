namespace DORMELIA
{
    /// <summary>
    /// The trigger and filter pattern. Element i is one nibble of the frame from its first byte
    /// (DST): even i the high nibble of byte i/2, odd i the low one. filterFlg[i] says whether
    /// nibble i is compared at all, filterData[i] is its value 0-15.
    /// </summary>
    public class Ana_Filter
    {
        public static bool[] filterFlg;
        public static byte[] filterData;

        public static void Global_Init()
        {
            filterFlg = new bool[512];
            filterData = new byte[512];
        }
    }
}
