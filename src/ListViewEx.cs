/*
 * Provides a ListView that enables double buffering when constructed, reducing redraw flicker.
 */
using System.Windows.Forms;




namespace DORMELIA
{
    /// <summary>
    /// DoubleBufferを設定したＬｉｓｔｖｉｅｗ
    /// </summary>
    public class ListViewEx : ListView
    {

        public ListViewEx()
        {
            this.DoubleBuffered = true;
        }

    }

}
