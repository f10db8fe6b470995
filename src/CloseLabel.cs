/*
 * Shows a file name as a removable tag. The constructor shortens and sizes the tag by its code
 * page 932 byte count. Clicking the × label removes the tag from its parent. Sort then re-flows
 * every CloseLabel in that parent into rows. The file path is kept in lblName.Tag.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Linq;

namespace ProjectFileConverter
{
    public partial class CloseLabel : UserControl
    {
        /// <summary>
        /// Byte counts in this encoding, where many Japanese characters take two bytes, are used as
        /// the measure of text width.
        /// </summary>
        private static readonly Encoding enc = Encoding.GetEncoding(932);
        private static readonly double charWidth = 9;

        public CloseLabel()
        {
            InitializeComponent();
        }

        public CloseLabel(string name, string path)
        {
            InitializeComponent();
            this.lblName.Tag = path;
            if (CloseLabel.enc.GetByteCount(name) > 50)
            {
                // Whole characters up to 46 bytes plus "..." keep the text at 49 bytes at most, under
                // the 50-byte limit, with no double-byte character cut in half.
                this.lblName.Text = new string(name.TakeWhile((c, i) => CloseLabel.enc.GetByteCount(name.Substring(0, i + 1)) <= 46).ToArray()) + "...";
            }
            else
            {
                this.lblName.Text = name;
            }
            if (CloseLabel.enc.GetByteCount(this.lblName.Text) > 14)
            {
                // Each byte past 14 widens the tag by 9 pixels, rounded up. For example, a 20-byte
                // name adds 54, which makes the control 204 wide and moves the × to X 184.
                int length = (int)(Math.Ceiling((CloseLabel.enc.GetByteCount(this.lblName.Text) - 14) * CloseLabel.charWidth));
                this.Size = new System.Drawing.Size(this.Size.Width + length, this.Size.Height);
                this.lblName.Size = new System.Drawing.Size(this.lblName.Size.Width + length, this.lblName.Size.Height);
                this.btnClose.Location = new System.Drawing.Point(this.btnClose.Location.X + length, this.btnClose.Location.Y);
            }
            // The tooltip keeps the full name, even when the label shows a shortened one.
            this.toolTip.SetToolTip(this.lblName, name);
        }

        /// <summary>
        /// The path of the file that this tag stands for.
        /// </summary>
        public string FilePath => (string)this.lblName.Tag;

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Parent is read before the removal, since the control has no parent once it is
            // removed.
            Control parent = this.Parent;
            parent.Controls.Remove(this);
            this.Sort(parent);
        }

        // CloseLabelを並び変える
        public void Sort(Control parent)
        {
            int locationX = 0;
            int locationY = 0;
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                CloseLabel closeLabel = parent.Controls[i] as CloseLabel;
                if (closeLabel != null)
                {
                    // Starts a new row when the next tag plus its gap would pass 560. With
                    // 150-wide tags, the fourth tag lands at (0, 30).
                    if ((locationX + 5 + closeLabel.Width) > 560)
                    {
                        locationX = 0;
                        locationY += 1;
                    }
                    closeLabel.Location = new System.Drawing.Point(locationX, locationY * (closeLabel.Height + 5));
                    locationX = locationX + closeLabel.Width + 5;
                }
            }
        }
    }
}
