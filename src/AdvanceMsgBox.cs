/*
 * Shows a modal custom message box and returns the DialogResult of the button the user chose.
 * Every overload casts its enum arguments to int, builds an AdvanceMsgBoxForm, and returns
 * ShowDialog's result. The form is disposed when the call returns.
 */
using System.Windows.Forms;

namespace EvriTec
{
    static class AdvanceMsgBox
    {
        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxImage picture, AdvanceMsgBoxFontSize size)
        {
            // The using block disposes the form even if ShowDialog throws, and the result is taken
            // before disposal.
            using (AdvanceMsgBoxForm msgBox = new AdvanceMsgBoxForm(text, caption, (int)buttons, (int)picture, (int)size))
                return msgBox.ShowDialog();
        }

        /// <summary>
        /// Defaults to no image and the large font size.
        /// </summary>
        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons)
        {
            using (AdvanceMsgBoxForm msgBox = new AdvanceMsgBoxForm(text, caption, (int)buttons, (int)AdvanceMsgBoxImage.none, (int)AdvanceMsgBoxFontSize.large))
                return msgBox.ShowDialog();
        }
        /// <summary>
        /// Keeps the large font size default.
        /// </summary>
        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxImage picture)
        {
            using (AdvanceMsgBoxForm msgBox = new AdvanceMsgBoxForm(text, caption, (int)buttons, (int)picture, (int)AdvanceMsgBoxFontSize.large))
                return msgBox.ShowDialog();
        }
        /// <summary>
        /// Defaults to no image.
        /// </summary>
        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxFontSize size)
        {
            using (AdvanceMsgBoxForm msgBox = new AdvanceMsgBoxForm(text, caption, (int)buttons, (int)AdvanceMsgBoxImage.none, (int)size))
                return msgBox.ShowDialog();
        }
    }
}
