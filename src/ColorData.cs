/*
 * Holds byte settings in named groups: eight port arrays plus thirty-two scalar bytes in trig,
 * filt, rtry and err sets, each with F and B variants of a, r, g and b. The scalars are usable at
 * once with value zero. The port arrays exist only after CreateVariableArray runs.
 */
namespace DORMELIA
{
    public struct ColorData
    {
		/// <summary>
		/// In a default or newly declared ColorData every port array is null, so indexing one
		/// before CreateVariableArray throws a NullReferenceException.
		/// </summary>
		public byte[] portFa;
		public byte[] portFr;
		public byte[] portFg;
        public byte[] portFb;

        public byte[] portBa;
        public byte[] portBr;
        public byte[] portBg;
        public byte[] portBb;

        public byte trigFa;
        public byte trigFr;
        public byte trigFg;
        public byte trigFb;

        public byte trigBa;
        public byte trigBr;
        public byte trigBg;
        public byte trigBb;

        public byte filtFa;
        public byte filtFr;
        public byte filtFg;
        public byte filtFb;

        public byte filtBa;
        public byte filtBr;
        public byte filtBg;
        public byte filtBb;

        public byte rtryFa;
        public byte rtryFr;
        public byte rtryFg;
        public byte rtryFb;

        public byte rtryBa;
        public byte rtryBr;
        public byte rtryBg;
        public byte rtryBb;

        public byte errFa;
        public byte errFr;
        public byte errFg;
        public byte errFb;

        public byte errBa;
        public byte errBr;
        public byte errBg;
        public byte errBb;

		/// <summary>
		/// Gives each of the eight port arrays a new four-byte array of zeros and drops any earlier
		/// one. Because ColorData is a struct, calling this on a copy leaves the original's arrays
		/// unchanged. Copies made afterwards share the same arrays.
		/// </summary>
		public void CreateVariableArray()
		{
			portFa = new byte [ 4 ];
			portFr = new byte [ 4 ];
			portFg = new byte [ 4 ];
			portFb = new byte [ 4 ];
			portBa = new byte [ 4 ];
			portBr = new byte [ 4 ];
			portBg = new byte [ 4 ];
			portBb = new byte [ 4 ];
		}
	}
}
