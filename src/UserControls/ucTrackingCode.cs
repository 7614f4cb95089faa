/*
 * Shows a tracking number in a read-only, centered box beside a right-docked caption; setting
 * Mat_ID both stores the number and rewrites the box's text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALSARIA.Controls;

namespace ALSARIA.UserControls
{
    /// <summary>A caption and a read-only box showing the document's tracking number (Mat_ID).</summary>
    public class ucTrackingCode : UserControl
    {
        #region Fields

        private readonly Label lblTitle;
        private readonly sTextBox txtMatID;
        private long _matId;
        private int[] _lstColumnsSize = { 120 };

        #endregion

        #region Constructor

        public ucTrackingCode()
        {
            txtMatID = new sTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                TabStop = false,
                TextAlign = HorizontalAlignment.Center,
                Name = "txtMatID"
            };
            lblTitle = new Label
            {
                Dock = DockStyle.Right,
                Width = 120,
                Text = "کد رهگیری",
                TextAlign = ContentAlignment.MiddleRight,
                Name = "lblTitle"
            };
            // txtMatID is added first so that lblTitle, added after it, is docked to the right
            // first and the box fills the remaining width.
            Controls.Add(txtMatID);
            Controls.Add(lblTitle);
            RightToLeft = RightToLeft.Yes;
            Size = new Size(354, 26);
        }

        #endregion

        #region Properties

        /// <summary>The tracking number; 0 shows an empty box.</summary>
        public long Mat_ID
        {
            get => _matId;
            set
            {
                _matId = value;
                // 0 gives an empty box; any other value, negative included, is shown as its plain
                // ToString text.
                txtMatID.Text = value == 0 ? "" : value.ToString();
            }
        }

        [DefaultValue(false)]
        public bool Changed { get; set; }

        /// <summary>Width of the caption column first.</summary>
        public int[] lstColumnsSize
        {
            get => _lstColumnsSize;
            set
            {
                _lstColumnsSize = value;
                // Only the first entry is used, and only when it is positive. A null or empty
                // array, or a non-positive width, is stored but leaves the caption width as it
                // was.
                if (value != null && value.Length > 0 && value[0] > 0)
                    lblTitle.Width = value[0];
            }
        }

        public string txtText { get; set; }

        #endregion
    }
}
