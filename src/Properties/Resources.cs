using System.Drawing;

namespace DORMELIA.Properties
{
    /// <summary>
    /// The main tool strip's images. Their art is not part of the source: each is a blank
    /// placeholder of the tool strip's image size.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Setting { get { return new Bitmap(32, 32); } }
        internal static Bitmap _1434610312_Cancel { get { return new Bitmap(32, 32); } }
        internal static Bitmap _1434610379_Open { get { return new Bitmap(32, 32); } }
        internal static Bitmap _1434610789_Close_folder { get { return new Bitmap(32, 32); } }
        internal static Bitmap help2 { get { return new Bitmap(32, 32); } }
    }
}
