/*
 * Code box for a document form. It lays out a caption, the code text box, the auto check box and a
 * row of small buttons, and keeps the box read-only while the check box is checked. The edit
 * button unlocks the box itself and then raises btnEditClicked, while the delete button only
 * raises btnDeleteClicked for the host to handle. Init rebuilds the extra buttons from
 * ToolbarButton entries, each running its entry's Click. The Show… properties hide the edit
 * button, the delete button or the whole extra-button panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALSARIA.Controls;

namespace ALSARIA.UserControls
{
    /// <summary>
    /// Code of a document: a caption, the code box <see cref="txtCode"/>, the "خودکار" check box
    /// <see cref="chkAutoCode"/> (checked: the code is given on save and the box is read-only),
    /// an edit button that unlocks the box, a delete button, and the extra buttons given to
    /// <see cref="Init"/> (reachable through <see cref="OtherButtons"/>).
    /// </summary>
    public class ucAutoCodeProperty : UserControl
    {
        /// <summary>
        /// Both events pass this control as sender, not the clicked button.
        /// </summary>
        public delegate void delBtnEditClicked(object sender, EventArgs e);
        public delegate void delBtnDeleteClicked(object sender, EventArgs e);

        public event delBtnEditClicked btnEditClicked;
        public event delBtnDeleteClicked btnDeleteClicked;

        #region Fields

        /// <summary>
        /// txtCode and chkAutoCode are public; setting txtCode.ReadOnly directly bypasses its link
        /// to the check box.
        /// </summary>
        public sTextBox txtCode;
        public sCheckBox chkAutoCode;
        public readonly Button btnEdit;
        public readonly Button btnDelete;
        /// <summary>The buttons made by <see cref="Init"/>, in the order given.</summary>
        public readonly List<Button> OtherButtons = new List<Button>();

        private readonly Label lblTitle;
        private readonly FlowLayoutPanel pnlButtons;
        private readonly FlowLayoutPanel pnlOther;
        private readonly ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Matches the widths set in the constructor: caption 120, code box 80, check box 70.
        /// </summary>
        private int[] _lstColumnsSize = { 120, 80, 70 };
        private bool _showOtherButton = true;
        private bool _showEditButton = true;
        private bool _showDeleteButton = true;

        #endregion

        #region Constructor

        public ucAutoCodeProperty()
        {
            lblTitle = new Label { Dock = DockStyle.Right, Width = 120, TextAlign = ContentAlignment.MiddleRight, Name = "lblTitle" };
            // Starts read-only to agree with chkAutoCode, which starts checked.
            txtCode = new sTextBox { Dock = DockStyle.Right, Width = 80, ReadOnly = true, ValidationCheck = ValidationStates.Number, Name = "txtCode" };
            chkAutoCode = new sCheckBox { Dock = DockStyle.Right, Width = 70, Text = "خودکار", Checked = true, Name = "chkAutoCode" };
            // Keeps the box read-only while auto is on; unchecking lets the user type a code.
            chkAutoCode.CheckedChanged += (s, e) => txtCode.ReadOnly = chkAutoCode.Checked;

            btnEdit = SmallButton("btnEdit", "…", "ویرایش کد");
            btnEdit.Click += (s, e) =>
            {
                // Unchecking already unlocks the box through CheckedChanged. ReadOnly is also set
                // directly because no CheckedChanged fires when the box was already unchecked. The
                // host's handler runs only after the box is editable and focused.
                chkAutoCode.Checked = false;
                txtCode.ReadOnly = false;
                txtCode.Focus();
                btnEditClicked?.Invoke(this, e);
            };
            btnDelete = SmallButton("btnDelete", "×", "حذف");
            btnDelete.Click += (s, e) => btnDeleteClicked?.Invoke(this, e);

            // The extra buttons sit in their own auto-sized panel after the edit and delete
            // buttons, so ShowOtherButton can hide them all at once.
            pnlOther = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty, Name = "pnlOther" };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Name = "pnlButtons" };
            pnlButtons.Controls.AddRange(new Control[] { btnEdit, btnDelete, pnlOther });

            // Docked in reverse order of adding: caption rightmost, then code, check box, buttons.
            Controls.Add(pnlButtons);
            Controls.Add(chkAutoCode);
            Controls.Add(txtCode);
            Controls.Add(lblTitle);
            RightToLeft = RightToLeft.Yes;
            Size = new Size(354, 26);
        }

        #endregion

        #region Properties

        [DefaultValue(false)]
        public bool Changed { get; set; }

        public string LabelText
        {
            get => lblTitle.Text;
            set => lblTitle.Text = value;
        }

        /// <summary>Widths of the caption, the code box and the check box.</summary>
        public int[] lstColumnsSize
        {
            get => _lstColumnsSize;
            set
            {
                // The array is kept as given, even null, and later edits to it resize nothing
                // until it is assigned again. Example: {150, 0} widens the caption to 150 and
                // leaves the code box and check box as they are. Entries past the third are
                // ignored.
                _lstColumnsSize = value;
                Control[] columns = { lblTitle, txtCode, chkAutoCode };
                for (int i = 0; value != null && i < value.Length && i < columns.Length; i++)
                    if (value[i] > 0)
                        columns[i].Width = value[i];
            }
        }

        [DefaultValue(true)]
        public bool ShowEditButton
        {
            get => _showEditButton;
            // One assignment updates both the field and the button's visibility.
            set => btnEdit.Visible = _showEditButton = value;
        }

        [DefaultValue(true)]
        public bool ShowDeleteButton
        {
            get => _showDeleteButton;
            set => btnDelete.Visible = _showDeleteButton = value;
        }

        [DefaultValue(true)]
        public bool ShowOtherButton
        {
            get => _showOtherButton;
            set => pnlOther.Visible = _showOtherButton = value;
        }

        public string txtText
        {
            get => txtCode.Text;
            set => txtCode.Text = value;
        }

        public string txtWaterMarkText
        {
            get => txtCode.WaterMark;
            set => txtCode.WaterMark = value;
        }

        #endregion

        #region Methods

        /// <summary>Adds one small button per entry: its image (or its title), the title as tooltip, its Click on click.</summary>
        public void Init(List<ToolbarButton> buttons)
        {
            // Old extra buttons are removed and disposed first, so each call replaces the set;
            // null leaves it empty.
            foreach (Button b in OtherButtons)
            {
                pnlOther.Controls.Remove(b);
                b.Dispose();
            }
            OtherButtons.Clear();
            if (buttons == null)
                return;

            foreach (ToolbarButton tb in buttons)
            {
                // Names run btnOther0, btnOther1 and so on. With an image the text is empty;
                // otherwise the title is shown, and SmallButton autosizes the button when the
                // title is longer than one character.
                Button b = SmallButton("btnOther" + OtherButtons.Count, tb.Image == null ? tb.Title : "", tb.Title);
                if (tb.Image != null)
                    b.Image = tb.Image;
                b.AccessibleName = tb.Title;
                // Tag keeps the entry so a handler can get from the button back to its
                // ToolbarButton.
                b.Tag = tb;
                // The Click delegate is read once here, so changing tb.Click after Init does not
                // affect the button. The handler receives the Button as sender.
                EventHandler click = tb.Click;
                if (click != null)
                    b.Click += (s, e) => click(s, e);
                OtherButtons.Add(b);
                pnlOther.Controls.Add(b);
            }
        }

        /// <summary>A flat 16px button: five of them fit beside the code box in the designers' widths.</summary>
        private Button SmallButton(string name, string text, string tip)
        {
            var b = new Button
            {
                Name = name,
                Text = text ?? "",
                AutoSize = !string.IsNullOrEmpty(text) && text.Length > 1,
                MinimumSize = new Size(16, 22),
                Size = new Size(16, 22),
                Margin = new Padding(0, 1, 0, 1),
                Padding = Padding.Empty,
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.MiddleCenter
            };
            b.FlatAppearance.BorderColor = SystemColors.ControlDark;
            toolTip.SetToolTip(b, tip ?? "");
            return b;
        }

        protected override void Dispose(bool disposing)
        {
            // The ToolTip is a component, not a child control, so base.Dispose does not release
            // it. The buttons are released along with the control's children.
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
