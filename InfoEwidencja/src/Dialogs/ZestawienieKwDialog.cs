/*
 * Lets the user pick a vehicle of the default company, a quarter and a year, and exposes them
 * through Rok, Kwartal and Pojazd after the dialog closes. The constructor loads vehicles and
 * years the same way as the monthly dialog but preselects the current quarter. On OK, ValidateData
 * runs first. Kwartal is then turned into its three month numbers, and IsStanLicznika is asked
 * about each one. If any month lacks a closing odometer reading, the user may add one through
 * StanLicznikaDialog. DialogResult becomes OK when all three months had readings or when that
 * dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Belvator.DataBase;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Quarterly variant of the report dialog. It closes with OK only after validation and a check
    /// of the closing odometer reading for all three months of the chosen quarter.
    /// </summary>
    public class ZestawienieKwDialog : Info_Ewidencja.Dialogs.BaseForm
    {
        #region DESIGNER

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-held components are released only on explicit disposal, while the base
            // form's cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pojazdyEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ZestawienieNazwa = new DevExpress.XtraEditors.LabelControl();
            this.rokEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.kwartalEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.firmyEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kwartalEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmyEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 140);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(104, 13);
            this.labelControl3.TabIndex = 112;
            this.labelControl3.Text = "Zestawienie za okres:";
            // 
            // pojazdyEdit
            // 
            this.pojazdyEdit.Location = new System.Drawing.Point(118, 105);
            this.pojazdyEdit.Name = "pojazdyEdit";
            this.pojazdyEdit.Properties.AutoSearchColumnIndex = 1;
            this.pojazdyEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pojazdyEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Dane pojazdu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NrRejestracyjny", "Nr rejestracyjny")});
            this.pojazdyEdit.Properties.DisplayMember = "Marka";
            this.pojazdyEdit.Properties.NullText = "[Wybierz pojazd]";
            this.pojazdyEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.pojazdyEdit.Properties.ValueMember = "ID";
            this.pojazdyEdit.Size = new System.Drawing.Size(177, 20);
            this.pojazdyEdit.TabIndex = 111;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 108);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 13);
            this.labelControl2.TabIndex = 110;
            this.labelControl2.Text = "Pojazd:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 62);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 108;
            this.labelControl1.Text = "Nazwa firmy:";
            // 
            // ZestawienieNazwa
            // 
            this.ZestawienieNazwa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.ZestawienieNazwa.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.ZestawienieNazwa.Location = new System.Drawing.Point(12, 12);
            this.ZestawienieNazwa.Name = "ZestawienieNazwa";
            this.ZestawienieNazwa.Size = new System.Drawing.Size(282, 30);
            this.ZestawienieNazwa.TabIndex = 107;
            this.ZestawienieNazwa.Text = "[---------------]";
            // 
            // rokEdit
            // 
            this.rokEdit.EditValue = "2014";
            this.rokEdit.Location = new System.Drawing.Point(232, 167);
            this.rokEdit.Name = "rokEdit";
            this.rokEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rokEdit.Size = new System.Drawing.Size(63, 20);
            this.rokEdit.TabIndex = 116;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(204, 170);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 13);
            this.labelControl5.TabIndex = 115;
            this.labelControl5.Text = "Rok:";
            // 
            // kwartalEdit
            // 
            this.kwartalEdit.Location = new System.Drawing.Point(57, 167);
            this.kwartalEdit.Name = "kwartalEdit";
            this.kwartalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.kwartalEdit.Properties.Items.AddRange(new object[] {
            "Styczeń - Marzec",
            "Kwiecień - Czerwiec",
            "Lipiec - Wrzesień",
            "Październik - Grudzień"});
            this.kwartalEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.kwartalEdit.Size = new System.Drawing.Size(132, 20);
            this.kwartalEdit.TabIndex = 114;

            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 170);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(41, 13);
            this.labelControl4.TabIndex = 113;
            this.labelControl4.Text = "Kwartał:";
            // 
            // firmyEdit
            // 
            this.firmyEdit.Location = new System.Drawing.Point(118, 59);
            this.firmyEdit.Name = "firmyEdit";
            this.firmyEdit.Size = new System.Drawing.Size(176, 20);
            this.firmyEdit.TabIndex = 117;
            // 
            // ZestawienieKwDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 261);
            this.Controls.Add(this.firmyEdit);
            this.Controls.Add(this.rokEdit);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.kwartalEdit);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.pojazdyEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ZestawienieNazwa);
            this.Name = "ZestawienieKwDialog";
            this.Text = "Opcje zestawienia";
            this.Controls.SetChildIndex(this.ZestawienieNazwa, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.pojazdyEdit, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.kwartalEdit, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.rokEdit, 0);
            this.Controls.SetChildIndex(this.firmyEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kwartalEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmyEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These are created by InitializeComponent, which the constructor calls before it fills
        /// the lists, so the properties can read them after construction.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit pojazdyEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl ZestawienieNazwa;
        private DevExpress.XtraEditors.ComboBoxEdit rokEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit kwartalEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit firmyEdit;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Write-only, it replaces the bold heading's placeholder text.
        /// </summary>
        public string DialogName { set { this.ZestawienieNazwa.Text = value; } }

        public int Rok
        {
            // Parses the year text on every read, and OkClick reads it once per queried month.
            // Text that is not a whole number throws a FormatException.
            get { return Convert.ToInt32(this.rokEdit.Text); }
        }

        public int Kwartal
        {
            // Quarter number 1 to 4 from the four items. With nothing selected, the result is 0.
            get { return this.kwartalEdit.SelectedIndex + 1; }
        }

        public Pojazdy Pojazd
        {
            // Null when no row is selected or when the row is not a Pojazdy.
            get { return this.pojazdyEdit.GetSelectedDataRow() as Pojazdy; }
        }
        #endregion

        #region CONSTRUCTOR
        public ZestawienieKwDialog()
        {
            InitializeComponent();
            // Shows the default company's name. The vehicle list below is loaded from the same
            // setting, not from this text.
            this.firmyEdit.Text = Info_Ewidencja.Settings.Settings.DefaultFirma.Nazwa;
            DateTime now = DateTime.Now;
            // Preselects the current quarter, not the previous one. For example, May (5) gives
            // index 1, "Kwiecień - Czerwiec".
            if (now.Month >= 1 && now.Month <= 3)
            { this.kwartalEdit.SelectedIndex = 0; }
            // The four month ranges do not overlap and together cover 1 to 12, so exactly one of
            // these checks sets the index.
            if (now.Month >= 4 && now.Month <= 6)
            { this.kwartalEdit.SelectedIndex = 1; }
            if (now.Month >= 7 && now.Month <= 9)
            { this.kwartalEdit.SelectedIndex = 2; }
            if (now.Month >= 10 && now.Month <= 12)
            { this.kwartalEdit.SelectedIndex = 3; }
            // Lists only the default company's vehicles. The lookup keeps the vehicle's ID as
            // EditValue and shows Marka once a vehicle is chosen.
            this.pojazdyEdit.Properties.DataSource =
                Belvator.DataBase.InstanceDB.DataBaseEPPS.GetPojazdyByFirma(Info_Ewidencja.Settings.Settings.DefaultFirma);
            this.rokEdit.Properties.Items.AddRange(Info_Ewidencja.Tools.GetNumeryLat());
            // The current year is preselected, so in January the current quarter is January to
            // March of that same year.
            this.rokEdit.SelectedItem = now.Year.ToString();
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Clears old markers, then checks vehicle, year and quarter in that order and stops at the
        /// first empty one, so only one error shows at a time.
        /// </summary>
        bool ValidateData()
        {
            this.errorProvider.ClearErrors();
            if (this.pojazdyEdit.EditValue == null)
            { this.errorProvider.SetError(this.pojazdyEdit, "Wybierz pojazd"); return false; }
            if (this.rokEdit.SelectedIndex < 0)
            { this.errorProvider.SetError(this.rokEdit, "Wybierz rok"); return false; }
            if (this.kwartalEdit.SelectedIndex < 0)
            { this.errorProvider.SetError(this.kwartalEdit, "Wybierz miesiąc"); return false; }
            return true;
        }
        #endregion

        #region EVENTS

        protected override void OkClick()
        {
            // The base handler runs before validation, whatever the outcome.
            base.OkClick();
            // Stays true only if every month of the quarter has a reading. The loops never stop
            // early, so all three months are always queried.
            Boolean bStan = true;
            // No database query is made until a vehicle, a year and a quarter are all chosen, and
            // a failed check keeps the dialog open.
            if (this.ValidateData())
            {
                // Zero-based quarter q covers months 3q+1 to 3q+3, e.g. case 1 checks months 4 to
                // 6. There is no default branch. Validation and the four items keep q between 0
                // and 3.
                switch (this.Kwartal-1)
                {
                    case 0:
                        for (int i = 1; i <= 3; i++)
                        {
                            // Each call passes the month number, the year parsed again from its
                            // text and the selected vehicle row, for example months 10, 11 and 12
                            // for the last quarter.
                            if (!InstanceDB.DataBaseEPPS.IsStanLicznika(i, this.Rok, this.Pojazd))
                            { bStan = false; }
                        }
                        break;
                    case 1:
                        for (int i = 4; i <= 6; i++)
                        {
                            if (!InstanceDB.DataBaseEPPS.IsStanLicznika(i, this.Rok, this.Pojazd))
                            { bStan = false; }
                        }
                        break;
                    case 2:
                        for (int i = 7; i <= 9; i++)
                        {
                            if (!InstanceDB.DataBaseEPPS.IsStanLicznika(i, this.Rok, this.Pojazd))
                            { bStan = false; }
                        }
                        break;
                    case 3:
                        for (int i = 10; i <= 12; i++)
                        {
                            if (!InstanceDB.DataBaseEPPS.IsStanLicznika(i, this.Rok, this.Pojazd))
                            { bStan = false; }
                        }
                        break;
                }
                // One prompt and one reading dialog cover the whole quarter, however many months
                // lack a reading. After a single saved reading the dialog closes with OK without
                // checking the months again.
                if (!bStan)
                {
                    if (CommonDialogs.MessageBoxYesNo("W wybranym okresie nie został wprowadzony do bazy stan końcowy licznika. Czy dodać go treaz?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        StanLicznikaDialog sld = new StanLicznikaDialog(this.Pojazd);
                        // Only a saved reading closes this dialog with OK, and cancelling the
                        // reading dialog leaves this one open for another try.
                        if (sld.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            CommonDialogs.MessageBoxInfo("Dodano stan liczika do pojazdu. Można go edytować w oknie pojazów wybierając z listy stanów licznika");
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        // A form shown with ShowDialog is not disposed on close, so it is released
                        // here on both outcomes.
                        sld.Dispose();
                    }
                }
                else
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;

            }
        }

        #endregion
    }
}
