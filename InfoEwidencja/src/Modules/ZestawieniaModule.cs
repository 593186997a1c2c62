/*
 * Builds a trip report for one vehicle over a month or a quarter and shows it in a grid. The
 * constructor stores the year, the period and the vehicle, creates the controls, fills the vehicle
 * labels and then computes the report. ObliczZestawienie picks the date range and the odometer
 * reading, turns each trip into a numbered row and sums the kilometres. The print button passes
 * these results to a dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using Belvator.DataBase;
using Info_Ewidencja.Data;

namespace Info_Ewidencja.Modules
{
    public partial class ZestawieniaModule : RibbonForm
    {
        private Pojazdy pojazd;
        /// <summary>
        /// The date range stays MinValue until ObliczZestawienie sets it.
        /// </summary>
        private DateTime okres_od = DateTime.MinValue;
        private DateTime okres_do = DateTime.MinValue;
        private int rok;
        /// <summary>
        /// When typ is 0 this is a month number from 1 to 12; otherwise it is a quarter number from
        /// 1 to 4.
        /// </summary>
        private int okres;
        /// <summary>
        /// This is a running sum that starts at 0 and is only ever added to, so each instance
        /// computes its report once.
        /// </summary>
        private int przejechane_km;
        private int stan_licznika;

        private List<RaportRow> raport_lista;

        public void SetPojazdData(Pojazdy pojazd)
        {
            NazwaPojazduLab.Text = pojazd.Nazwa;
            NrRejestracyjnyLab.Text = pojazd.NrRejestracyjny;
            DzienRozpoczciaLab.Text = pojazd.DataWydatku.ToShortDateString();
            // A DataZmWykorzystania of DateTime.MinValue counts as no end date, so dashes are
            // shown instead.
            if (pojazd.DataZmWykorzystania == DateTime.MinValue)
            {
                DzienZakonczeniaLab.Text = "----------";
            }
            else 
            {
                DzienZakonczeniaLab.Text = pojazd.DataZmWykorzystania.ToShortDateString();
            }
            LicznikStartLab.Text = pojazd.StanLicznikaStart.ToString();
            LicznikStopLab.Text = pojazd.StanLicznikaStop.ToString();
        }

        public ZestawieniaModule(int rok, int okres, Pojazdy pojazd, int typ)
        {
            this.pojazd = pojazd;
            raport_lista = new List<RaportRow>();
            this.rok = rok;
            this.okres = okres;
            // InitializeComponent must run first, because SetPojazdData and ObliczZestawienie both
            // write to controls it creates.
            InitializeComponent();
            SetPojazdData(pojazd);
            ObliczZestawienie(typ);
        }

        private void ObliczZestawienie(int typ) 
        {
             if (typ == 0)
             {
                 // For example, rok 2024 and okres 2 give 2024-02-01. Adding one month gives
                 // 2024-03-01, and going back one day gives 2024-02-29.
                 okres_od = new DateTime(rok, okres, 1);
                 okres_do = okres_od.AddMonths(1).AddDays(-1);

                 stan_licznika = InstanceDB.DataBaseEPPS.GetStanLicznikaByMiesRok(okres, rok, pojazd).Stan;

             }
             else
             {
                 // For a quarter, the reading of its last month is kept, as a reading is where the
                 // odometer stands: 100, 200 and 300 give 300.
                 stan_licznika = 0;
                 switch (okres)
                 {
                     case 1:
                         okres_od = new DateTime(rok, 1, 1);
                         okres_do = new DateTime(rok, 3, 31);
                         stan_licznika = InstanceDB.DataBaseEPPS.GetStanLicznikaByMiesRok(3, rok, pojazd).Stan;
                         break;
                     case 2:
                         okres_od = new DateTime(rok, 4, 1);
                         okres_do = new DateTime(rok, 6, 30);
                         stan_licznika = InstanceDB.DataBaseEPPS.GetStanLicznikaByMiesRok(6, rok, pojazd).Stan;
                         break;
                     case 3:
                         okres_od = new DateTime(rok, 7, 1);
                         okres_do = new DateTime(rok, 9, 30);
                         stan_licznika = InstanceDB.DataBaseEPPS.GetStanLicznikaByMiesRok(9, rok, pojazd).Stan;
                         break;
                     case 4:
                         okres_od = new DateTime(rok, 10, 1);
                         okres_do = new DateTime(rok, 12, 31);
                         stan_licznika = InstanceDB.DataBaseEPPS.GetStanLicznikaByMiesRok(12, rok, pojazd).Stan;
                         break;
                 }
             }

             List<Wyjazdy> wyjazdy = InstanceDB.DataBaseEPPS.GetWyjazdReport(okres_od, okres_do, pojazd);

             int lp = 1;
             foreach (Wyjazdy wyjazd in wyjazdy)
             {
                 
                 RaportRow raportrow = new RaportRow();

                 raportrow.CelWyjazdu = wyjazd.Cel;
                 raportrow.DataWyjazdu = wyjazd.DataWyjazdu.ToShortDateString();
                 // An empty or null code leaves that counter at the row's default value. A code
                 // that is not numeric makes Convert.ToInt32 throw.
                 if(!string.IsNullOrEmpty(wyjazd.StartKod))
                 raportrow.LicznikStart = Convert.ToInt32(wyjazd.StartKod);
                 if(!string.IsNullOrEmpty(wyjazd.StopKod))
                 raportrow.LicznikStop = Convert.ToInt32(wyjazd.StopKod);
                 // Rows are numbered 1, 2, 3 and so on, in the order the database returns the
                 // trips.
                 raportrow.Lp = lp;
                 raportrow.OpisTrasy = wyjazd.OpisTrasy;
                 raportrow.OsobaKierujaca = wyjazd.Pracownik.NazwiskoImie;
                 raportrow.PrzejechaneKm = wyjazd.Odleglosc;

                 raport_lista.Add(raportrow);

                 lp++;
                 przejechane_km += wyjazd.Odleglosc;

                 raportrow = null;

             }

             // The same list is later passed to the print dialog.
             zestawienie_grid.DataSource = raport_lista;
        }

        private void drukuj_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passes the period, the total kilometres and the end reading computed above.
            Dialogs.ShowZestawienieDialog zestawienie = new Dialogs.ShowZestawienieDialog(pojazd, okres_od, okres_do, przejechane_km, stan_licznika, raport_lista);
            zestawienie.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            zestawienie.Dispose();
        }
    }
}
