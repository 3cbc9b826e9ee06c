using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>A dimmed overlay over the main window, shown behind its dialogs.</summary>
    public class FrmBack : Form
    {
        public FrmBack()
        {
            this.BackColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Opacity = 0.5D;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Owner != null)
            {
                Bounds = Owner.Bounds;
            }
        }
    }

    /// <summary>The dimmed overlay with a loading text, shown while a campaign file loads.</summary>
    public class FrmBackLoad : FrmBack
    {
        public FrmBackLoad()
        {
            this.Controls.Add(new Label { Dock = DockStyle.Fill, ForeColor = Color.White, Font = new Font("Segoe UI", 16F), Text = "Loading ...", TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
