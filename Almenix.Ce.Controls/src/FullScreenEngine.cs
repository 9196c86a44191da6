using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    /// <summary>
    /// Puts a form into full screen (borderless, covering its whole screen) and back.
    /// </summary>
    public class FullScreenEngine
    {
        public void SetFullScreen(Form form, bool fullScreen, FormWindowState state, FormBorderStyle border)
        {
            if (fullScreen)
            {
                form.FormBorderStyle = FormBorderStyle.None;
                form.WindowState = FormWindowState.Normal;
                form.Bounds = Screen.FromControl(form).Bounds;
            }
            else
            {
                form.FormBorderStyle = border;
                form.WindowState = state;
            }
        }
    }
}
