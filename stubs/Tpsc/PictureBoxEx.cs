// Stand-in for Tpsc.Controls.PictureBoxEx (no registry serves it): Form1's picture box, a plain PictureBox.
using System.Windows.Forms;

namespace Tpsc.Controls
{
    public class PictureBoxEx : PictureBox
    {
    }
}
