using System.Windows.Forms;

namespace Orca.DataViewer
{
    /// <summary>
    /// The viewer's main window.
    /// </summary>
    public class DataViewerInterface : Form
    {
        public DataViewerInterface()
        {
            Text = "Orca Data Viewer";
            ClientSize = new System.Drawing.Size(800, 600);
        }
    }
}
