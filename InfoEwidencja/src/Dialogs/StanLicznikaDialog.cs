/*
 * Records one monthly odometer reading for a vehicle, either as a new entry or, after SetData, as
 * an update of an existing one. The constructor fills the year list and selects the current year.
 * On OK, the input is validated, an existing reading for the same month and year is rejected when
 * adding, and the entered value is compared with the start reading plus the km recorded up to the
 * month's last day. The record is then inserted or updated. Any exception is shown as a message
 * and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using Belvator.DataBase;

namespace Info_Ewidencja.Dialogs
{
    public class StanLicznikaDialog : BaseForm
    {
        private Pojazdy pojazd;
        private bool edit;
        /// <summary>
        /// Holds the record key; it is used only when edit is true.
        /// </summary>
        private int id_stan;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl pojazdLabel;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit miesiacEdit;
        private DevExpress.XtraEditors.TextEdit stan_liczEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit rokEdit;

        public StanLicznikaDialog(Pojazdy pojazd)
        {
            edit = false;
            this.pojazd = pojazd;
            InitializeComponent();
            pojazdLabel.Text = pojazd.Marka + " " + pojazd.Model;
            this.rokEdit.Properties.Items.AddRange(Tools.GetNumeryLat());
            // Replaces the designer's fixed "2014" value with the current year.
            this.rokEdit.SelectedItem = DateTime.Now.Year.ToString();
        }


        /// <summary>
        /// Checks the fields in order and stops at the first empty one, so only one error marker
        /// shows at a time; ClearErrors removes markers left from an earlier attempt.
        /// </summary>
        bool ValidateData()
        {
            errorProvider.ClearErrors();
            if (String.IsNullOrEmpty(miesiacEdit.Text))
            {
                errorProvider.SetError(miesiacEdit, "Wybierz miesiąc");
                return false;
            }

            if (String.IsNullOrEmpty(rokEdit.Text))
            {
                errorProvider.SetError(rokEdit, "Wybierz rok");
                return false;
            }


            if (String.IsNullOrEmpty(stan_liczEdit.Text))
            {
                errorProvider.SetError(stan_liczEdit, "Wprowadź stan licznika");
                return false;
            }
            return true;
        }

        bool PoliczPrzewidywania()
        {
            // The month index is zero-based, hence the +1. For March 2014, index 2 gives
            // 2014-03-01; adding a month and subtracting a day gives 2014-03-31, which also
            // handles February in leap years.
            DateTime _data = new DateTime(Convert.ToInt32(rokEdit.Text), miesiacEdit.SelectedIndex + 1, 1);
            _data = _data.AddMonths(1).AddDays(-1);
            // The expected reading is the vehicle's start reading plus the km returned for that
            // vehicle up to the last day of the month.
            int sum_przeb = pojazd.StanLicznikaStart +  InstanceDB.DataBaseEPPS.GetPrzejechaneKm(pojazd.ID, _data);
            // On a mismatch the user decides; answering No returns false, and OkClick leaves
            // without saving.
            if (Convert.ToInt32(stan_liczEdit.Text) != sum_przeb)
            {
                if (CommonDialogs.MessageBoxYesNo("Stan końcowy licznika nie zgadza się z sumą łącznie przejechanym km. Czy mimo to zapisać?") == DialogResult.No)
                    return false;
            }
            return true;
        }

        protected override void OkClick()
        {
            base.OkClick();
            if (ValidateData())
            {
                try
                {
                    // The duplicate check applies only when adding; in edit mode the existing
                    // record for the period is overwritten through its ID.
                    if (InstanceDB.DataBaseEPPS.IsStanLicznika(miesiacEdit.SelectedIndex + 1, Convert.ToInt32(rokEdit.Text),pojazd) && !edit)
                    {
                        CommonDialogs.MessageBoxError("Istnieje już stan licznika za podany okres.");
                        return;
                    }
                    if (!PoliczPrzewidywania())
                        return;
                    StanyLicznikow sl = new StanyLicznikow();
                    sl.Miesiac = miesiacEdit.SelectedIndex + 1;
                    sl.Rok = Convert.ToInt32(rokEdit.Text);
                    sl.Stan = Convert.ToInt32(stan_liczEdit.Text);
                    sl.Pojazd = pojazd;
                    
                    if(!edit)
                        InstanceDB.DataBaseEPPS.InsertStanLicz(sl);
                    else
                    {
                        sl.ID = id_stan;
                        InstanceDB.DataBaseEPPS.UpdateStanLicz(sl);
                    }
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // DialogResult is not set here, so the dialog stays open with the entered
                    // values, for example after a FormatException from parsing the year.
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Call after construction to switch the dialog into edit mode: the stored month 1–12
        /// becomes a combo index, and id_stan is kept so OkClick updates this record instead of
        /// inserting a new one.
        /// </summary>
        public void SetData(StanyLicznikow stan)
        {
            id_stan = stan.ID;
            miesiacEdit.SelectedIndex = stan.Miesiac - 1;
            rokEdit.Text = stan.Rok.ToString();
            stan_liczEdit.Text = stan.Stan.ToString();
            edit = true;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pojazdLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.stan_liczEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.rokEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.miesiacEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stan_liczEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Location = new System.Drawing.Point(13, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(146, 16);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Stan licznika dla pojazdu:";
            // 
            // pojazdLabel
            // 
            this.pojazdLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.pojazdLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.pojazdLabel.Location = new System.Drawing.Point(13, 44);
            this.pojazdLabel.Name = "pojazdLabel";
            this.pojazdLabel.Size = new System.Drawing.Size(391, 18);
            this.pojazdLabel.TabIndex = 102;
            this.pojazdLabel.Text = "------------------";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.stan_liczEdit);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.rokEdit);
            this.groupControl1.Controls.Add(this.miesiacEdit);
            this.groupControl1.Location = new System.Drawing.Point(13, 82);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(391, 119);
            this.groupControl1.TabIndex = 103;
            this.groupControl1.Text = "Dane ";
            // 
            // stan_liczEdit
            // 
            this.stan_liczEdit.Location = new System.Drawing.Point(90, 86);
            this.stan_liczEdit.Name = "stan_liczEdit";
            this.stan_liczEdit.Properties.Mask.EditMask = "f0";
            this.stan_liczEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.stan_liczEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.stan_liczEdit.Size = new System.Drawing.Size(120, 20);
            this.stan_liczEdit.TabIndex = 115;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(17, 89);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(62, 13);
            this.labelControl5.TabIndex = 114;
            this.labelControl5.Text = "Stan licznika:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(242, 46);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(22, 13);
            this.labelControl4.TabIndex = 113;
            this.labelControl4.Text = "Rok:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(17, 46);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(38, 13);
            this.labelControl3.TabIndex = 112;
            this.labelControl3.Text = "Miesiąc:";
            // 
            // rokEdit
            // 
            this.rokEdit.EditValue = "2014";
            this.rokEdit.Location = new System.Drawing.Point(270, 43);
            this.rokEdit.Name = "rokEdit";
            this.rokEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rokEdit.Size = new System.Drawing.Size(63, 20);
            this.rokEdit.TabIndex = 111;
            // 
            // miesiacEdit
            // 
            this.miesiacEdit.Location = new System.Drawing.Point(90, 43);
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
            this.miesiacEdit.TabIndex = 109;
            // 
            // StanLicznikaDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 261);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.pojazdLabel);
            this.Controls.Add(this.labelControl1);
            this.Name = "StanLicznikaDialog";
            this.Text = "Dodaj stan licznika";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.pojazdLabel, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stan_liczEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
