/*
 * Shows a print preview of a vehicle mileage summary in an embedded local report. The constructor
 * stores the vehicle, the settlement period, the km count, the odometer reading and the row list.
 * On Load, the form builds one header record from these values and binds it, together with the
 * rows, to the report as two named data sources, then renders. The designer code pre-binds
 * ZestawienieDS to a RaportRow-typed BindingSource, which Load replaces. OK closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Info_Ewidencja.Data;
using Belvator.DataBase;
using Microsoft.Reporting.WinForms;

namespace Info_Ewidencja.Dialogs
{
    public class ShowZestawienieDialog : BaseForm
    {
        private Pojazdy pojazd;
        private DateTime okres_rozl_od;
        private DateTime okres_rozl_do;
        private int liczba_km;
        private int stan_liczniaka;
        private List<RaportRow> lista;
        private System.ComponentModel.IContainer components;
        private ReportViewer zest_report;
        private BindingSource RaportRowBindingSource;

        /// <summary>
        /// The fields are stored before InitializeComponent, but they are read only in the Load
        /// handler that InitializeComponent attaches, so the order here does not matter.
        /// </summary>
        public ShowZestawienieDialog(Pojazdy pojazd,DateTime okres_rozl_od, DateTime okres_rozl_do,int liczba_km,int stan_licznika,List<RaportRow> lista)
        {
            this.lista = lista;
            this.stan_liczniaka = stan_licznika;
            this.liczba_km = liczba_km;
            this.okres_rozl_do = okres_rozl_do;
            this.okres_rozl_od = okres_rozl_od;
            this.pojazd = pojazd;
            InitializeComponent();
        }

        void ShowZestawienieDialog_Load(object sender, EventArgs e)
        {
            // A report data source takes a collection, so the single header record is wrapped in a
            // one-element list.
            List<DetailsData> details = new List<DetailsData>();
            DetailsData details_data = new DetailsData();
            // Both dates use the current culture's short date format and are joined by " - ".
            details_data.OkresRozliczeniowy = okres_rozl_od.ToShortDateString() + " - " + okres_rozl_do.ToShortDateString();
            details_data.NazwaSamochodu = pojazd.Nazwa;
            details_data.NrRejestracyjny = pojazd.NrRejestracyjny;
            details_data.DzienRozpoczeciaEw = pojazd.DataWydatku.ToShortDateString();
            details_data.DzienZakonczenieEw = pojazd.DataWycofania.ToShortDateString();
            details_data.LiczbaKm = liczba_km.ToString();
            // LicznikStart and LicznikStopEw come from the vehicle itself, while LicznikStop is
            // the reading passed to the constructor.
            details_data.LicznikStart = pojazd.StanLicznikaStart.ToString();
            details_data.LicznikStopEw = pojazd.StanLicznikaStop.ToString();
            details_data.LicznikStop = stan_liczniaka.ToString();
            details.Add(details_data);
           
            // Clearing drops the designer-added ZestawienieDS bound to the BindingSource, so the
            // report sees only the two sources added below.
            zest_report.LocalReport.DataSources.Clear();
            this.zest_report.LocalReport.ReportEmbeddedResource = "Info_Ewidencja.Reports.Raport.rdlc";
            // The names ZestawienieDS and DetailsDS must match the dataset names in the embedded
            // report definition, or its fields find no data.
            ReportDataSource ds = new ReportDataSource("ZestawienieDS", lista);
            ReportDataSource details_ds = new ReportDataSource("DetailsDS", details);
            zest_report.LocalReport.DataSources.Add(ds);
            zest_report.LocalReport.DataSources.Add(details_ds);
            ds.Value = lista;
            details_ds.Value = details;
            zest_report.LocalReport.Refresh();

            zest_report.RefreshReport();
            zest_report.RefreshReport();
        }

        protected override void OkClick()
        {
            base.OkClick();
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.RaportRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zest_report = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RaportRowBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // RaportRowBindingSource
            // 
            this.RaportRowBindingSource.DataSource = typeof(Info_Ewidencja.Data.RaportRow);
            // 
            // zest_report
            // 
            this.zest_report.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "ZestawienieDS";
            reportDataSource1.Value = this.RaportRowBindingSource;
            this.zest_report.LocalReport.DataSources.Add(reportDataSource1);
            this.zest_report.LocalReport.ReportEmbeddedResource = "Info_Ewidencja.Reports.Raport.rdlc";
            this.zest_report.Location = new System.Drawing.Point(0, 0);
            this.zest_report.Name = "zest_report";
            this.zest_report.Size = new System.Drawing.Size(898, 370);
            this.zest_report.TabIndex = 101;
            // 
            // ShowZestawienieDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 414);
            this.Controls.Add(this.zest_report);
            this.Name = "ShowZestawienieDialog";
            this.Text = "Podgląd wydruku";
            this.Load += new EventHandler(ShowZestawienieDialog_Load);
            this.Controls.SetChildIndex(this.zest_report, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RaportRowBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion



    }
}
