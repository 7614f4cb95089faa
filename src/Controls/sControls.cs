using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALSARIA.Utility;

namespace ALSARIA.Controls
{
    /// <summary>What a <see cref="sTextBox"/> holds: free text or a kind of number.</summary>
    public enum ValidationStates
    {
        Text,
        Number,
        Money,
        Decimal
    }

    /// <summary>
    /// TextBox of the framework: reads its text as a number (thousands separators and
    /// Persian/Arabic digits allowed) and marks itself as wrong until the text changes.
    /// </summary>
    public class sTextBox : TextBox
    {
        #region Fields

        private bool _inError;
        private Color _normalBackColor;

        #endregion

        #region Designer properties

        [DefaultValue(false)]
        public bool DisabledReplacePersianChar { get; set; }

        [DefaultValue(null)]
        public object HelpIndex { get; set; }

        [DefaultValue("")]
        public string WaterMark { get; set; } = "";

        [DefaultValue(ValidationStates.Text)]
        public ValidationStates ValidationCheck { get; set; } = ValidationStates.Text;

        #endregion

        #region Values

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double DoubleValue => Types.ToDouble(Text);

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal DecimalValue => Types.ToDecimal(Text);

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int IntegerValue => Types.ToInt(Text);

        #endregion

        #region Methods

        /// <summary>Colours the box until its text next changes.</summary>
        public void RaiseError()
        {
            if (!_inError)
            {
                _normalBackColor = BackColor;
                _inError = true;
            }
            BackColor = Color.Pink;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (_inError)
            {
                _inError = false;
                BackColor = _normalBackColor;
            }
            base.OnTextChanged(e);
        }

        #endregion
    }

    public class sComboBox : ComboBox
    {
    }

    /// <summary>A TabControl, despite its name.</summary>
    public class sTabPage : TabControl
    {
    }

    public class sRadioButton : RadioButton
    {
    }

    public class sCheckBox : CheckBox
    {
    }
}
