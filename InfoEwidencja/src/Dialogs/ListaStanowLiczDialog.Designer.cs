namespace Info_Ewidencja.Dialogs
{
	public partial class ListaStanowLiczDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region IDisposable

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.pojazdLabel = new DevExpress.XtraEditors.LabelControl();
			this.stany_grid = new DevExpress.XtraGrid.GridControl();
			this.stany_view = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.rok = new DevExpress.XtraGrid.Columns.GridColumn();
			this.miesiac = new DevExpress.XtraGrid.Columns.GridColumn();
			this.stan = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stany_grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stany_view)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.labelControl1.Location = new System.Drawing.Point(13, 13);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(43, 16);
			this.labelControl1.TabIndex = 101;
			this.labelControl1.Text = "Pojazd:";
			// 
			// pojazdLabel
			// 
			this.pojazdLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.pojazdLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.pojazdLabel.Location = new System.Drawing.Point(13, 44);
			this.pojazdLabel.Name = "pojazdLabel";
			this.pojazdLabel.Size = new System.Drawing.Size(426, 17);
			this.pojazdLabel.TabIndex = 102;
			this.pojazdLabel.Text = "----------------";
			// 
			// stany_grid
			// 
			this.stany_grid.Location = new System.Drawing.Point(13, 84);
			this.stany_grid.MainView = this.stany_view;
			this.stany_grid.Name = "stany_grid";
			this.stany_grid.Size = new System.Drawing.Size(426, 200);
			this.stany_grid.TabIndex = 103;
			this.stany_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.stany_view});
			// 
			// stany_view
			// 
			this.stany_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.rok,
            this.miesiac,
            this.stan});
			this.stany_view.GridControl = this.stany_grid;
			this.stany_view.Name = "stany_view";
			this.stany_view.OptionsView.ShowGroupPanel = false;
			this.stany_view.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.stany_view_RowClick);
			// 
			// rok
			// 
			this.rok.Caption = "Rok";
			this.rok.FieldName = "Rok";
			this.rok.Name = "rok";
			this.rok.OptionsColumn.AllowEdit = false;
			this.rok.OptionsColumn.ReadOnly = true;
			this.rok.Visible = true;
			this.rok.VisibleIndex = 0;
			this.rok.Width = 60;
			// 
			// miesiac
			// 
			this.miesiac.Caption = "Miesiąc";
			this.miesiac.FieldName = "Miesiac";
			this.miesiac.Name = "miesiac";
			this.miesiac.OptionsColumn.AllowEdit = false;
			this.miesiac.OptionsColumn.ReadOnly = true;
			this.miesiac.Visible = true;
			this.miesiac.VisibleIndex = 1;
			this.miesiac.Width = 120;
			// 
			// stan
			// 
			this.stan.Caption = "Stan końc. licznika";
			this.stan.FieldName = "Stan";
			this.stan.Name = "stan";
			this.stan.OptionsColumn.AllowEdit = false;
			this.stan.OptionsColumn.ReadOnly = true;
			this.stan.Visible = true;
			this.stan.VisibleIndex = 2;
			this.stan.Width = 228;
			// 
			// ListaStanowLiczDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 339);
			this.Controls.Add(this.stany_grid);
			this.Controls.Add(this.pojazdLabel);
			this.Controls.Add(this.labelControl1);
			this.Name = "ListaStanowLiczDialog";
			this.Text = "Lista stanów końcowych licznika";
			this.Controls.SetChildIndex(this.labelControl1, 0);
			this.Controls.SetChildIndex(this.pojazdLabel, 0);
			this.Controls.SetChildIndex(this.stany_grid, 0);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stany_grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stany_view)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl pojazdLabel;
		private DevExpress.XtraGrid.GridControl stany_grid;
		private DevExpress.XtraGrid.Views.Grid.GridView stany_view;
		private DevExpress.XtraGrid.Columns.GridColumn rok;
		private DevExpress.XtraGrid.Columns.GridColumn miesiac;
		private DevExpress.XtraGrid.Columns.GridColumn stan;
	}
}
