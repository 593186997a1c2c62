/*
 * Lets the user pick a vehicle of the default company, a month and a year, and hands the choice
 * back through the Rok, Miesiac and Pojazd properties once the dialog has closed with OK. The
 * constructor loads the vehicle list from the database and the year list from a helper, then
 * preselects the previous month and the current year. On OK, ValidateData runs first, and only a
 * valid choice leads to the database check for a closing odometer reading in that month. A missing
 * reading can be added through StanLicznikaDialog. DialogResult becomes OK only when a reading
 * already exists or that dialog returns OK.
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
    /// Dialog for choosing a vehicle of the default company plus a month and year. It closes with
    /// OK only after the choices pass validation and the month's closing odometer reading exists or
    /// has just been added.
    /// </summary>
    public class ZestawienieDialog : Info_Ewidencja.Dialogs.BaseForm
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
            this.ZestawienieNazwa = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pojazdyEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.miesiacEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.rokEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.firmyEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmyEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ZestawienieNazwa
            // 
            this.ZestawienieNazwa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.ZestawienieNazwa.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.ZestawienieNazwa.Location = new System.Drawing.Point(12, 12);
            this.ZestawienieNazwa.Name = "ZestawienieNazwa";
            this.ZestawienieNazwa.Size = new System.Drawing.Size(282, 30);
            this.ZestawienieNazwa.TabIndex = 101;
            this.ZestawienieNazwa.Text = "[---------------]";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 62);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 102;
            this.labelControl1.Text = "Nazwa firmy:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 108);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 13);
            this.labelControl2.TabIndex = 104;
            this.labelControl2.Text = "Pojazd:";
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
            this.pojazdyEdit.TabIndex = 105;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 140);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(104, 13);
            this.labelControl3.TabIndex = 106;
            this.labelControl3.Text = "Zestawienie za okres:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 172);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(38, 13);
            this.labelControl4.TabIndex = 107;
            this.labelControl4.Text = "Miesiąc:";
            // 
            // miesiacEdit
            // 
            this.miesiacEdit.Location = new System.Drawing.Point(57, 169);
            this.miesiacEdit.Name = "miesiacEdit";
            this.miesiacEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.miesiacEdit.Properties.Items.AddRange(new object[] {
            "Styczeń",
            "Luty",
            "Marzec",
            "Kwiecień",
            "Maj",
            "Czerwiec",
            "Lipiec",
            "Sierpień",
            "Wrzesień",
            "Październik",
            "Listopad",
            "Grudzień"});
            this.miesiacEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.miesiacEdit.Size = new System.Drawing.Size(120, 20);
            this.miesiacEdit.TabIndex = 108;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(193, 172);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 13);
            this.labelControl5.TabIndex = 109;
            this.labelControl5.Text = "Rok:";
            // 
            // rokEdit
            // 
            this.rokEdit.EditValue = "2014";
            this.rokEdit.Location = new System.Drawing.Point(232, 169);
            this.rokEdit.Name = "rokEdit";
            this.rokEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rokEdit.Size = new System.Drawing.Size(63, 20);
            this.rokEdit.TabIndex = 110;
            // 
            // firmyEdit
            // 
            this.firmyEdit.Location = new System.Drawing.Point(118, 62);
            this.firmyEdit.Name = "firmyEdit";
            this.firmyEdit.Properties.ReadOnly = true;
            this.firmyEdit.Size = new System.Drawing.Size(177, 20);
            this.firmyEdit.TabIndex = 111;
            // 
            // ZestawienieDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 262);
            this.Controls.Add(this.firmyEdit);
            this.Controls.Add(this.rokEdit);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.miesiacEdit);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.pojazdyEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ZestawienieNazwa);
            this.Name = "ZestawienieDialog";
            this.Text = "Opcje zestawienia";
            this.Controls.SetChildIndex(this.ZestawienieNazwa, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.pojazdyEdit, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.miesiacEdit, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.rokEdit, 0);
            this.Controls.SetChildIndex(this.firmyEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pojazdyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firmyEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These are created and laid out by InitializeComponent, which the constructor calls
        /// first, so the properties below can read them any time after construction.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl ZestawienieNazwa;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit pojazdyEdit;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit miesiacEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit rokEdit;
        private DevExpress.XtraEditors.TextEdit firmyEdit;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Write-only, it replaces the bold heading's placeholder text set in the designer.
        /// </summary>
        public string DialogName { set { this.ZestawienieNazwa.Text = value; } }

        public int Rok
        {
            // Throws when the year text is not a whole number.
            get { return Convert.ToInt32(this.rokEdit.Text); }
        }

        public int Miesiac
        {
            // Items run January to December, so zero-based index 0 becomes month 1. With nothing
            // selected, the result is 0.
            get { return this.miesiacEdit.SelectedIndex + 1; }
        }

        public Pojazdy Pojazd
        {
            // Returns the data row behind the chosen lookup entry as Pojazdy, or null when nothing
            // is chosen or the row has another type.
            get { return this.pojazdyEdit.GetSelectedDataRow() as Pojazdy; }
        }
        #endregion

        #region CONSTRUCTOR
        public ZestawienieDialog()
        {
            InitializeComponent();
            // The text box is read-only and shows the default company, whose vehicles fill the
            // list below.
            this.firmyEdit.Text = Info_Ewidencja.Settings.Settings.DefaultFirma.Nazwa;
            DateTime now = DateTime.Now;
            // Preselects the previous month. In January, index 11 (December) is used. In March
            // (3), index 1 ("Luty") is used.
            if (now.Month > 1)
            { this.miesiacEdit.SelectedIndex = DateTime.Now.Month - 2; }
            else
            { this.miesiacEdit.SelectedIndex = 11; }
            // The lookup lists the Nazwa and NrRejestracyjny columns, shows Marka once a vehicle
            // is chosen and keeps the vehicle's ID as its EditValue.
            this.pojazdyEdit.Properties.DataSource =
                Belvator.DataBase.InstanceDB.DataBaseEPPS.GetPojazdyByFirma(Info_Ewidencja.Settings.Settings.DefaultFirma);
            this.rokEdit.Properties.Items.AddRange(Info_Ewidencja.Tools.GetNumeryLat());
            // The year is not moved back with the month, so in January the preselection is
            // December of the current year.
            this.rokEdit.SelectedItem = now.Year.ToString();
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Clears old errors, then stops at the first failing field, so only one error shows at a
        /// time.
        /// </summary>
        bool ValidateData()
        {
            this.errorProvider.ClearErrors();
            // EditValue holds the chosen vehicle's ID and stays null while the placeholder text
            // shows.
            if (this.pojazdyEdit.EditValue == null)
            { this.errorProvider.SetError(this.pojazdyEdit, "Wybierz pojazd"); return false; }
            if (this.rokEdit.SelectedIndex < 0)
            { this.errorProvider.SetError(this.rokEdit, "Wybierz rok"); return false; }
            if (this.miesiacEdit.SelectedIndex < 0)
            { this.errorProvider.SetError(this.miesiacEdit, "Wybierz miesiąc"); return false; }
            return true;
        }
        #endregion

        #region EVENTS

        protected override void OkClick()
        {
            // The base handler runs before validation, whatever the outcome.
            base.OkClick();
            // When validation fails, the dialog stays open with one error marker shown.
            if (this.ValidateData())
            {
                // Checks only the selected month.
                if(!InstanceDB.DataBaseEPPS.IsStanLicznika(this.miesiacEdit.SelectedIndex+1,Convert.ToInt32(this.rokEdit.Text), this.Pojazd))
                {
                    if (CommonDialogs.MessageBoxYesNo("W wybranym okresie nie został wprowadzony stan końcowy licznika. Czy dodać go treaz?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The reading dialog gets only the vehicle, not the chosen period.
                        // Answering No or cancelling leaves this dialog open.
                        StanLicznikaDialog sld = new StanLicznikaDialog(this.Pojazd);
                        // Only a saved reading closes this dialog with OK, and an info message
                        // then points to where that reading can be edited.
                        if (sld.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            CommonDialogs.MessageBoxInfo("Dodano stan licznika do pojazdu. Można go edytować w oknie pojazów wybierając z listy stanów licznika");
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // released here whatever its result.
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
