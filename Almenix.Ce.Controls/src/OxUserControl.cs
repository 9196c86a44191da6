/*
 * Derives from UserControl and adds no members of its own.
 */
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    public class OxUserControl : UserControl
    {
        public OxUserControl()
        : base()
        {
        }
    }
}
