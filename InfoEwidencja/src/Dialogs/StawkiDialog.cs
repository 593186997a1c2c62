/*
 * Edits one rate record: SetData fills the fields and remembers the ID, and OkClick validates them
 * and builds a new Stawki from them. OkClick then inserts it, or updates the record with the
 * remembered ID when Edit is true. The dialog closes with OK only when the database reports no
 * error.
 */
using System;
using System.Windows.Forms;
using Belvator.DataBase;

namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Adds a rate, or changes the one given to SetData when Edit is true.
    /// </summary>
    public class StawkiDialog : BaseForm
    {
        /// <summary>
        /// Holds the ID from the last SetData call. It stays 0 until SetData runs, and only updates
        /// use it.
        /// </summary>
        private int id_stawki;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dataEdit;
        private DevExpress.XtraEditors.TextEdit nazwaEdit;
        private DevExpress.XtraEditors.TextEdit stawkaEdit;

        public StawkiDialog()
        {
            InitializeComponent();
        }

        public bool Edit { get; set; }

        bool ValidateData()
        {
            // Old markers are cleared first, and checking stops at the first empty field in the
            // order date, name, rate, so only one error shows at a time.
            errorProvider.ClearErrors();
            if (dataEdit.EditValue == null)
            {
                errorProvider.SetError(dataEdit, "Wprowadź datę wprowadzenia stawki");
                return false;
            }
            if (String.IsNullOrEmpty(nazwaEdit.Text))
            {
                errorProvider.SetError(nazwaEdit, "Wprowadź nazwę stawki");
                return false;
            }
            if (String.IsNullOrEmpty(stawkaEdit.Text))
            {
                errorProvider.SetError(stawkaEdit, "Wprowadź stawkę");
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
                    Stawki stawka = new Stawki();
                    // Conversion uses the current culture, and text that does not parse throws and
                    // is reported by the catch below.
                    stawka.DataWprowadzenia = Convert.ToDateTime(dataEdit.EditValue);
                    stawka.Nazwa = nazwaEdit.Text;
                    stawka.Stawka = Convert.ToDecimal(stawkaEdit.Text);

                    // Inserts ignore id_stawki, while updates copy it in so the existing row is
                    // the one changed.
                    if (!Edit)
                        InstanceDB.DataBaseEPPS.InsertStawka(stawka);
                    else
                    {
                        stawka.ID = id_stawki;
                        InstanceDB.DataBaseEPPS.UpdateStawka(stawka);
                    }
                    if (!InstanceDB.DataBaseEPPS.DbError)
                        DialogResult = DialogResult.OK;
                    else
                        CommonDialogs.MessageBoxError(InstanceDB.DataBaseEPPS.ErrorDesc);
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
        }

        public void SetData(Stawki stawka)
        {
            id_stawki = stawka.ID;
            dataEdit.EditValue = stawka.DataWprowadzenia;
            nazwaEdit.Text = stawka.Nazwa;
            // The rate is written back with ToString in the current culture, the same culture the
            // conversion in OkClick reads.
            stawkaEdit.Text = stawka.Stawka.ToString();
        }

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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dataEdit = new DevExpress.XtraEditors.DateEdit();
            this.nazwaEdit = new DevExpress.XtraEditors.TextEdit();
            this.stawkaEdit = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.stawkaEdit);
            this.groupControl1.Controls.Add(this.nazwaEdit);
            this.groupControl1.Controls.Add(this.dataEdit);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(13, 13);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(348, 130);
            this.groupControl1.TabIndex = 101;
            this.groupControl1.Text = "Stawka";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Data wprowadzenia:";
            // 
            // dataEdit
            // 
            this.dataEdit.Location = new System.Drawing.Point(130, 31);
            this.dataEdit.Name = "dataEdit";
            this.dataEdit.Size = new System.Drawing.Size(120, 20);
            this.dataEdit.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Nazwa:";
            // 
            // nazwaEdit
            // 
            this.nazwaEdit.Location = new System.Drawing.Point(130, 61);
            this.nazwaEdit.Name = "nazwaEdit";
            this.nazwaEdit.Size = new System.Drawing.Size(200, 20);
            this.nazwaEdit.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(17, 94);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Stawka:";
            // 
            // stawkaEdit
            // 
            this.stawkaEdit.Location = new System.Drawing.Point(130, 91);
            this.stawkaEdit.Name = "stawkaEdit";
            this.stawkaEdit.Properties.Mask.EditMask = "n4";
            this.stawkaEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.stawkaEdit.Size = new System.Drawing.Size(120, 20);
            this.stawkaEdit.TabIndex = 2;
            // 
            // StawkiDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 195);
            this.Controls.Add(this.groupControl1);
            this.Name = "StawkiDialog";
            this.Text = "Stawka";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
