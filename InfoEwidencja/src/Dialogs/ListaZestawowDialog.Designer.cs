namespace Info_Ewidencja.Dialogs
{
	public partial class ListaZestawowDialog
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
			this.lista_zestawow_grid = new DevExpress.XtraGrid.GridControl();
			this.lista_zestawow_view = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.status = new DevExpress.XtraGrid.Columns.GridColumn();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lista_zestawow_grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lista_zestawow_view)).BeginInit();
			this.SuspendLayout();
			// 
			// lista_zestawow_grid
			// 
			this.lista_zestawow_grid.Location = new System.Drawing.Point(13, 35);
			this.lista_zestawow_grid.MainView = this.lista_zestawow_view;
			this.lista_zestawow_grid.Name = "lista_zestawow_grid";
			this.lista_zestawow_grid.Size = new System.Drawing.Size(535, 227);
			this.lista_zestawow_grid.TabIndex = 101;
			this.lista_zestawow_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lista_zestawow_view});
			// 
			// lista_zestawow_view
			// 
			this.lista_zestawow_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nazwa,
            this.status});
			this.lista_zestawow_view.GridControl = this.lista_zestawow_grid;
			this.lista_zestawow_view.Name = "lista_zestawow_view";
			this.lista_zestawow_view.OptionsFind.AlwaysVisible = true;
			this.lista_zestawow_view.OptionsView.ShowGroupPanel = false;
			// 
			// nazwa
			// 
			this.nazwa.Caption = "Nazwa";
			this.nazwa.FieldName = "Nazwa";
			this.nazwa.Name = "nazwa";
			this.nazwa.OptionsColumn.AllowEdit = false;
			this.nazwa.OptionsColumn.ReadOnly = true;
			this.nazwa.Visible = true;
			this.nazwa.VisibleIndex = 0;
			this.nazwa.Width = 258;
			// 
			// status
			// 
			this.status.AppearanceCell.Options.UseTextOptions = true;
			this.status.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.status.AppearanceHeader.Options.UseTextOptions = true;
			this.status.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.status.Caption = "Status";
			this.status.FieldName = "Status";
			this.status.Name = "status";
			this.status.OptionsColumn.AllowEdit = false;
			this.status.OptionsColumn.ReadOnly = true;
			this.status.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			this.status.Visible = true;
			this.status.VisibleIndex = 1;
			this.status.Width = 60;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.labelControl1.Location = new System.Drawing.Point(13, 13);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(106, 16);
			this.labelControl1.TabIndex = 102;
			this.labelControl1.Text = "Lista zestawów:";
			// 
			// ListaZestawowDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 312);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.lista_zestawow_grid);
			this.Name = "ListaZestawowDialog";
			this.Text = "Zestawy";
			this.Controls.SetChildIndex(this.lista_zestawow_grid, 0);
			this.Controls.SetChildIndex(this.labelControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lista_zestawow_grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lista_zestawow_view)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraGrid.GridControl lista_zestawow_grid;
		private DevExpress.XtraGrid.Views.Grid.GridView lista_zestawow_view;
		private DevExpress.XtraGrid.Columns.GridColumn nazwa;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraGrid.Columns.GridColumn status;
	}
}
