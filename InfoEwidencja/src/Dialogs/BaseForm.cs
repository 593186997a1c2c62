/*
 * Builds a fixed-size dialog shell with a bottom footer holding OK and Anuluj, plus an error
 * provider bound to the form so derived dialogs can mark fields. Clicking OK, or pressing Enter
 * through AcceptButton, clears all error marks and then calls the virtual OkClick, which derived
 * dialogs override to validate and save. Anuluj, or Escape through CancelButton, closes the dialog
 * through the button's own DialogResult. Extra footer buttons are laid out left to right from a
 * running x position.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Okno dialogowe ze stopką OK / Anuluj. OkClick nie zamyka okna i nie ustawia DialogResult:
    /// robi to klasa pochodna po poprawnym zapisie.
    /// </summary>
    public class BaseForm : XtraForm
    {
        /// <summary>
        /// Created in the base constructor, which runs before any derived InitializeComponent, so
        /// derived designer code can call BeginInit/EndInit and SetError on it.
        /// </summary>
        protected DXErrorProvider errorProvider;
        private Panel footerPanel;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        /// <summary>
        /// X position for the next button added by CreateExtraButton. It starts at 10 and moves
        /// right by each button's width plus a 6-pixel gap.
        /// </summary>
        private int extraLeft = 10;

        public BaseForm()
        {
            errorProvider = new DXErrorProvider();
            errorProvider.ContainerControl = this;
            footerPanel = new Panel();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            SuspendLayout();

            footerPanel.Dock = DockStyle.Bottom;
            footerPanel.Height = 40;
            footerPanel.Name = "footerPanel";

            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Size = new Size(80, 25);
            okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            okButton.Click += new EventHandler(okButton_Click);

            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Anuluj";
            cancelButton.Size = new Size(80, 25);
            cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Setting the form's DialogResult from this button closes a modal dialog without any
            // handler. OK has no DialogResult, so closing is left to OkClick.
            cancelButton.DialogResult = DialogResult.Cancel;

            footerPanel.Controls.Add(okButton);
            footerPanel.Controls.Add(cancelButton);
            // Positions are taken from the panel's current width. The Top|Right anchor then keeps
            // the buttons' distance to the right edge as the docked panel resizes with the form.
            okButton.Location = new Point(footerPanel.Width - 180, 8);
            cancelButton.Location = new Point(footerPanel.Width - 90, 8);

            Controls.Add(footerPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        // Znaczniki błędów czyszczone przed OkClick: te ustawione przez klasę pochodną zostają widoczne.
        private void okButton_Click(object sender, EventArgs e)
        {
            errorProvider.ClearErrors();
            OkClick();
        }

        /// <summary>
        /// Does nothing here, so an override calling base.OkClick first only gets the behaviour of
        /// the override itself.
        /// </summary>
        protected virtual void OkClick()
        {
        }

        /// <summary>
        /// Places the button at y=8 on the left of the footer and advances extraLeft. For example,
        /// a first button of width 100 goes at x=10 and the next at x=116.
        /// </summary>
        protected void CreateExtraButton(string text, int width, EventHandler click)
        {
            SimpleButton button = new SimpleButton();
            button.Text = text;
            button.Size = new Size(width, 25);
            button.Location = new Point(extraLeft, 8);
            button.Click += click;
            footerPanel.Controls.Add(button);
            extraLeft += width + 6;
        }

        protected void SetOkLabel(string text)
        {
            okButton.Text = text;
        }

        protected bool ValidateEmail(string email)
        {
            return !string.IsNullOrEmpty(email) && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
