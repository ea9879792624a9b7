using System.Windows.Forms;

namespace EvriTec
{
    static class AdvanceMsgBox
    {
        /// <summary>
        /// Enum values reach the form as their underlying integers, so reordering or renumbering
        /// those enums changes what the form receives.
        /// </summary>
        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxImage picture, AdvanceMsgBoxFontSize size)
        {
            using (AdvanceMsgBoxForm msgBox = new AdvanceMsgBoxForm(text, caption, (int)buttons, (int)picture, (int)size))
                return msgBox.ShowDialog();
        }

        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons)
        {
            // When no picture or font size is given, the literals 4 and 3 fill them, as in the
            // overloads below.
            using (AdvanceMsgBoxForm msgBox = new AdvanceMsgBoxForm(text, caption, (int)buttons, 4, 3))
                return msgBox.ShowDialog();
        }
        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxImage picture)
        {
            using (AdvanceMsgBoxForm msgBox = new AdvanceMsgBoxForm(text, caption, (int)buttons, (int)picture, 3))
                return msgBox.ShowDialog();
        }
        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxFontSize size)
        {
            using (AdvanceMsgBoxForm msgBox = new AdvanceMsgBoxForm(text, caption, (int)buttons, 4, (int)size))
                return msgBox.ShowDialog();
        }
    }
}
