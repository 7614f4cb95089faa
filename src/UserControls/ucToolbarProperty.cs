using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ALSARIA.UserControls
{
    public enum ButtonType
    {
        OkSave,
        Print,
        Confirm,
        Custom,
        Exit,
        New,
        Edit,
        Delete,
        OkAndNew,
        Select,
        Save,
        Cancel,
        Issue,
        DeleteIssue,
        ViewIssue,
        Add,
        Refresh,
        Options,
        Remove,
        AddNew,
        RefreshTaza,
        CirculationDaily,
        CirculationDaily_Today,
        CirculationDaily_Future,
        CirculationDaily_All
    }

    public enum ButtonDisplayStyle
    {
        /// <summary>Image and caption when an image is given, else the caption.</summary>
        ImageAndText,
        /// <summary>Image only when an image is given, else the caption.</summary>
        Image,
        Text
    }

    /// <summary>One toolbar entry. <see cref="Click"/> is a plain delegate so initializers can assign it.</summary>
    public class ToolbarButton
    {
        public ButtonType Type { get; set; }
        public EventHandler Click { get; set; }
        /// <summary>The key that clicks the button ("F2", "Ctrl+P", "CtrlA", "Esc", ...), also shown in the tooltip; "" binds none.</summary>
        public string Shortcut { get; set; } = "";
        /// <summary>Caption of a <see cref="ButtonType.Custom"/> button.</summary>
        public string TitleCustome { get; set; }
        public ButtonDisplayStyle DisplayStyle { get; set; } = ButtonDisplayStyle.ImageAndText;
        public Image Image { get; set; }
        /// <summary>Overrides the caption of the type when given.</summary>
        public string Title { get; set; }
        /// <summary>When set, the button is a drop-down with one item per child.</summary>
        public List<ToolbarButton> LstChild { get; set; }
    }

    /// <summary>
    /// A ToolStrip built from a list of <see cref="ToolbarButton"/>: one ToolStripButton per entry
    /// (a ToolStripDropDownButton when it has children), captioned in Farsi by its type.
    /// </summary>
    public class ucToolbarProperty : UserControl
    {
        #region Fields

        private readonly ToolStrip toolStrip;
        private readonly List<KeyValuePair<ButtonType, ToolStripItem>> _items = new List<KeyValuePair<ButtonType, ToolStripItem>>();
        private readonly List<KeyValuePair<Keys, ToolStripItem>> _shortcuts = new List<KeyValuePair<Keys, ToolStripItem>>();

        #endregion

        #region Constructor

        public ucToolbarProperty()
        {
            toolStrip = new ToolStrip
            {
                Dock = DockStyle.Fill,
                RightToLeft = RightToLeft.Yes,
                GripStyle = ToolStripGripStyle.Hidden,
                ShowItemToolTips = true,
                Name = "toolStrip"
            };
            Controls.Add(toolStrip);
            RightToLeft = RightToLeft.Yes;
        }

        #endregion

        #region Properties

        [DefaultValue(false)]
        public bool Changed { get; set; }

        #endregion

        #region Methods

        /// <summary>Creates the buttons, replacing any made before. The two last arguments are accepted and not used.</summary>
        public void Init(List<ToolbarButton> buttons, bool x = false, string s = "")
        {
            toolStrip.Items.Clear();
            _items.Clear();
            _shortcuts.Clear();
            if (buttons == null)
                return;

            foreach (ToolbarButton button in buttons)
            {
                ToolStripItem item;
                if (button.LstChild != null && button.LstChild.Count > 0)
                {
                    var dropDown = new ToolStripDropDownButton();
                    foreach (ToolbarButton child in button.LstChild)
                    {
                        var menuItem = new ToolStripMenuItem();
                        Setup(menuItem, child);
                        dropDown.DropDownItems.Add(menuItem);
                        _items.Add(new KeyValuePair<ButtonType, ToolStripItem>(child.Type, menuItem));
                    }
                    item = dropDown;
                }
                else
                {
                    item = new ToolStripButton();
                }
                Setup(item, button);
                toolStrip.Items.Add(item);
                _items.Add(new KeyValuePair<ButtonType, ToolStripItem>(button.Type, item));
            }
        }

        /// <summary>The item made for that type (drop-down children included), or null.</summary>
        public ToolStripItem Button(ButtonType type)
        {
            foreach (var pair in _items)
                if (pair.Key == type)
                    return pair.Value;
            return null;
        }

        /// <summary>Clicks the enabled, shown button whose Shortcut is that key; false when there is none.</summary>
        public bool PerformShortcut(Keys keyData)
        {
            foreach (var pair in _shortcuts)
                if (pair.Key == keyData && pair.Value.Enabled && pair.Value.Available)
                {
                    pair.Value.PerformClick();
                    return true;
                }
            return false;
        }

        /// <summary>The key a Shortcut names ("F3", "Ctrl+P", "CtrlA", "Esc", "Escape"), or Keys.None.</summary>
        static Keys ShortcutKey(string shortcut)
        {
            string name = Regex.Replace((shortcut ?? "").Trim(), @"^Ctrl\+?", "Control,", RegexOptions.IgnoreCase).Replace('+', ',');
            if (name.Equals("Esc", StringComparison.OrdinalIgnoreCase))
                name = "Escape";
            Keys key;
            return Regex.IsMatch(name, @"^[A-Za-z]\w*(,[A-Za-z]\w*)*$") && Enum.TryParse(name, true, out key) ? key : Keys.None;
        }

        private void Setup(ToolStripItem item, ToolbarButton button)
        {
            string caption = !string.IsNullOrEmpty(button.Title) ? button.Title : Caption(button);
            item.Text = caption;
            item.Name = "btn" + button.Type;
            item.Tag = button.Type;
            item.ToolTipText = string.IsNullOrWhiteSpace(button.Shortcut) ? caption : caption + " (" + button.Shortcut.Trim() + ")";
            item.Image = button.Image;
            Keys shortcut = ShortcutKey(button.Shortcut);
            if (shortcut != Keys.None)
                _shortcuts.Add(new KeyValuePair<Keys, ToolStripItem>(shortcut, item));

            if (button.DisplayStyle == ButtonDisplayStyle.Text || button.Image == null)
                item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else if (button.DisplayStyle == ButtonDisplayStyle.Image)
                item.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            // Mono's PerformClick fires even for disabled or hidden items; keep .NET's rule.
            EventHandler click = button.Click;
            if (click != null)
                item.Click += (sender, e) => { if (item.Enabled && item.Available) click(sender, e); };
        }

        /// <summary>The Farsi caption of a button type.</summary>
        static string Caption(ToolbarButton button)
        {
            switch (button.Type)
            {
                case ButtonType.OkSave: return "ذخیره و تائید";
                case ButtonType.Save: return "ذخیره";
                case ButtonType.Print: return "چاپ";
                case ButtonType.Confirm: return "تائید";
                case ButtonType.Custom: return button.TitleCustome ?? "";
                case ButtonType.Exit: return "خروج";
                case ButtonType.New: return "جدید";
                case ButtonType.Edit: return "ویرایش";
                case ButtonType.Delete: return "حذف";
                case ButtonType.OkAndNew: return "تائید";
                case ButtonType.Select: return "انتخاب";
                case ButtonType.Cancel: return "انصراف";
                case ButtonType.Issue: return "صدور سند";
                case ButtonType.DeleteIssue: return "ابطال سند";
                case ButtonType.ViewIssue: return "مشاهده سند";
                case ButtonType.Add: return "افزودن";
                case ButtonType.Refresh: return "بازخوانی";
                case ButtonType.Options: return "امکانات";
                case ButtonType.Remove: return "حذف ردیف";
                case ButtonType.AddNew: return "جدید";
                case ButtonType.RefreshTaza: return "بازخوانی";
                case ButtonType.CirculationDaily: return "سند حسابداری";
                case ButtonType.CirculationDaily_Today: return "صدور سند";
                case ButtonType.CirculationDaily_Future: return "ابطال سند";
                case ButtonType.CirculationDaily_All: return "مشاهده سند";
                default: return button.Type.ToString();
            }
        }

        #endregion
    }
}
