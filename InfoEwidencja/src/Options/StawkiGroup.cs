/*
 * Shows the database's rates in a read-only grid on an options page, and lets the user add a rate
 * with a button or edit one by double-clicking its row. Both paths open StawkiDialog modally. The
 * page calls GetData to rebind the grid, and shows a confirmation, only when the dialog returns
 * OK. Building the page lays out the controls first and then queries the database.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.Data;

using Belvator.DataBase;
using Info_Ewidencja.Dialogs;

namespace Info_Ewidencja.Options
{
    /// <summary>
    /// Settings page listing rates from the database. It is created only when the database is
    /// reachable.
    /// </summary>
    public class StawkiGroup : BaseGroup
    {
        private IContainer components;
        private LabelControl labelControl1;
        private GridControl stawki_grid;
        private GridView stawki_view;
        private GridColumn DataWprowadzenia;
        private GridColumn Nazwa;
        private GridColumn Stawka;
        private SimpleButton addStawka;

        public StawkiGroup()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because GetData assigns to stawki_grid, which
            // is null until that call creates it.
            GetData();
        }

        /// <summary>
        /// Rebinds the grid to a fresh query, so it shows rows saved by the dialog.
        /// </summary>
        public void GetData()
        {
            // The constructor calls this, so building the page queries the database.
            stawki_grid.DataSource = InstanceDB.DataBaseEPPS.GetStawki();
        }

        private void addStawka_Click(object sender, EventArgs e)
        {
            StawkiDialog dialog = new StawkiDialog() { Edit = false };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                GetData();
                CommonDialogs.MessageBoxInfo("Wprowadzono nową stawkę");
            }
            // The dialog is disposed whatever its result, because a form shown with ShowDialog is
            // only hidden when it closes, not disposed.
            dialog.Dispose();
        }

        private void stawki_view_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a double click opens the editor; a single click just selects the row.
            if (e.Clicks == 2)
            {
                // The event's row handle is turned into the bound row object, which is one of the
                // items GetStawki returned.
                Stawki stawka = stawki_view.GetRow(e.RowHandle) as Stawki;
                StawkiDialog dialog = new StawkiDialog() { Edit = true };
                // The edit dialog receives the clicked row, and the list is reloaded only when the
                // user confirms.
                dialog.SetData(stawka);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    GetData();
                    CommonDialogs.MessageBoxInfo("Wprowadzono zmiany");
                }
                dialog.Dispose();
            }
        }

        private void stawki_view_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three columns disallow editing, so changes go through StawkiDialog only. Each
        /// FieldName binds to the property of the same name on the row objects.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StawkiGroup));
            labelControl1 = new LabelControl();
            stawki_grid = new GridControl();
            stawki_view = new GridView();
            DataWprowadzenia = new GridColumn();
            Nazwa = new GridColumn();
            Stawka = new GridColumn();
            addStawka = new SimpleButton();
            ((ISupportInitialize)stawki_grid).BeginInit();
            ((ISupportInitialize)stawki_view).BeginInit();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.Text = "Definicje stawek";
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(15, 40);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(63, 13);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Lista stawek:";
            // 
            // stawki_grid
            // 
            stawki_grid.Location = new Point(4, 72);
            stawki_grid.MainView = stawki_view;
            stawki_grid.Name = "stawki_grid";
            stawki_grid.Size = new Size(433, 200);
            stawki_grid.TabIndex = 3;
            stawki_grid.ViewCollection.AddRange(new BaseView[] { stawki_view });
            // 
            // stawki_view
            // 
            stawki_view.Columns.AddRange(new GridColumn[] { DataWprowadzenia, Nazwa, Stawka });
            stawki_view.GridControl = stawki_grid;
            stawki_view.Name = "stawki_view";
            stawki_view.OptionsView.ShowGroupPanel = false;
            stawki_view.RowClick += new RowClickEventHandler(stawki_view_RowClick);
            stawki_view.PopupMenuShowing += new PopupMenuShowingEventHandler(stawki_view_PopupMenuShowing);
            // 
            // DataWprowadzenia
            // 
            DataWprowadzenia.Caption = "Data wprowadzenia";
            DataWprowadzenia.FieldName = "DataWprowadzenia";
            DataWprowadzenia.Name = "DataWprowadzenia";
            DataWprowadzenia.OptionsColumn.AllowEdit = false;
            DataWprowadzenia.OptionsColumn.ReadOnly = true;
            DataWprowadzenia.Visible = true;
            DataWprowadzenia.VisibleIndex = 0;
            DataWprowadzenia.Width = 103;
            // 
            // Nazwa
            // 
            Nazwa.Caption = "Nazwa";
            Nazwa.FieldName = "Nazwa";
            Nazwa.Name = "Nazwa";
            Nazwa.OptionsColumn.AllowEdit = false;
            Nazwa.OptionsColumn.ReadOnly = true;
            Nazwa.Visible = true;
            Nazwa.VisibleIndex = 1;
            Nazwa.Width = 103;
            // 
            // Stawka
            // 
            Stawka.Caption = "Stawka";
            Stawka.FieldName = "Stawka";
            Stawka.Name = "Stawka";
            Stawka.OptionsColumn.AllowEdit = false;
            Stawka.OptionsColumn.ReadOnly = true;
            Stawka.Visible = true;
            Stawka.VisibleIndex = 2;
            Stawka.Width = 103;
            // 
            // addStawka
            // 
            addStawka.Image = (Image)resources.GetObject("addStawka.Image");
            addStawka.Location = new Point(323, 279);
            addStawka.Name = "addStawka";
            addStawka.Size = new Size(114, 42);
            addStawka.TabIndex = 4;
            addStawka.Text = "Dodaj stawkę";
            addStawka.Click += new EventHandler(addStawka_Click);
            // 
            // StawkiGroup
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(addStawka);
            Controls.Add(stawki_grid);
            Controls.Add(labelControl1);
            Name = "StawkiGroup";
            Controls.SetChildIndex(labelTitle, 0);
            Controls.SetChildIndex(labelControl1, 0);
            Controls.SetChildIndex(stawki_grid, 0);
            Controls.SetChildIndex(addStawka, 0);
            ((ISupportInitialize)stawki_grid).EndInit();
            ((ISupportInitialize)stawki_view).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
