/*
 * Exposes functions from JL10x_Engine.dll through public static wrappers. The buffer parameters
 * are a ref to one byte, which marshals as a pointer to that byte. Callers therefore pass an array
 * element such as ref buf[0], and any bytes the native code touches past that element must lie
 * inside the array. The int-taking wrappers cast their arguments to uint before the call, and the
 * two typechg wrappers also add one to axis.
 */
using System.Runtime.InteropServices;

namespace DORMELIA
{
    class UnsafeCall
    {
		/// <summary>
		/// The DLL is located and loaded on the first call to any of these imports. That call
		/// throws DllNotFoundException if the file cannot be found.
		/// </summary>
		[DllImport("JL10x_Engine.dll")]
	    private static extern void bytebuffer_write_w( ref byte p, short val );

		[DllImport("JL10x_Engine.dll")]
	    private static extern void bytebuffer_write_d( ref byte p, int val );

		[DllImport("JL10x_Engine.dll")]
	    private static extern void bytebuffer_write_w_big( ref byte p, short val );

		[DllImport("JL10x_Engine.dll")]
	    private static extern void bytebuffer_write_d_big( ref byte p, int val );

		[DllImport("JL10x_Engine.dll")]
	    private static extern void bytebuffer_Chg_Endian( ref byte p, int size );

		[DllImport("JL10x_Engine.dll")]
	    private static extern uint get_typechg_val(uint sndrecv, uint ofs, uint axis, uint chgtype);

		[DllImport("JL10x_Engine.dll")]
	    private static extern uint get_typechg_val_General( ref byte p, uint ofs, uint axis, uint chgtype);

		[DllImport("JL10x_Engine.dll")]
	    private static extern uint chg_ToByteArray( ref byte p, uint ofs, uint val, uint chgtype );

		[DllImport("JL10x_Engine.dll")]
	    private static extern ulong chg_ToByteArray2( ref byte p, uint ofs, uint chgtype );

		[DllImport("JL10x_Engine.dll")]
		private static extern uint get_ByteArrayAdr( ref byte p );

		//unsafe_bytebuffer_write_w wrapper function
		public static void unsafe_bytebuffer_write_w( ref byte p, short val )
		{
			bytebuffer_write_w( ref p, val);
		}

		//unsafe_bytebuffer_write_d wrapper function
		public static void unsafe_bytebuffer_write_d( ref byte p, int val )
		{
			bytebuffer_write_d( ref p, val);
		}

		//unsafe_bytebuffer_write_w_big wrapper function
		public static void unsafe_bytebuffer_write_w_big( ref byte p, short val )
		{
			bytebuffer_write_w_big( ref p, val);
		}

		//unsafe_bytebuffer_write_d_big wrapper function
		public static void unsafe_bytebuffer_write_d_big( ref byte p, int val )
		{
			bytebuffer_write_d_big( ref p, val);
		}

        //unsafe_bytebuffer_Chg_Endian wrapper function
        public static void unsafe_bytebuffer_Chg_Endian( ref byte p, int size)
        {
            bytebuffer_Chg_Endian(ref p, size);
        }


		//unsafe_get_typechg_val wrapper function
        public static uint unsafe_get_typechg_val(int sndrecv, int ofs, int axis, int chgtype)
		{
			// Axis arrives one higher than given, so a caller's axis 0 reaches the native function
			// as 1. Negative ints are reinterpreted by the uint cast, for example -1 becomes
			// 4294967295.
			return get_typechg_val((uint)sndrecv, (uint)ofs, (uint)axis+1, (uint)chgtype);
		}

		//unsafe_get_typechg_val_General wrapper function
        public static uint unsafe_get_typechg_val_General( ref byte p, int ofs, int axis, int chgtype)
		{
			// The same plus-one shift of axis applies here, this time reading through the buffer
			// passed as p.
			return get_typechg_val_General( ref p, (uint)ofs, (uint)axis+1, (uint)chgtype);
		}

		//unsafe_chg_ToByteArray wrapper function
        public static uint unsafe_chg_ToByteArray( ref byte p, int ofs, int val, int chgtype )
		{
			// val is reinterpreted bit for bit, so -1 is sent as 4294967295 and the native code
			// sees only the unsigned value.
			return chg_ToByteArray( ref p, (uint)ofs, (uint)val, (uint)chgtype );
		}

		//unsafe_chg_ToByteArray2 wrapper function
        public static ulong unsafe_chg_ToByteArray2( ref byte p, uint ofs, int chgtype )
		{
			// ofs is already uint and passes through unchanged. Only chgtype is cast, and the
			// result is a 64-bit value.
			return chg_ToByteArray2( ref p, ofs, (uint)chgtype );
		}

		//unsafe_get_ByteArrayAdr wrapper function
		public static uint unsafe_get_ByteArrayAdr( ref byte p )
		{
			return  get_ByteArrayAdr( ref p );
		}
	}
}
