/*
 * Collects a NIP and a license key typed into five fields. On OK it checks them through
 * Licencja.SprawdzLicencje, and for an accepted status it fills the public properties and closes
 * with OK. Key entry gets two helpers: a field that reaches five characters moves focus on, and a
 * multi-character jump in key1 or the paste button spreads dash-separated clipboard text over the
 * five fields. Two buttons open separate trial dialogs, and HideTrialButton removes the top one.
 */
namespace Info_Ewidencja.Dialogs
{
    using DevExpress.Utils;
    using Info_Ewidencja.classes;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class LoadLicenseDialog : BaseForm
    {
        /// <summary>
        /// Length of key1's text as of the previous PasteKey call, starting at zero. PasteKey
        /// compares it with the current length to tell a paste from typing.
        /// </summary>
        private int _previousLength;
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit nipInput;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit key1;
        private DevExpress.XtraEditors.TextEdit key2;
        private DevExpress.XtraEditors.TextEdit key3;
        private DevExpress.XtraEditors.TextEdit key4;
        private DevExpress.XtraEditors.TextEdit key5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton trialButton;
        private DevExpress.XtraEditors.SimpleButton pasteKeyButton;

        public LoadLicenseDialog()
        {
            this.InitializeComponent();
            // Adds a footer button that opens the trial-generation dialog, separate from the
            // request button at the top.
            base.CreateExtraButton("Licencja testowa", 120, new EventHandler(this.trialGenerate_Click));
        }

        /// <summary>
        /// Opens the trial request dialog modally. The confirmation message appears only when that
        /// dialog returns OK; any other result passes silently.
        /// </summary>
        private void trialButton_Click(object sender, EventArgs e)
        {
            TrialLisenceDialog _TDialog = new TrialLisenceDialog();
            if (_TDialog.ShowDialog() == DialogResult.OK)
            {
                CommonDialogs.MessageBoxInfo("Na podany e-mail wysłano licencje testową");
            }
        }

        /// <summary>
        /// Shows the trial generation dialog modally and ignores its result, so nothing in this
        /// form changes afterwards.
        /// </summary>
        private void trialGenerate_Click(object sender, EventArgs e)
        {
            TrialGenerateDialog _TDialog = new TrialGenerateDialog();
            _TDialog.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only key1 is wired to both the auto-tab and paste-detection handlers, key2 to key4 only
        /// to auto-tab, and key5 to neither. The key fields take TabIndex 4 to 8 in order, which is
        /// the path the simulated Tab follows. The errorProvider used by ValidateData is not
        /// declared here and comes from the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.nipInput = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.key1 = new DevExpress.XtraEditors.TextEdit();
            this.key2 = new DevExpress.XtraEditors.TextEdit();
            this.key3 = new DevExpress.XtraEditors.TextEdit();
            this.key4 = new DevExpress.XtraEditors.TextEdit();
            this.key5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.trialButton = new DevExpress.XtraEditors.SimpleButton();
            this.pasteKeyButton = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            ((ISupportInitialize)this.nipInput.Properties).BeginInit();
            ((ISupportInitialize)this.key1.Properties).BeginInit();
            ((ISupportInitialize)this.key2.Properties).BeginInit();
            ((ISupportInitialize)this.key3.Properties).BeginInit();
            ((ISupportInitialize)this.key4.Properties).BeginInit();
            ((ISupportInitialize)this.key5.Properties).BeginInit();
            base.SuspendLayout();
            this.labelControl1.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelControl1.Location = new Point(12, 0x20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0x16, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "NIP:";
            this.nipInput.Location = new Point(0x4a, 0x1d);
            this.nipInput.Name = "nipInput";
            this.nipInput.Size = new Size(0x105, 20);
            this.nipInput.TabIndex = 2;
            this.labelControl2.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            this.labelControl2.Location = new Point(13, 0x40);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(0x59, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Klucz licencyjny";
            this.key1.EditValue = "";
            this.key1.Location = new Point(0x4a, 0x54);
            this.key1.Name = "key1";
            this.key1.Properties.Appearance.Options.UseTextOptions = true;
            this.key1.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.key1.Properties.MaxLength = 5;
            this.key1.Size = new Size(0x35, 20);
            this.key1.TabIndex = 4;
            this.key1.EditValueChanged += new EventHandler(this.key_EditValueChanged);
            this.key1.TextChanged += new EventHandler(this.key1_TextChanged);
            this.key2.EditValue = "";
            this.key2.Location = new Point(0x8e, 0x54);
            this.key2.Name = "key2";
            this.key2.Properties.Appearance.Options.UseTextOptions = true;
            this.key2.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.key2.Size = new Size(0x35, 20);
            this.key2.TabIndex = 5;
            this.key2.EditValueChanged += new EventHandler(this.key_EditValueChanged);
            this.key3.EditValue = "";
            this.key3.Location = new Point(0xd3, 0x54);
            this.key3.Name = "key3";
            this.key3.Properties.Appearance.Options.UseTextOptions = true;
            this.key3.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.key3.Size = new Size(0x35, 20);
            this.key3.TabIndex = 6;
            this.key3.EditValueChanged += new EventHandler(this.key_EditValueChanged);
            this.key4.EditValue = "";
            this.key4.Location = new Point(0x11a, 0x54);
            this.key4.Name = "key4";
            this.key4.Properties.Appearance.Options.UseTextOptions = true;
            this.key4.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.key4.Size = new Size(0x35, 20);
            this.key4.TabIndex = 7;
            this.key4.EditValueChanged += new EventHandler(this.key_EditValueChanged);
            this.key5.EditValue = "";
            this.key5.Location = new Point(0x161, 0x54);
            this.key5.Name = "key5";
            this.key5.Properties.Appearance.Options.UseTextOptions = true;
            this.key5.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.key5.Properties.MaxLength = 5;
            this.key5.Size = new Size(0x35, 20);
            this.key5.TabIndex = 8;
            this.labelControl3.Location = new Point(0x84, 0x57);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(4, 13);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "-";
            this.labelControl4.Location = new Point(0xc9, 0x57);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(4, 13);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "-";
            this.labelControl5.Location = new Point(0x110, 0x57);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(4, 13);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "-";
            this.labelControl6.Location = new Point(0x155, 0x57);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(4, 13);
            this.labelControl6.TabIndex = 12;
            this.labelControl6.Text = "-";
            this.trialButton.Location = new Point(13, 9);
            this.trialButton.Name = "trialButton";
            this.trialButton.Size = new Size(150, 0x17);
            this.trialButton.TabIndex = 1;
            this.trialButton.Text = "Uzyskaj licencję testową";
            this.trialButton.Click += new EventHandler(this.trialButton_Click);
            this.pasteKeyButton.Location = new Point(0x93, 0x6a);
            this.pasteKeyButton.Name = "pasteKeyButton";
            this.pasteKeyButton.Size = new Size(0xa8, 20);
            this.pasteKeyButton.TabIndex = 0x65;
            this.pasteKeyButton.Text = "Wklej klucz ze schowka";
            this.pasteKeyButton.Click += new EventHandler(this.pasteKeyButton_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(420, 0xaf);
            base.Controls.Add(this.trialButton);
            base.Controls.Add(this.pasteKeyButton);
            base.Controls.Add(this.labelControl6);
            base.Controls.Add(this.labelControl5);
            base.Controls.Add(this.labelControl4);
            base.Controls.Add(this.labelControl3);
            base.Controls.Add(this.key5);
            base.Controls.Add(this.key4);
            base.Controls.Add(this.key3);
            base.Controls.Add(this.key2);
            base.Controls.Add(this.key1);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.nipInput);
            base.Controls.Add(this.labelControl1);
            base.Name = "LoadLicenseDialog";
            this.Text = "Wpisz klucz licencyjny";
            base.Controls.SetChildIndex(this.labelControl1, 0);
            base.Controls.SetChildIndex(this.nipInput, 0);
            base.Controls.SetChildIndex(this.labelControl2, 0);
            base.Controls.SetChildIndex(this.key1, 0);
            base.Controls.SetChildIndex(this.key2, 0);
            base.Controls.SetChildIndex(this.key3, 0);
            base.Controls.SetChildIndex(this.key4, 0);
            base.Controls.SetChildIndex(this.key5, 0);
            base.Controls.SetChildIndex(this.labelControl3, 0);
            base.Controls.SetChildIndex(this.labelControl4, 0);
            base.Controls.SetChildIndex(this.labelControl5, 0);
            base.Controls.SetChildIndex(this.labelControl6, 0);
            base.Controls.SetChildIndex(this.pasteKeyButton, 0);
            ((ISupportInitialize)this.errorProvider).EndInit();
            ((ISupportInitialize)this.nipInput.Properties).EndInit();
            ((ISupportInitialize)this.key1.Properties).EndInit();
            ((ISupportInitialize)this.key2.Properties).EndInit();
            ((ISupportInitialize)this.key3.Properties).EndInit();
            ((ISupportInitialize)this.key4.Properties).EndInit();
            ((ISupportInitialize)this.key5.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs whenever key1's text changes, always without forcing the clipboard split.
        /// </summary>
        private void key1_TextChanged(object sender, EventArgs e)
        {
            this.PasteKey(false);
        }

        private void key_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.TextEdit _TextEdit = (DevExpress.XtraEditors.TextEdit)sender;
            // A field holding exactly five characters moves focus on with a simulated Tab, so the
            // order of TabIndex values decides where focus goes next. key5 has no handler, so
            // focus stays there.
            if (_TextEdit.Text.Length == 5)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Hides only the top trial button; the footer button added in the constructor stays
        /// visible.
        /// </summary>
        public void HideTrialButton()
        {
            this.trialButton.Visible = false;
        }

        private void pasteKeyButton_Click(object sender, EventArgs e)
        {
            this.PasteKey(true);
        }

        /// <summary>
        /// Example: key1 going from 2 to 3 characters by typing gives a difference of 1, so nothing
        /// happens. Going from 0 to 5 at once gives 5, so the clipboard is read.
        /// </summary>
        private void PasteKey(bool schowek)
        {
            int _length = this.key1.Text.Length;
            // A jump of more than one character in key1 since the last change is taken as a paste,
            // so the clipboard is split into all five fields; typing one character at a time never
            // triggers it. The button passes true to force the split regardless of length.
            if ((Math.Abs(_length - this._previousLength) > 1) | schowek)
            {
                // If the clipboard holds no text, GetText returns an empty string, which splits
                // into a single element and fills nothing. For example,
                // "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY" splits into five parts, one per field.
                string[] _clipboard = Clipboard.GetText().Split(new char[] { '-' });
                // Only a clipboard text with exactly four dashes fills the fields; anything else
                // leaves the current input untouched.
                if (_clipboard.Length == 5)
                {
                    // Each part is copied as it is, with no trimming or length check.
                    this.key1.Text = _clipboard[0];
                    this.key2.Text = _clipboard[1];
                    this.key3.Text = _clipboard[2];
                    this.key4.Text = _clipboard[3];
                    this.key5.Text = _clipboard[4];
                }
            }
            // Updated on every call, including button pastes, so the next keystroke in key1 is
            // compared with the length after the paste.
            this._previousLength = _length;
        }

        protected override void OkClick()
        {
            // The base handling runs before validation, so it runs even when the input is
            // rejected.
            base.OkClick();
            if (this.ValidateData())
            {
                // The key is sent without dashes, as the five fields joined in order, e.g.
                // "AAAAA"+"BBBBB"+... gives one 25-character string when each field is full.
                string _Key = (((this.key1.Text + this.key2.Text) + this.key3.Text) + this.key4.Text) + this.key5.Text;
                // Dashes and outer spaces are stripped from the NIP, and this stripped form is
                // what the caller later reads from NIP.
                string _NIP = this.nipInput.Text.Replace("-", "").Trim();
                Licencja _Licencja = new Licencja();
                // The joined key and the stripped NIP are checked together, and the returned
                // integer alone decides the branch below.
                int _Status = _Licencja.SprawdzLicencje(_Key, _NIP);
                switch (_Status)
                {
                    case 0:
                        CommonDialogs.MessageBoxError("Wprowadzony klucz nie jest to tej wersji produktu");
                        break;

                    case 1:
                        CommonDialogs.MessageBoxError("Licencja na produkt straciła ważność");
                        break;

                    // Statuses 2, 3 and 4 all count as accepted; only then are the result
                    // properties set and the dialog closed with OK. Any status not listed leaves
                    // the dialog open without a message.
                    case 2:
                    case 3:
                    case 4:
                        // These four properties are set only on this path, so after a rejected
                        // attempt they keep whatever values they had before.
                        this.ExpDate = _Licencja.ExpDate;
                        this.IsTrial = _Licencja.IsTrial;
                        this.NIP = _NIP;
                        this.Key = _Key;
                        base.DialogResult = DialogResult.OK;
                        break;

                    case 5:
                    case 6:
                        CommonDialogs.MessageBoxError("Wprowadzony niepoprawny klucz licencyjny");
                        break;
                }
            }
        }

        /// <summary>
        /// Checks only that all five key fields and the NIP are non-empty; length and characters
        /// are not checked here. It returns at the first failing group, so at most one error mark
        /// shows.
        /// </summary>
        public bool ValidateData()
        {
            // Earlier error marks are cleared so only the current failure is shown.
            this.errorProvider.ClearErrors();
            bool _EmptyKey = false;
            if (string.IsNullOrEmpty(this.key1.Text))
            {
                _EmptyKey = true;
            }
            if (string.IsNullOrEmpty(this.key2.Text))
            {
                _EmptyKey = true;
            }
            if (string.IsNullOrEmpty(this.key3.Text))
            {
                _EmptyKey = true;
            }
            if (string.IsNullOrEmpty(this.key4.Text))
            {
                _EmptyKey = true;
            }
            if (string.IsNullOrEmpty(this.key5.Text))
            {
                _EmptyKey = true;
            }
            // Any empty key field is reported on key1 alone, and the NIP is checked only after the
            // key passes.
            if (_EmptyKey)
            {
                this.errorProvider.SetError(this.key1, "Wpisz klucz licencyjny");
                return false;
            }
            if (string.IsNullOrEmpty(this.nipInput.Text))
            {
                this.errorProvider.SetError(this.nipInput, "Wprowadź numer NIP");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Set together with IsTrial, NIP and Key only when the check is accepted, so these values
        /// reflect a checked license only after a DialogResult of OK.
        /// </summary>
        public DateTime ExpDate { get; set; }

        public bool IsTrial { get; set; }

        public string AppPath { get; set; }

        public string NIP { get; set; }

        public string Key { get; set; }
    }
}
