using System.Drawing;
using System.Windows.Forms;

namespace Right_Click_Editor
{
    /// <summary>
    /// The main window's position, size and state and its splitter distance, kept between starts.
    /// </summary>
    public class WindowSettings
    {
        public Point Location { get; set; }

        public Size Size { get; set; }

        public FormWindowState WindowState { get; set; }

        public int SplitterDistance { get; set; }

        public static WindowSettings Record(WindowSettings current, Form form, SplitContainer splitContainer)
        {
            var settings = current ?? new WindowSettings();
            // A maximized or minimized window keeps its normal bounds in RestoreBounds, and a
            // minimized one comes back as a normal window.
            var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            settings.Location = bounds.Location;
            settings.Size = bounds.Size;
            settings.WindowState = form.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : form.WindowState;
            settings.SplitterDistance = splitContainer.SplitterDistance;
            return settings;
        }

        /// <summary>
        /// Null, at a first start, leaves the window as designed.
        /// </summary>
        public static void Restore(WindowSettings settings, Form form, SplitContainer splitContainer)
        {
            if (settings == null)
            {
                return;
            }
            form.StartPosition = FormStartPosition.Manual;
            form.Location = settings.Location;
            form.Size = settings.Size;
            form.WindowState = settings.WindowState;
            splitContainer.SplitterDistance = settings.SplitterDistance;
        }
    }
}
