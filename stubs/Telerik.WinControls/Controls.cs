// Stand-in for Telerik UI for WinForms (RadPanel, RadTextBox, menus, RadDesktopAlert as plain Windows Forms pieces): only the members VelroRa calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPanel : RadControl
    {
    }

    public class RadTextBox : RadControl
    {
        private readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        private readonly Label hint = new Label { Dock = DockStyle.Fill, ForeColor = SystemColors.GrayText, BackColor = SystemColors.Window, TextAlign = ContentAlignment.MiddleLeft };

        public RadTextBox()
        {
            Controls.Add(box);
            Controls.Add(hint);
            hint.BringToFront();
            hint.Click += (s, e) => box.Focus();
            box.GotFocus += (s, e) => UpdateHint();
            box.LostFocus += (s, e) => UpdateHint();
            box.TextChanged += (s, e) =>
            {
                UpdateHint();
                OnTextChanged(e);
            };
            UpdateHint();
        }

        public string NullText
        {
            get { return hint.Text; }
            set { hint.Text = value; }
        }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        private void UpdateHint()
        {
            hint.Visible = box.Text.Length == 0 && !box.Focused;
        }
    }

    public class RadItemOwnerCollection : Collection<RadItem>
    {
    }

    public class RadMenuItemBase : RadItem
    {
    }

    public class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem()
        {
        }

        public RadMenuItem(string text)
        {
            Text = text;
        }
    }

    public class RadMenuSeparatorItem : RadMenuItemBase
    {
    }

    public class RadDropDownMenu
    {
        public RadDropDownMenu()
        {
            Items = new RadItemOwnerCollection();
        }

        public RadItemOwnerCollection Items { get; private set; }

        internal void Show(Control control, Point point)
        {
            var strip = new ContextMenuStrip();
            foreach (RadItem item in Items)
            {
                var target = item;
                if (item is RadMenuSeparatorItem) strip.Items.Add(new ToolStripSeparator());
                else strip.Items.Add(item.Text, null, (s, e) => target.PerformClick());
            }
            strip.Show(control, point);
        }
    }

    public class RadDesktopAlert : Component
    {
        private class AlertForm : Form
        {
            protected override bool ShowWithoutActivation { get { return true; } }
        }

        public RadDesktopAlert()
        {
            AutoClose = true;
            AutoCloseDelay = 10;
            Opacity = 1;
        }

        public bool AutoClose { get; set; }
        public int AutoCloseDelay { get; set; }
        public string CaptionText { get; set; }
        public string ContentText { get; set; }
        public float Opacity { get; set; }
        public bool ShowOptionsButton { get; set; }
        public bool ShowPinButton { get; set; }
        public bool PopupAnimation { get; set; }
        public RadEasingType PopupAnimationEasing { get; set; }
        public RadDirection PopupAnimationDirection { get; set; }
        public int PopupAnimationFrames { get; set; }

        public void Show()
        {
            var form = new AlertForm
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(320, 100),
                BackColor = Color.White,
                Opacity = Opacity
            };
            var caption = new Label { Text = CaptionText, Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
            var close = new Label { Text = "x", Dock = DockStyle.Right, Width = 20, TextAlign = ContentAlignment.MiddleCenter };
            var content = new Label { Text = Regex.Replace(ContentText ?? "", "<[^>]*>", ""), Dock = DockStyle.Fill, Padding = new Padding(8) };
            close.Click += (s, e) => form.Close();
            content.Click += (s, e) => form.Close();
            caption.Controls.Add(close);
            form.Controls.Add(content);
            form.Controls.Add(caption);
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            form.Show();
            if (AutoClose)
            {
                var timer = new Timer { Interval = Math.Max(1, AutoCloseDelay) * 1000 };
                timer.Tick += (s, e) =>
                {
                    timer.Dispose();
                    if (!form.IsDisposed) form.Close();
                };
                timer.Start();
            }
        }
    }
}
