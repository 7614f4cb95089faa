/*
 * Shows every message box through RtlMessageBox, which adds the right-align and RTL-reading
 * options and turns a null text or caption into an empty string. OkErrorMessage, OkInfoMessage and
 * YesNoMessage only pick the caption, the buttons and the icon. Their parameterless overloads
 * supply default Persian texts.
 */
using System;
using System.Windows.Forms;

namespace ALSARIA.Controls.MessageForms
{
    /// <summary>Right-to-left message boxes shared by the forms.</summary>
    internal static class RtlMessageBox
    {
        private const MessageBoxOptions Rtl = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;

        internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Button1 is the default, so pressing Enter on a YesNo box answers Yes.
            return MessageBox.Show(text ?? "", caption ?? "", buttons, icon, MessageBoxDefaultButton.Button1, Rtl);
        }
    }

    public static class OkErrorMessage
    {
        public static void ShowMessage(string text)
        {
            RtlMessageBox.Show(text, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Shows the innermost message, which is the one that names the cause.</summary>
        public static void ShowMessage(Exception ex)
        {
            // A null exception still shows a generic error instead of throwing.
            if (ex == null)
            {
                ShowMessage("خطای نامشخص");
                return;
            }
            // Walks down to the deepest InnerException. Example: an update error that wraps a
            // database error shows both messages on two lines; an exception with no inner one
            // shows only its own message.
            Exception inner = ex;
            while (inner.InnerException != null)
                inner = inner.InnerException;
            ShowMessage(inner == ex ? ex.Message : ex.Message + Environment.NewLine + inner.Message);
        }
    }

    public static class OkInfoMessage
    {
        public static void ShowMessage()
        {
            ShowMessage("عملیات با موفقیت انجام شد");
        }

        public static void ShowMessage(string text)
        {
            RtlMessageBox.Show(text, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public static class YesNoMessage
    {
        public static DialogResult ShowMessage()
        {
            return ShowMessage("آیا از انجام عملیات اطمینان دارید؟");
        }

        public static DialogResult ShowMessage(string text)
        {
            return ShowMessage(text, "تائید");
        }

        public static DialogResult ShowMessage(string text, string caption)
        {
            return RtlMessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
