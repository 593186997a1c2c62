/*
 * Wraps MessageBox.Show with fixed Polish captions, buttons and icons for errors, information and
 * yes/no questions. MessageBoxDone shows a fixed success text through MessageBoxInfo.
 */
using System.Windows.Forms;

namespace Info_Ewidencja.Dialogs
{
    public static class CommonDialogs
    {
        public static void MessageBoxError(string text)
        {
            MessageBox.Show(text, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MessageBoxInfo(string text)
        {
            MessageBox.Show(text, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void MessageBoxInfo(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns the DialogResult of the pressed button, Yes or No; the caller decides what
        /// follows.
        /// </summary>
        public static DialogResult MessageBoxYesNo(string text)
        {
            return MessageBox.Show(text, "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void MessageBoxDone()
        {
            MessageBoxInfo("Operacja zakończona powodzeniem");
        }
    }
}
