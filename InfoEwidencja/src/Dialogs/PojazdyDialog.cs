/*
 * Lets the user enter a new vehicle or edit an existing one, then saves it through
 * InstanceDB.DataBaseEPPS. The constructor loads the engine-type list and shows the default
 * company. SetData copies a record into the controls and keeps its ID in id_pojazdu. OkClick reads
 * that ID back, so a caller editing a record sets Edit and calls SetData before showing the form.
 * On OK, the dialog validates the fields, optionally checks the odometer balance, builds a Pojazdy
 * object and inserts or updates it. The change handlers chain the date lower bounds: acquisition
 * date, then first-expense date, then withdrawal date.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Belvator.DataBase;
using Info_Ewidencja.Settings;

#endregion

namespace Info_Ewidencja.Dialogs
{
  public class PojazdyDialog : BaseForm
  {
    /// <summary>
    /// ID of the record loaded by SetData; it stays 0 for a new vehicle. StanKoncowyLicznika uses
    /// it for the distance query and OkClick uses it as the ID on update.
    /// </summary>
    private int id_pojazdu;

    /// <summary>
    /// Checks the required fields in screen order and stops at the first empty one, so only one
    /// error marker shows at a time. The withdrawal fields are required only when the vehicle is
    /// marked as withdrawn.
    /// </summary>
    private bool ValidateData()
    {
      // Clears markers from an earlier attempt, so a field that has since been filled loses its
      // marker before the next empty field is flagged.
      errorProvider.ClearErrors();

      if (string.IsNullOrEmpty(markaEdit.Text))
      {
        errorProvider.SetError(markaEdit, "Wprowadź markę samochodu");
        return false;
      }
      if (string.IsNullOrEmpty(modelEdit.Text))
      {
        errorProvider.SetError(modelEdit, "Wprowadź model samochodu");
        return false;
      }
      if (string.IsNullOrEmpty(nr_rejestracyjnyEdit.Text))
      {
        errorProvider.SetError(nr_rejestracyjnyEdit, "Wprowadź numer rejestracyjny samochodu");
        return false;
      }
      if (string.IsNullOrEmpty(rok_produkcjiEdit.Text))
      {
        errorProvider.SetError(rok_produkcjiEdit, "Wprowadź rok prokukcji samochodu");
        return false;
      }
      if (d_nabyciaEdit.EditValue == null)
      {
        errorProvider.SetError(d_nabyciaEdit, "Wprowadź datę nabycia");
        return false;
      }
      if (string.IsNullOrEmpty(licznik_startEdit.Text))
      {
        errorProvider.SetError(licznik_startEdit, "Wprowadź początkowy stan licznika");
        return false;
      }
      if (firmaEdit.EditValue == null)
      {
        errorProvider.SetError(firmaEdit, "Wybierz firmę");
        return false;
      }
      if (typ_silnikaEdit.EditValue == null)
      {
        errorProvider.SetError(typ_silnikaEdit, "Podaj typ silnika pojazdu");
        return false;
      }
      if (wycofanyCheckBox.Checked)
      {
        if (d_zm_wykorzystaniaEdit.EditValue == null)
        {
          errorProvider.SetError(d_zm_wykorzystaniaEdit,"Wprowadź datę wycofania pojazdu z ewidencji");
          return false;
        }
        if (string.IsNullOrEmpty(licznik_stopEdit.Text))
        {
          errorProvider.SetError(licznik_stopEdit, "Wprowadź stan licznika na koniec prowadzenia ewidencji");
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Returns false only when the readings do not balance and the user answers No. OkClick calls
    /// it only for a vehicle marked as withdrawn.
    /// </summary>
    private bool StanKoncowyLicznika()
    {
      bool ret_val = true;
      // Reads the control's Text rather than EditValue, so the displayed text must still parse as
      // a date under the current culture; ValidateData has already required a value here.
      DateTime date_stop = Convert.ToDateTime(d_zm_wykorzystaniaEdit.Text);
      // Asks the database for the kilometres logged for this vehicle up to the withdrawal date;
      // that total is the distance side of the balance check below.
      int przejechane = InstanceDB.DataBaseEPPS.GetPrzejechaneKm(this.id_pojazdu, date_stop);

      // Balance rule: start reading plus distance logged up to the withdrawal date must equal the
      // final reading, e.g. start 12000 + logged 3500 must give a stop of 15500. A mismatch only
      // warns; answering Yes still saves.
      if ((Convert.ToInt32(licznik_startEdit.Text) + przejechane) !=
        Convert.ToInt32(licznik_stopEdit.Text))
      {
        if (CommonDialogs.MessageBoxYesNo(
          "Stan końcowy licznika jest różny od  sumy przejechanych km. Czy mimo to zapisać dane?")
          == DialogResult.No)
        {
          ret_val = false;
        }
      }

      return ret_val;
    }

    protected override void OkClick()
    {
      // The base handler runs first; DialogResult is set to OK only after a successful insert or
      // update, so any failed check leaves the dialog open.
      base.OkClick();

      if (ValidateData())
      {
        // Number or date conversion errors and database exceptions raised below end up in the
        // error box. The dialog then stays open and nothing is marked as saved.
        try
        {
          // Runs after ValidateData, so the withdrawal date and final reading are known to be
          // filled before the distance query uses them.
          if (wycofanyCheckBox.Checked && !StanKoncowyLicznika())
            return;

          Pojazdy ps = new Pojazdy();

          ps.Marka = markaEdit.Text;
          ps.Model = modelEdit.Text;
          ps.Kolor = kolorEdit.Text;
          ps.NrRejestracyjny = nr_rejestracyjnyEdit.Text;
          ps.RokProdukcji = Convert.ToInt32(rok_produkcjiEdit.Text);
          ps.DataNabycia = Convert.ToDateTime(d_nabyciaEdit.EditValue);
          // The first-expense date is not checked in ValidateData, so an empty field is stored as
          // DateTime.MinValue.
          ps.DataWydatku = Convert.ToDateTime(d_pierw_wydatEdit.EditValue);
          // Convert.ToDateTime turns a null EditValue into DateTime.MinValue, which SetData treats
          // as "no date" when the record is loaded again.
          ps.DataZmWykorzystania = Convert.ToDateTime(d_zm_wykorzystaniaEdit.EditValue);
          ps.Pojemnosc = pojemnoscEdit.Text;
          // The company always comes from the settings default, not from firmaEdit, which is
          // read-only and only shows that company's name.
          ps.Firma = Settings.Settings.DefaultFirma;
          // Takes the whole row object from the lookup's data source, not just the ID held in
          // EditValue.
          ps.TypSilnika = typ_silnikaEdit.GetSelectedDataRow() as TypySilnikow;
          ps.Wlasciciel = wlascicielEdit.Text;
          ps.Wycofany = wycofanyCheckBox.Checked;
          ps.StanLicznikaStart = Convert.ToInt32(licznik_startEdit.Text);
          if (wycofanyCheckBox.Checked)
          {
            ps.StanLicznikaStop = Convert.ToInt32(licznik_stopEdit.Text);
            // Both DataZmWykorzystania and DataWycofania are taken from the same date control, so
            // a withdrawn vehicle stores one date in both properties.
            ps.DataWycofania = Convert.ToDateTime(d_zm_wykorzystaniaEdit.EditValue);
          }

          // Edit must be set by the caller before the dialog is shown; when it is true, SetData
          // must also have been called so id_pojazdu holds the record's ID.
          if (!this.Edit)
          {
            InstanceDB.DataBaseEPPS.InsertPojazd(ps);
          }
          else
          {
            ps.ID = this.id_pojazdu;
            InstanceDB.DataBaseEPPS.UpdatePojazd(ps);
          }
          // Setting DialogResult on a modally shown form closes it and reports the successful save
          // to the caller.
          this.DialogResult = DialogResult.OK;
        }
        catch (Exception ecc)
        {
          CommonDialogs.MessageBoxError(ecc.Message);
        }
      }
    }
    
    /// <summary>
    /// Engine types are bound here, before any SetData call, so SetData can select the record's
    /// type by ID in the lookup.
    /// </summary>
    public PojazdyDialog()
    {
      InitializeComponent();
      typ_silnikaEdit.Properties.DataSource = InstanceDB.DataBaseEPPS.GetTypySilnikow();
      this.firmaEdit.Text = Settings.Settings.DefaultFirma.Nazwa;
    }

    /// <summary>
    /// Chooses update over insert in OkClick; it is false unless the caller sets it.
    /// </summary>
    public bool Edit { get; set; }

    /// <summary>
    /// Overwrites every editable control with the record's values and remembers its ID. The
    /// record's TypSilnika must not be null, because its ID is read directly. Setting the date
    /// EditValues fires their change handlers, so the lower bounds on the later date fields follow
    /// the loaded dates.
    /// </summary>
    public void SetData(Pojazdy p)
    {
      this.id_pojazdu = p.ID;
      markaEdit.Text = p.Marka;
      modelEdit.Text = p.Model;
      kolorEdit.Text = p.Kolor;
      nr_rejestracyjnyEdit.Text = p.NrRejestracyjny;
      rok_produkcjiEdit.Text = p.RokProdukcji.ToString();
      d_nabyciaEdit.EditValue = p.DataNabycia;
      if(p.DataWydatku != DateTime.MinValue)
        d_pierw_wydatEdit.EditValue = p.DataWydatku;
      if(p.DataZmWykorzystania!=DateTime.MinValue)
        d_zm_wykorzystaniaEdit.EditValue = p.DataZmWykorzystania;
      pojemnoscEdit.Text = p.Pojemnosc;
      firmaEdit.Text =Settings.Settings.DefaultFirma.Nazwa;
      // The lookup's ValueMember is "ID", so the record is matched by its engine-type ID, not by
      // the object.
      typ_silnikaEdit.EditValue = p.TypSilnika.ID;
      wlascicielEdit.Text = p.Wlasciciel;
      licznik_startEdit.Text = p.StanLicznikaStart.ToString();
      // The withdrawal group is disabled at design time and becomes available only when an
      // existing vehicle is loaded.
      wycofanie_group.Enabled = true;
      // Checking the box fires wycofanyCheckBox_CheckedChanged, which enables the final-reading
      // field for a withdrawn record.
      wycofanyCheckBox.Checked = p.Wycofany;
      // Applied after DataZmWykorzystania, so a set withdrawal date takes precedence in the shared
      // date field.
      if (p.DataWycofania != DateTime.MinValue)
        d_zm_wykorzystaniaEdit.EditValue = p.DataWycofania;
      // The final reading is shown even when the record is not withdrawn; OkClick saves it only
      // while the box is checked.
      licznik_stopEdit.Text = p.StanLicznikaStop.ToString();
    }

    #region Eventy

    /// <summary>
    /// Enables the withdrawal date and final reading only while the vehicle is marked as withdrawn,
    /// which matches when ValidateData and OkClick require and store them.
    /// </summary>
    private void wycofanyCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      d_zm_wykorzystaniaEdit.Enabled = wycofanyCheckBox.Checked;
      licznik_stopEdit.Enabled = wycofanyCheckBox.Checked;
    }

    private void d_nabyciaEdit_EditValueChanged(object sender, EventArgs e)
    {
      // A cleared acquisition date gives DateTime.MinValue here, which effectively removes the
      // lower bound.
      d_pierw_wydatEdit.Properties.MinValue = Convert.ToDateTime(d_nabyciaEdit.EditValue);
      // The first-expense date can be entered only once an acquisition date exists. Clearing the
      // acquisition date disables the field again but keeps any value already in it.
      if (d_nabyciaEdit.EditValue != null)
      {
        d_pierw_wydatEdit.Enabled = true;
      }
      else
      {
        d_pierw_wydatEdit.Enabled = false;
      }

    }

    /// <summary>
    /// Together with the acquisition handler, this keeps the dates in order: acquisition, then
    /// first expense, then withdrawal. For example, a first expense on 10-03 blocks a withdrawal
    /// date of 09-03.
    /// </summary>
    private void d_pierw_wydatEdit_EditValueChanged(object sender, EventArgs e)
    {
      // Keeps the withdrawal date from being earlier than the first-expense date.
      d_zm_wykorzystaniaEdit.Properties.MinValue = Convert.ToDateTime(d_pierw_wydatEdit.EditValue);
    }

    #endregion

    #region Dispose
    /// <summary>
    /// Releases the designer component container, if there is one, before the base form disposes
    /// its own resources.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
        components.Dispose();
      base.Dispose( disposing );
    }
    #endregion

    #region InitializeComponent
    /// <summary>
    /// Builds the two groups: vehicle data and withdrawal, with the withdrawal group initially
    /// disabled. It puts whole-number numeric masks on the year, capacity and both odometer fields,
    /// and dd-MM-yyyy masks on the acquisition and first-expense dates. The colour field and its
    /// label are hidden, and the date and checkbox change handlers are attached here.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.firmaEdit = new DevExpress.XtraEditors.TextEdit();
      this.licznik_startEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
      this.wlascicielEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
      this.typ_silnikaEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
      this.pojemnoscEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
      this.d_pierw_wydatEdit = new DevExpress.XtraEditors.DateEdit();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.d_nabyciaEdit = new DevExpress.XtraEditors.DateEdit();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.rok_produkcjiEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.nr_rejestracyjnyEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.kolorEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.modelEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.markaEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.d_zm_wykorzystaniaEdit = new DevExpress.XtraEditors.DateEdit();
      this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
      this.wycofanie_group = new DevExpress.XtraEditors.GroupControl();
      this.licznik_stopEdit = new DevExpress.XtraEditors.TextEdit();
      this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
      this.wycofanyCheckBox = new DevExpress.XtraEditors.CheckEdit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.firmaEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.licznik_startEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.wlascicielEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.typ_silnikaEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pojemnoscEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_pierw_wydatEdit.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_pierw_wydatEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_nabyciaEdit.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_nabyciaEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rok_produkcjiEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nr_rejestracyjnyEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.kolorEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.modelEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.markaEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_zm_wykorzystaniaEdit.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_zm_wykorzystaniaEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.wycofanie_group)).BeginInit();
      this.wycofanie_group.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.licznik_stopEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.wycofanyCheckBox.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // groupControl1
      // 
      this.groupControl1.Controls.Add(this.firmaEdit);
      this.groupControl1.Controls.Add(this.licznik_startEdit);
      this.groupControl1.Controls.Add(this.labelControl15);
      this.groupControl1.Controls.Add(this.wlascicielEdit);
      this.groupControl1.Controls.Add(this.labelControl12);
      this.groupControl1.Controls.Add(this.typ_silnikaEdit);
      this.groupControl1.Controls.Add(this.labelControl11);
      this.groupControl1.Controls.Add(this.labelControl10);
      this.groupControl1.Controls.Add(this.pojemnoscEdit);
      this.groupControl1.Controls.Add(this.labelControl9);
      this.groupControl1.Controls.Add(this.d_pierw_wydatEdit);
      this.groupControl1.Controls.Add(this.labelControl7);
      this.groupControl1.Controls.Add(this.d_nabyciaEdit);
      this.groupControl1.Controls.Add(this.labelControl6);
      this.groupControl1.Controls.Add(this.rok_produkcjiEdit);
      this.groupControl1.Controls.Add(this.labelControl5);
      this.groupControl1.Controls.Add(this.nr_rejestracyjnyEdit);
      this.groupControl1.Controls.Add(this.labelControl4);
      this.groupControl1.Controls.Add(this.kolorEdit);
      this.groupControl1.Controls.Add(this.labelControl3);
      this.groupControl1.Controls.Add(this.modelEdit);
      this.groupControl1.Controls.Add(this.labelControl2);
      this.groupControl1.Controls.Add(this.markaEdit);
      this.groupControl1.Controls.Add(this.labelControl1);
      this.groupControl1.Location = new System.Drawing.Point(13, 13);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(541, 326);
      this.groupControl1.TabIndex = 101;
      this.groupControl1.Text = "Wprowadź dane pojazdów";
      // 
      // firmaEdit
      // 
      this.firmaEdit.Location = new System.Drawing.Point(364, 220);
      this.firmaEdit.Name = "firmaEdit";
      this.firmaEdit.Properties.ReadOnly = true;
      this.firmaEdit.Size = new System.Drawing.Size(172, 20);
      this.firmaEdit.TabIndex = 8;
      // 
      // licznik_startEdit
      // 
      this.licznik_startEdit.Location = new System.Drawing.Point(364, 301);
      this.licznik_startEdit.Name = "licznik_startEdit";
      this.licznik_startEdit.Properties.Mask.EditMask = "f0";
      this.licznik_startEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.licznik_startEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.licznik_startEdit.Size = new System.Drawing.Size(133, 20);
      this.licznik_startEdit.TabIndex = 11;
      // 
      // labelControl15
      // 
      this.labelControl15.Location = new System.Drawing.Point(105, 308);
      this.labelControl15.Name = "labelControl15";
      this.labelControl15.Size = new System.Drawing.Size(217, 13);
      this.labelControl15.TabIndex = 24;
      this.labelControl15.Text = "Stan licznika na dzień rozpoczęcia ewidencji*:";
      // 
      // wlascicielEdit
      // 
      this.wlascicielEdit.Location = new System.Drawing.Point(364, 268);
      this.wlascicielEdit.Name = "wlascicielEdit";
      this.wlascicielEdit.Size = new System.Drawing.Size(172, 20);
      this.wlascicielEdit.TabIndex = 10;
      // 
      // labelControl12
      // 
      this.labelControl12.Location = new System.Drawing.Point(266, 271);
      this.labelControl12.Name = "labelControl12";
      this.labelControl12.Size = new System.Drawing.Size(50, 13);
      this.labelControl12.TabIndex = 22;
      this.labelControl12.Text = "Właściciel:";
      // 
      // typ_silnikaEdit
      // 
      this.typ_silnikaEdit.Location = new System.Drawing.Point(93, 268);
      this.typ_silnikaEdit.Name = "typ_silnikaEdit";
      this.typ_silnikaEdit.Properties.AutoSearchColumnIndex = 1;
      this.typ_silnikaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.typ_silnikaEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa")});
      this.typ_silnikaEdit.Properties.DisplayMember = "Nazwa";
      this.typ_silnikaEdit.Properties.NullText = "[Wybierz typ silnika]";
      this.typ_silnikaEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
      this.typ_silnikaEdit.Properties.ValueMember = "ID";
      this.typ_silnikaEdit.Size = new System.Drawing.Size(147, 20);
      this.typ_silnikaEdit.TabIndex = 9;
      // 
      // labelControl11
      // 
      this.labelControl11.Location = new System.Drawing.Point(16, 271);
      this.labelControl11.Name = "labelControl11";
      this.labelControl11.Size = new System.Drawing.Size(59, 13);
      this.labelControl11.TabIndex = 20;
      this.labelControl11.Text = "Typ silnika*:";
      // 
      // labelControl10
      // 
      this.labelControl10.Location = new System.Drawing.Point(266, 223);
      this.labelControl10.Name = "labelControl10";
      this.labelControl10.Size = new System.Drawing.Size(36, 13);
      this.labelControl10.TabIndex = 18;
      this.labelControl10.Text = "Firma*:";
      // 
      // pojemnoscEdit
      // 
      this.pojemnoscEdit.Location = new System.Drawing.Point(140, 220);
      this.pojemnoscEdit.Name = "pojemnoscEdit";
      this.pojemnoscEdit.Properties.Mask.EditMask = "f0";
      this.pojemnoscEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.pojemnoscEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.pojemnoscEdit.Size = new System.Drawing.Size(100, 20);
      this.pojemnoscEdit.TabIndex = 7;
      // 
      // labelControl9
      // 
      this.labelControl9.Location = new System.Drawing.Point(16, 227);
      this.labelControl9.Name = "labelControl9";
      this.labelControl9.Size = new System.Drawing.Size(82, 13);
      this.labelControl9.TabIndex = 16;
      this.labelControl9.Text = "Pojemność(cm3):";
      // 
      // d_pierw_wydatEdit
      // 
      this.d_pierw_wydatEdit.EditValue = null;
      this.d_pierw_wydatEdit.Enabled = false;
      this.d_pierw_wydatEdit.Location = new System.Drawing.Point(140, 177);
      this.d_pierw_wydatEdit.Name = "d_pierw_wydatEdit";
      this.d_pierw_wydatEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.d_pierw_wydatEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.d_pierw_wydatEdit.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
      this.d_pierw_wydatEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.d_pierw_wydatEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
      this.d_pierw_wydatEdit.Size = new System.Drawing.Size(100, 20);
      this.d_pierw_wydatEdit.TabIndex = 6;
      this.d_pierw_wydatEdit.EditValueChanged += new System.EventHandler(this.d_pierw_wydatEdit_EditValueChanged);
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(16, 180);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(110, 13);
      this.labelControl7.TabIndex = 12;
      this.labelControl7.Text = "Data pierw. wydatku*:";
      // 
      // d_nabyciaEdit
      // 
      this.d_nabyciaEdit.EditValue = null;
      this.d_nabyciaEdit.Location = new System.Drawing.Point(436, 129);
      this.d_nabyciaEdit.Name = "d_nabyciaEdit";
      this.d_nabyciaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.d_nabyciaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.d_nabyciaEdit.Properties.DisplayFormat.FormatString = "dd-MM-yyyy";
      this.d_nabyciaEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.d_nabyciaEdit.Properties.Mask.EditMask = "dd-MM-yyyy";
      this.d_nabyciaEdit.Size = new System.Drawing.Size(100, 20);
      this.d_nabyciaEdit.TabIndex = 5;
      this.d_nabyciaEdit.EditValueChanged += new System.EventHandler(this.d_nabyciaEdit_EditValueChanged);
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(266, 132);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(73, 13);
      this.labelControl6.TabIndex = 10;
      this.labelControl6.Text = "Data nabycia*:";
      // 
      // rok_produkcjiEdit
      // 
      this.rok_produkcjiEdit.Location = new System.Drawing.Point(140, 129);
      this.rok_produkcjiEdit.Name = "rok_produkcjiEdit";
      this.rok_produkcjiEdit.Properties.Mask.EditMask = "f0";
      this.rok_produkcjiEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.rok_produkcjiEdit.Properties.Mask.ShowPlaceHolders = false;
      this.rok_produkcjiEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.rok_produkcjiEdit.Properties.MaxLength = 4;
      this.rok_produkcjiEdit.Size = new System.Drawing.Size(100, 20);
      this.rok_produkcjiEdit.TabIndex = 4;
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(16, 132);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(74, 13);
      this.labelControl5.TabIndex = 8;
      this.labelControl5.Text = "Rok produkcji*:";
      // 
      // nr_rejestracyjnyEdit
      // 
      this.nr_rejestracyjnyEdit.Location = new System.Drawing.Point(364, 88);
      this.nr_rejestracyjnyEdit.Name = "nr_rejestracyjnyEdit";
      this.nr_rejestracyjnyEdit.Size = new System.Drawing.Size(172, 20);
      this.nr_rejestracyjnyEdit.TabIndex = 3;
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(266, 91);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(92, 13);
      this.labelControl4.TabIndex = 6;
      this.labelControl4.Text = "Nr. rejestracyjny*:";
      // 
      // kolorEdit
      // 
      this.kolorEdit.Location = new System.Drawing.Point(93, 84);
      this.kolorEdit.Name = "kolorEdit";
      this.kolorEdit.Size = new System.Drawing.Size(147, 20);
      this.kolorEdit.TabIndex = 5;
      this.kolorEdit.Visible = false;
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(16, 87);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(28, 13);
      this.labelControl3.TabIndex = 4;
      this.labelControl3.Text = "Kolor:";
      this.labelControl3.Visible = false;
      // 
      // modelEdit
      // 
      this.modelEdit.Location = new System.Drawing.Point(364, 42);
      this.modelEdit.Name = "modelEdit";
      this.modelEdit.Size = new System.Drawing.Size(172, 20);
      this.modelEdit.TabIndex = 2;
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(266, 45);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(38, 13);
      this.labelControl2.TabIndex = 2;
      this.labelControl2.Text = "Model*:";
      // 
      // markaEdit
      // 
      this.markaEdit.Location = new System.Drawing.Point(93, 42);
      this.markaEdit.Name = "markaEdit";
      this.markaEdit.Size = new System.Drawing.Size(147, 20);
      this.markaEdit.TabIndex = 1;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(16, 42);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(39, 13);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "Marka*:";
      // 
      // d_zm_wykorzystaniaEdit
      // 
      this.d_zm_wykorzystaniaEdit.EditValue = null;
      this.d_zm_wykorzystaniaEdit.Location = new System.Drawing.Point(405, 30);
      this.d_zm_wykorzystaniaEdit.Name = "d_zm_wykorzystaniaEdit";
      this.d_zm_wykorzystaniaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.d_zm_wykorzystaniaEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.d_zm_wykorzystaniaEdit.Size = new System.Drawing.Size(131, 20);
      this.d_zm_wykorzystaniaEdit.TabIndex = 2;
      // 
      // labelControl8
      // 
      this.labelControl8.Location = new System.Drawing.Point(246, 37);
      this.labelControl8.Name = "labelControl8";
      this.labelControl8.Size = new System.Drawing.Size(135, 13);
      this.labelControl8.TabIndex = 14;
      this.labelControl8.Text = "Data zmiany wykorzystania:";
      // 
      // wycofanie_group
      // 
      this.wycofanie_group.Controls.Add(this.licznik_stopEdit);
      this.wycofanie_group.Controls.Add(this.labelControl14);
      this.wycofanie_group.Controls.Add(this.wycofanyCheckBox);
      this.wycofanie_group.Controls.Add(this.d_zm_wykorzystaniaEdit);
      this.wycofanie_group.Controls.Add(this.labelControl8);
      this.wycofanie_group.Enabled = false;
      this.wycofanie_group.Location = new System.Drawing.Point(13, 345);
      this.wycofanie_group.Name = "wycofanie_group";
      this.wycofanie_group.Size = new System.Drawing.Size(541, 94);
      this.wycofanie_group.TabIndex = 12;
      this.wycofanie_group.Text = "Wycofanie pojazdu z ewidencji";
      // 
      // licznik_stopEdit
      // 
      this.licznik_stopEdit.Enabled = false;
      this.licznik_stopEdit.Location = new System.Drawing.Point(405, 69);
      this.licznik_stopEdit.Name = "licznik_stopEdit";
      this.licznik_stopEdit.Properties.Mask.EditMask = "f0";
      this.licznik_stopEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.licznik_stopEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.licznik_stopEdit.Size = new System.Drawing.Size(131, 20);
      this.licznik_stopEdit.TabIndex = 3;
      // 
      // labelControl14
      // 
      this.labelControl14.Location = new System.Drawing.Point(132, 76);
      this.labelControl14.Name = "labelControl14";
      this.labelControl14.Size = new System.Drawing.Size(213, 13);
      this.labelControl14.TabIndex = 17;
      this.labelControl14.Text = "Stan licznika na dzień zakończenia ewidencji:";
      // 
      // wycofanyCheckBox
      // 
      this.wycofanyCheckBox.Location = new System.Drawing.Point(14, 35);
      this.wycofanyCheckBox.Name = "wycofanyCheckBox";
      this.wycofanyCheckBox.Properties.Caption = "Pojazd wycofany z ewidencji";
      this.wycofanyCheckBox.Size = new System.Drawing.Size(226, 19);
      this.wycofanyCheckBox.TabIndex = 1;
      this.wycofanyCheckBox.CheckedChanged += new System.EventHandler(this.wycofanyCheckBox_CheckedChanged);
      // 
      // PojazdyDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(566, 489);
      this.Controls.Add(this.wycofanie_group);
      this.Controls.Add(this.groupControl1);
      this.Name = "PojazdyDialog";
      this.Text = "Pojazdy";
      this.Controls.SetChildIndex(this.groupControl1, 0);
      this.Controls.SetChildIndex(this.wycofanie_group, 0);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.firmaEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.licznik_startEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.wlascicielEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.typ_silnikaEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pojemnoscEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_pierw_wydatEdit.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_pierw_wydatEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_nabyciaEdit.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_nabyciaEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rok_produkcjiEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nr_rejestracyjnyEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.kolorEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.modelEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.markaEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_zm_wykorzystaniaEdit.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.d_zm_wykorzystaniaEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.wycofanie_group)).EndInit();
      this.wycofanie_group.ResumeLayout(false);
      this.wycofanie_group.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.licznik_stopEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.wycofanyCheckBox.Properties)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region Deklaracje
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.LabelControl labelControl10;
    private DevExpress.XtraEditors.TextEdit pojemnoscEdit;
    private DevExpress.XtraEditors.LabelControl labelControl9;
    private DevExpress.XtraEditors.DateEdit d_zm_wykorzystaniaEdit;
    private DevExpress.XtraEditors.LabelControl labelControl8;
    private DevExpress.XtraEditors.DateEdit d_pierw_wydatEdit;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.DateEdit d_nabyciaEdit;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.TextEdit rok_produkcjiEdit;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.TextEdit nr_rejestracyjnyEdit;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.TextEdit kolorEdit;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.TextEdit modelEdit;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.TextEdit markaEdit;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.TextEdit wlascicielEdit;
    private DevExpress.XtraEditors.LabelControl labelControl12;
    /// <summary>
    /// Lookup bound to the engine-type list. EditValue holds the selected item's ID, the Nazwa
    /// column is shown and searched, and a null value shows the prompt text.
    /// </summary>
    private DevExpress.XtraEditors.LookUpEdit typ_silnikaEdit;
    private DevExpress.XtraEditors.LabelControl labelControl11;
    private DevExpress.XtraEditors.GroupControl wycofanie_group;
    private DevExpress.XtraEditors.CheckEdit wycofanyCheckBox;
    private DevExpress.XtraEditors.TextEdit licznik_startEdit;
    private DevExpress.XtraEditors.LabelControl labelControl15;
    private DevExpress.XtraEditors.TextEdit licznik_stopEdit;
    private DevExpress.XtraEditors.LabelControl labelControl14;
    private DevExpress.XtraEditors.TextEdit firmaEdit;
    #endregion
  }
}
