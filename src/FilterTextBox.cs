/*
 * A TextBox with a flat clear button docked at its right edge. The button is created when the
 * control is created, clears the text when clicked, and is visible only while there is text. A
 * native message passes the button's width to the edit control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Right_Click_Editor
{
    class FilterTextBox : TextBox
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd,
            int msg, IntPtr wp, IntPtr lp);

        private Button ClearButton { get; set; }

        [Category("Appearance")]
        [Description("Image for clear button.")]
        public Image ClearButtonImage { get; set; }

        protected override void OnCreateControl()
        {
            // The guard stops a second button from being added if OnCreateControl runs again.
            if (!Controls.Contains(ClearButton))
            {
                ClearButton = new Button
                {
                    Size = new Size(24, ClientSize.Height + 2),
                    FlatStyle = FlatStyle.Flat,
                    Image = ClearButtonImage,
                    Dock = DockStyle.Right,
                    Visible = !string.IsNullOrEmpty(Text),
                    Cursor = Cursors.Default
                };

                ClearButton.Click += (sender, args) => Clear();
                Controls.Add(ClearButton);
                // The button width goes into the high 16 bits of the last argument: a width of 24
                // gives 24 << 16 = 1,572,864, with 2 as the third argument. The message is sent
                // after Controls.Add, through the control's handle.
                SendMessage(Handle, 0xd3, (IntPtr)2, (IntPtr)(ClearButton.Width << 16));
            }

            base.OnCreateControl();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Clicking the button clears Text, which raises this event and hides the button again.
            // Text set before the control is created finds no button yet; OnCreateControl shows it.
            if (ClearButton != null)
            {
                ClearButton.Visible = !string.IsNullOrEmpty(Text);
            }
        }
    }
}
