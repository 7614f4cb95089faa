/*
 * Text box for Persian dates inside a host control. TryParse turns the typed text into year, month
 * and day and checks them against PersianCalendar. GetIntegerDate packs the result as yyyymmdd,
 * and SetIntegerDate unpacks such a number for display. Leaving the box rewrites or marks the
 * text, and any later edit sets Changed and clears the mark.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ALSARIA.Controls;

namespace ALSARIA.UserControls
{
    /// <summary>
    /// Persian date box showing yyyy/mm/dd. Accepts "1405/09/23", "1405/9/23" and "14050923"
    /// (Persian digits too); on leave a valid date is rewritten as yyyy/mm/dd and an invalid
    /// one is coloured with <see cref="ErrorColor"/>.
    /// </summary>
    public class ucDate : UserControl
    {
        #region Fields

        private static readonly PersianCalendar Calendar = new PersianCalendar();
        private readonly sTextBox txtDate;

        #endregion

        #region Constructor

        public ucDate()
        {
            // MaxLength 10 fits yyyy/mm/dd exactly.
            txtDate = new sTextBox
            {
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.None,
                TextAlign = HorizontalAlignment.Center,
                RightToLeft = RightToLeft.No,
                MaxLength = 10,
                ValidationCheck = ValidationStates.Number,
                Name = "txtDate"
            };
            // This also runs when code sets the text, so SetIntegerDate and the Text setter mark
            // the control as Changed too.
            txtDate.TextChanged += (s, e) => { Changed = true; txtDate.BackColor = SystemColors.Window; };
            txtDate.Leave += (s, e) => FormatText();
            Controls.Add(txtDate);
            Size = new Size(144, 26);
        }

        #endregion

        #region Properties

        [DefaultValue(false)]
        public bool Changed { get; set; }

        public Color ErrorColor { get; set; } = Color.Red;

        [Browsable(false)]
        public sTextBox TextBox => txtDate;

        #endregion

        #region Methods

        /// <summary>Shows yyyymmdd as yyyy/mm/dd; 0 clears the box.</summary>
        public void SetIntegerDate(int date)
        {
            // Example: 14050923 gives 1405, 140509 % 100 = 9 and 23, shown as 1405/09/23. Any
            // value of 0 or less clears the box.
            txtDate.Text = date <= 0 ? "" : string.Format("{0:0000}/{1:00}/{2:00}", date / 10000, date / 100 % 100, date % 100);
        }

        /// <summary>The date as yyyymmdd, 0 when the box is empty or not a valid Persian date.</summary>
        public int GetIntegerDate()
        {
            // Example: "1405/9/23" gives 1405×10000 + 9×100 + 23 = 14050923.
            return TryParse(txtDate.Text, out int year, out int month, out int day) ? year * 10000 + month * 100 + day : 0;
        }

        public bool IsValidDate()
        {
            // A valid date has a year of at least 1, so 0 can only mean empty or invalid.
            return GetIntegerDate() != 0;
        }

        public int GetIntegerYear()
        {
            return GetIntegerDate() / 10000;
        }

        public override string Text
        {
            get => txtDate.Text;
            set => txtDate.Text = value;
        }

        private void FormatText()
        {
            int date = GetIntegerDate();
            // Valid text is rewritten in its full form; empty text is left alone and not marked.
            if (date != 0)
                SetIntegerDate(date);
            else if (txtDate.Text.Trim().Length > 0)
                txtDate.BackColor = ErrorColor;
        }

        private static bool TryParse(string text, out int year, out int month, out int day)
        {
            year = month = day = 0;
            // Dashes and dots count as separators, so "1405-09-23" and "1405.09.23" parse too.
            string t = Utility.Types.Normalize(text).Replace('-', '/').Replace('.', '/');
            if (t.Length == 0)
                return false;

            string[] parts = t.Split('/');
            if (parts.Length == 3)
            {
                if (!int.TryParse(parts[0], out year) || !int.TryParse(parts[1], out month) || !int.TryParse(parts[2], out day))
                    return false;
            }
            else if (parts.Length == 1 && t.Length == 8 && int.TryParse(t, out int n))
            {
                year = n / 10000;
                month = n / 100 % 100;
                day = n % 100;
            }
            else
                return false;

            // The month is range-checked before GetDaysInMonth is called, so that call only sees
            // months 1 to 12 within the accepted years. For example, day 31 passes in month 1 but
            // fails in month 7, which has 30 days.
            return year >= 1 && year <= 9377 && month >= 1 && month <= 12
                && day >= 1 && day <= Calendar.GetDaysInMonth(year, month);
        }

        #endregion
    }
}
