/*
 * Maps entity classes to SQLite tables by reflection: the table is the class name, the columns are
 * its writable properties, and an entity-typed property is stored as that entity's ID and read
 * back by a nested query. Every public method does its work inside Run, which opens a fresh
 * connection for that one operation and keeps it in conn for Command, Execute, Scalar and Select.
 * Run also clears the per-operation entity cache and turns an exception into the error state plus
 * a fallback value. SQL parameters are filled by name from the properties of an args object, so
 * callers pass either an entity or an anonymous object. A failed read returns an empty list, null,
 * 0 or false that looks like a real result, so only DbError tells the two apart.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Belvator.DataBase
{
    /// <summary>
    /// Data layer over the SQLite file InfoEwidencjaDB.db. Tables and columns carry the names of the
    /// entity classes and their properties; a nested entity is stored as its ID. Every operation
    /// but UpdateDatabase reports a failure through DbError and ErrorDesc instead of throwing.
    /// </summary>
    public partial class DataBase
    {
        /// <summary>
        /// Dates are written as text in this layout with the invariant culture, which SQLite's
        /// date() can read, so queries can compare whole days with date(DataWyjazdu).
        /// </summary>
        const string FormatDaty = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Static, so the SQLite native provider is initialized once per process however many
        /// DataBase objects are created.
        /// </summary>
        static bool sqlite_init;

        /// <summary>
        /// Built once in the constructor; each Run opens its own connection from it.
        /// </summary>
        string polaczenie;

        /// <summary>
        /// Set only inside Run for the length of one operation; Command reads it, so Execute,
        /// Scalar and Select work only when called from within Run.
        /// </summary>
        SqliteConnection conn;

        /// <summary>
        /// Nested entities keyed "TypeName|ID" and emptied at the start of each Run: within one
        /// read, a company shared by many rows is loaded once, but a later call sees fresh data.
        /// </summary>
        Dictionary<string, object> wczytane = new Dictionary<string, object>();

        public bool DbError { get; private set; }

        public string ErrorDesc { get; private set; }

        public DataBase(string folder)
        {
            try
            {
                if (!sqlite_init)
                {
                    SQLitePCL.Batteries_V2.Init();
                    sqlite_init = true;
                }
                string plik = Path.Combine(folder, "InfoEwidencjaDB.db");
                // The existence check comes before any connection is opened, since opening the
                // connection creates the file.
                bool nowy = !File.Exists(plik);
                // With pooling off, disposing the connection at the end of Run closes the file
                // handle instead of keeping it in a pool.
                polaczenie = new SqliteConnectionStringBuilder { DataSource = plik, Pooling = false }.ToString();
                // A new file gets only the version row; the program's version scripts build the rest.
                if (nowy)
                    Run(() => Execute("CREATE TABLE InfoDB (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nazwa TEXT, Wartosc TEXT); INSERT INTO InfoDB (Nazwa, Wartosc) VALUES (@Nazwa, @Wartosc)", new InfoDB { Nazwa = "Version", Wartosc = "0" }), 0);
                else
                    Run(() => Scalar("SELECT COUNT(*) FROM sqlite_master", null), null);
            }
            catch (Exception ex)
            {
                // The Run calls catch their own errors; this catch covers failures before them,
                // such as native initialization or building the path.
                DbError = true;
                ErrorDesc = ex.Message;
            }
        }

        #region Firmy
        public List<Firmy> GetFirmy() { return Lista<Firmy>("ORDER BY Nazwa", null); }

        public void InsertFirma(Firmy firma) { Run(() => Insert(firma)); }

        public void UpdateFirma(Firmy firma) { Run(() => Update(firma)); }

        public void DeleteFirma(Firmy firma, ref string info)
        {
            // The company's dictionary rows are deleted with it. Vehicles, persons, trips, saved
            // sets or declarations of the company block the delete and are named in info.
            info = Usun(firma, "DELETE FROM Slownik WHERE Firma = @ID; DELETE FROM Firmy WHERE ID = @ID",
                "Nie można usunąć firmy, ponieważ są do niej przypisane: ", "Usunięto firmę.",
                "Pojazdy WHERE Firma = @ID", "pojazdy", "Osoby WHERE Firma = @ID", "osoby", "Wyjazdy WHERE Firma = @ID", "wyjazdy",
                "Zestaw WHERE Firma = @ID", "zestawienia", "Deklaracje WHERE Firma = @ID", "deklaracje");
        }
        #endregion

        #region Osoby
        public List<Osoby> GetPracownicyByFirma(Firmy firma) { return Lista<Osoby>("WHERE Firma = @ID ORDER BY Nazwisko, Imie1", firma); }

        public void InsertPracownik(Osoby osoba) { Run(() => Insert(osoba)); }

        public void UpdatePracownicy(Osoby osoba) { Run(() => Update(osoba)); }

        public void DeletePracownik(Osoby osoba, ref string msg)
        {
            msg = Usun(osoba, "DELETE FROM Osoby WHERE ID = @ID",
                "Nie można usunąć osoby, ponieważ są do niej przypisane: ", "Usunięto osobę.",
                "Wyjazdy WHERE Pracownik = @ID", "wyjazdy");
        }
        #endregion

        #region Pojazdy
        public List<Pojazdy> GetPojazdyByFirma(Firmy firma) { return Lista<Pojazdy>("WHERE Firma = @ID ORDER BY Marka, Model", firma); }

        public List<Pojazdy> GetPojazdyByStan(Firmy firma, bool wycofany)
        {
            // Command reads Firma and Wycofany from the anonymous object, and DoBazy turns the
            // company into its ID and the flag into 1 or 0.
            return Lista<Pojazdy>("WHERE Firma = @Firma AND Wycofany = @Wycofany ORDER BY Marka, Model", new { Firma = firma, Wycofany = wycofany });
        }

        /// <summary>
        /// Null both when no vehicle has the ID and when the read fails.
        /// </summary>
        public Pojazdy GetPojazdByID(int id) { return Run(() => Pierwszy(Get<Pojazdy>("WHERE ID = @ID", new { ID = id })), null); }

        public void InsertPojazd(Pojazdy pojazd) { Run(() => Insert(pojazd)); }

        public void UpdatePojazd(Pojazdy pojazd) { Run(() => Update(pojazd)); }

        /// <summary>
        /// The vehicle's odometer readings go with it; trips and saved sets naming it refuse the delete.
        /// </summary>
        public void DeletePojazd(Pojazdy pojazd, ref string message)
        {
            // The set check matches an ID standing between two '|' characters in ListaPojazdow:
            // for ID 7 the pattern is '%|7|%', which finds '|3|7|' but not '|17|'.
            message = Usun(pojazd, "DELETE FROM StanyLicznikow WHERE Pojazd = @ID; DELETE FROM Pojazdy WHERE ID = @ID",
                "Nie można usunąć pojazdu, ponieważ są do niego przypisane: ", "Usunięto pojazd.",
                "Wyjazdy WHERE Pojazd = @ID", "wyjazdy", "Zestaw WHERE ListaPojazdow LIKE '%|' || @ID || '|%'", "zestawienia");
        }

        public List<TypySilnikow> GetTypySilnikow() { return Lista<TypySilnikow>("ORDER BY ID", null); }
        #endregion

        #region Wyjazdy
        public List<Wyjazdy> GetWyjazdByFirma(Firmy firma) { return Lista<Wyjazdy>("WHERE Firma = @ID ORDER BY DataWyjazdu", firma); }

        public void InsertWyjazd(Wyjazdy wyjazd) { Run(() => Insert(wyjazd)); }

        public void UpdateWyjazdy(Wyjazdy wyjazd) { Run(() => Update(wyjazd)); }

        /// <summary>
        /// Deletes the row without checking any other table.
        /// </summary>
        public void DeleteWyjazdy(Wyjazdy wyjazd) { Run(() => Execute("DELETE FROM Wyjazdy WHERE ID = @ID", wyjazd)); }

        public List<Wyjazdy> GetWyjazdReport(DateTime od, DateTime @do, Pojazdy pojazd)
        {
            // date() on both sides drops the time of day, so every trip on the days from od
            // through do is included, whatever its hour.
            return Lista<Wyjazdy>("WHERE Pojazd = @Pojazd AND date(DataWyjazdu) BETWEEN date(@Od) AND date(@Do) ORDER BY DataWyjazdu",
                new { Pojazd = pojazd, Od = od, Do = @do });
        }

        /// <summary>
        /// Sum of the vehicle's trip distances up to and including the given day.
        /// </summary>
        public int GetPrzejechaneKm(int idPojazdu, DateTime doDnia)
        {
            // COALESCE turns the NULL sum of a vehicle with no trips into 0. A failed read also
            // gives 0, and only DbError tells the two apart.
            return Run(() => Convert.ToInt32(Scalar("SELECT COALESCE(SUM(Odleglosc), 0) FROM Wyjazdy WHERE Pojazd = @Pojazd AND date(DataWyjazdu) <= date(@Dzien)",
                new { Pojazd = idPojazdu, Dzien = doDnia })), 0);
        }

        /// <summary>
        /// Highest stop reading of the vehicle's trips, or its start reading when it has none.
        /// </summary>
        public int GetOstatniStanLicznika(Pojazdy pojazd)
        {
            return Run(() =>
            {
                // StopKod is cast so MAX compares numbers, not text: stops "980" and "1200" give
                // 1200, where text order would pick "980". MAX over no rows is NULL and arrives as
                // DBNull.
                object stan = Scalar("SELECT MAX(CAST(StopKod AS INTEGER)) FROM Wyjazdy WHERE Pojazd = @ID", pojazd);
                return stan is DBNull ? pojazd.StanLicznikaStart : Convert.ToInt32(stan);
            }, 0);
        }
        #endregion

        #region Slownik
        public List<Slownik> GetSlownikByNazwa(string nazwa, Firmy firma)
        {
            return Lista<Slownik>("WHERE Nazwa = @Nazwa AND Firma = @Firma ORDER BY Wartosc", new { Nazwa = nazwa, Firma = firma });
        }

        public void InsertSlownik(Slownik slownik) { Run(() => Insert(slownik)); }
        #endregion

        #region StanyLicznikow
        public bool IsStanLicznika(int miesiac, int rok, Pojazdy pojazd)
        {
            // Any matching row makes this true; a failed query gives false.
            return Run(() => Convert.ToInt32(Scalar("SELECT COUNT(*) FROM StanyLicznikow WHERE Miesiac = @Miesiac AND Rok = @Rok AND Pojazd = @Pojazd",
                new { Miesiac = miesiac, Rok = rok, Pojazd = pojazd })) > 0, false);
        }

        /// <summary>
        /// A month without a reading gives an empty reading (Stan 0).
        /// </summary>
        public StanyLicznikow GetStanLicznikaByMiesRok(int miesiac, int rok, Pojazdy pojazd)
        {
            // A read failure also ends in the new empty reading, so only DbError tells it from a
            // month without data.
            return Run(() => Pierwszy(Get<StanyLicznikow>("WHERE Miesiac = @Miesiac AND Rok = @Rok AND Pojazd = @Pojazd",
                new { Miesiac = miesiac, Rok = rok, Pojazd = pojazd })), null) ?? new StanyLicznikow { Pojazd = pojazd, Miesiac = miesiac, Rok = rok };
        }

        public List<StanyLicznikow> GetStanLicznikaByPojazd(Pojazdy pojazd) { return Lista<StanyLicznikow>("WHERE Pojazd = @ID ORDER BY Rok, Miesiac", pojazd); }

        public void InsertStanLicz(StanyLicznikow stan) { Run(() => Insert(stan)); }

        public void UpdateStanLicz(StanyLicznikow stan) { Run(() => Update(stan)); }
        #endregion

        #region Stawki, Users, Zestaw, Deklaracje
        public List<Stawki> GetStawki() { return Lista<Stawki>("ORDER BY DataWprowadzenia", null); }

        public List<Users> GetUsers() { return Lista<Users>("ORDER BY Login", null); }

        public void UpdateUser(Users user) { Run(() => Update(user)); }

        public List<Zestaw> GetZestawyByFirma(Firmy firma) { return Lista<Zestaw>("WHERE Firma = @ID ORDER BY DataZapisu", firma); }

        public void UpdateZestaw(Zestaw zestaw) { Run(() => Update(zestaw)); }

        public void InsertZestaw(Zestaw zestaw) { Run(() => Insert(zestaw)); }

        public List<Deklaracje> GetDeklaracjeByFirma(Firmy firma) { return Lista<Deklaracje>("WHERE Firma = @ID ORDER BY ID", firma); }

        public void UpdateDeklaracja(Deklaracje deklaracja) { Run(() => Update(deklaracja)); }
        #endregion

        #region InfoDB
        /// <summary>
        /// Null when the name is missing or the read fails.
        /// </summary>
        public InfoDB GetWartoscByNazwa(string nazwa) { return Run(() => Pierwszy(Get<InfoDB>("WHERE Nazwa = @Nazwa", new { Nazwa = nazwa })), null); }

        public void UpdateInfoDB(InfoDB info) { Run(() => Update(info)); }

        /// <summary>
        /// Runs a whole script of several statements; unlike the other operations a failure throws.
        /// </summary>
        public void UpdateDatabase(string sql)
        {
            // The fallback 0 is ignored; the error state Run leaves behind is checked right after
            // and rethrown with its message.
            Run(() => Execute(sql, null), 0);
            if (DbError) throw new Exception(ErrorDesc);
        }
        #endregion

        #region Pomocnicze
        /// <summary>
        /// Opens the connection for one operation; an exception becomes DbError and ErrorDesc and
        /// the given value is returned instead.
        /// </summary>
        T Run<T>(Func<T> operacja, T blad)
        {
            // The error state and cache are reset before each operation, so DbError and ErrorDesc
            // describe only the latest Run.
            DbError = false;
            ErrorDesc = string.Empty;
            wczytane.Clear();
            try
            {
                // The using disposes the connection on return or exception; conn still refers to
                // it afterwards and must not be used outside Run.
                using (conn = new SqliteConnection(polaczenie))
                {
                    conn.Open();
                    return operacja();
                }
            }
            catch (Exception ex)
            {
                DbError = true;
                ErrorDesc = ex.Message;
                return blad;
            }
        }

        /// <summary>
        /// Gives a void operation the same error handling; the 0 is discarded.
        /// </summary>
        void Run(Action operacja) { Run(() => { operacja(); return 0; }, 0); }

        /// <summary>
        /// A failure yields an empty list, the same as a query with no rows.
        /// </summary>
        List<T> Lista<T>(string warunek, object args) { return Run(() => Get<T>(warunek, args), new List<T>()); }

        static T Pierwszy<T>(List<T> lista) where T : class { return lista.Count > 0 ? lista[0] : null; }

        /// <summary>
        /// Each @Name in the SQL takes the value of the property Name of args.
        /// </summary>
        SqliteCommand Command(string sql, object args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            // With null args no parameters are bound and the SQL is sent as written. Otherwise
            // each @Name becomes one parameter read from the property Name of args, so @ID used
            // twice in DeleteFirma's two statements is bound once and shared.
            if (args != null)
                foreach (Match m in Regex.Matches(sql, @"@(\w+)"))
                    if (!cmd.Parameters.Contains(m.Value))
                        cmd.Parameters.AddWithValue(m.Value, DoBazy(args.GetType().GetProperty(m.Groups[1].Value).GetValue(args, null)));
            return cmd;
        }

        int Execute(string sql, object args)
        {
            using (SqliteCommand cmd = Command(sql, args)) return cmd.ExecuteNonQuery();
        }

        object Scalar(string sql, object args)
        {
            using (SqliteCommand cmd = Command(sql, args)) return cmd.ExecuteScalar();
        }

        List<T> Get<T>(string warunek, object args)
        {
            // The table is the type name and warunek follows it: Get<Firmy>("ORDER BY Nazwa",
            // null) runs "SELECT * FROM Firmy ORDER BY Nazwa".
            return Select(typeof(T), "SELECT * FROM " + typeof(T).Name + " " + warunek, args).ConvertAll(o => (T)o);
        }

        List<object> Select(Type typ, string sql, object args)
        {
            // All rows are copied into name-to-value dictionaries and the reader is closed before
            // any object is built, so the nested queries Wczytaj runs for entity columns start
            // only after this reader has finished.
            List<Dictionary<string, object>> wiersze = new List<Dictionary<string, object>>();
            using (SqliteCommand cmd = Command(sql, args))
            using (SqliteDataReader r = cmd.ExecuteReader())
                while (r.Read())
                {
                    Dictionary<string, object> wiersz = new Dictionary<string, object>();
                    for (int i = 0; i < r.FieldCount; i++) wiersz[r.GetName(i)] = r.GetValue(i);
                    wiersze.Add(wiersz);
                }

            List<object> lista = new List<object>();
            foreach (Dictionary<string, object> wiersz in wiersze)
            {
                object o = Activator.CreateInstance(typ);
                foreach (KeyValuePair<string, object> pole in wiersz)
                {
                    // A column with no matching writable property is skipped, and a property with
                    // no column keeps its default.
                    PropertyInfo p = typ.GetProperty(pole.Key);
                    if (p != null && p.CanWrite) p.SetValue(o, ZBazy(pole.Value, p.PropertyType), null);
                }
                lista.Add(o);
            }
            return lista;
        }

        /// <summary>
        /// Nested entity by its ID, read once per operation.
        /// </summary>
        object Wczytaj(Type typ, int id)
        {
            // For example "Firmy|3" for the company with ID 3.
            string klucz = typ.Name + "|" + id;
            if (!wczytane.ContainsKey(klucz))
            {
                List<object> lista = Select(typ, "SELECT * FROM " + typ.Name + " WHERE ID = @ID", new { ID = id });
                // A missing row is cached as null too, so the property stays null and the query is
                // not repeated within the operation.
                wczytane[klucz] = lista.Count > 0 ? lista[0] : null;
            }
            return wczytane[klucz];
        }

        static List<PropertyInfo> Kolumny(object o)
        {
            // Every writable public property except ID is a column, entity-typed ones included,
            // which DoBazy turns into IDs. ID is left to the database on insert and appears in an
            // update only in its WHERE.
            return new List<PropertyInfo>(o.GetType().GetProperties()).FindAll(p => p.CanWrite && p.Name != "ID");
        }

        void Insert(object o)
        {
            List<string> kolumny = Kolumny(o).ConvertAll(p => p.Name);
            // For a class with columns Nazwa and NIP this runs "INSERT INTO X (Nazwa, NIP) VALUES
            // (@Nazwa, @NIP); SELECT last_insert_rowid()", and the scalar is the new row's ID.
            object id = Scalar("INSERT INTO " + o.GetType().Name + " (" + string.Join(", ", kolumny) + ") VALUES (@" + string.Join(", @", kolumny) + "); SELECT last_insert_rowid()", o);
            // The new ID is written back into the object, so the inserted entity can be updated or
            // referenced right away.
            o.GetType().GetProperty("ID").SetValue(o, Convert.ToInt32(id), null);
        }

        void Update(object o)
        {
            // Every column is rewritten from the object, not only the changed ones; the row is
            // chosen by the object's ID.
            Execute("UPDATE " + o.GetType().Name + " SET " + string.Join(", ", Kolumny(o).ConvertAll(p => p.Name + " = @" + p.Name)) + " WHERE ID = @ID", o);
        }

        /// <summary>
        /// Lists the tables (given as "Table WHERE ..." and its description in pairs) still holding
        /// rows that refer to the record; deletes it only when there are none.
        /// </summary>
        string Usun(object o, string delete, string odmowa, string usunieto, params string[] odwolania)
        {
            string msg = Run(() =>
            {
                List<string> opisy = new List<string>();
                // For DeletePracownik on a person with trips, the count is above zero and the
                // result is "Nie można usunąć osoby, ponieważ są do niej przypisane: wyjazdy."
                for (int i = 0; i < odwolania.Length; i += 2)
                    if (Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + odwolania[i], o)) > 0)
                        opisy.Add(odwolania[i + 1]);
                if (opisy.Count > 0) return odmowa + string.Join(", ", opisy) + ".";
                // Reached only when every check found no rows, and run on the same connection as
                // the checks.
                Execute(delete, o);
                return usunieto;
            }, null);
            // On failure the error text replaces the message, so the caller has something to show
            // either way.
            return DbError ? ErrorDesc : msg;
        }

        static object DoBazy(object v)
        {
            // Null and DateTime.MinValue both become NULL, and ZBazy reads a NULL date back as
            // MinValue, so an unset date survives a round trip.
            if (v == null) return DBNull.Value;
            if (v is DateTime) return (DateTime)v == DateTime.MinValue ? (object)DBNull.Value : ((DateTime)v).ToString(FormatDaty, CultureInfo.InvariantCulture);
            // Enums and bools are stored as integers; true becomes 1.
            if (v is Enum || v is bool) return Convert.ToInt32(v);
            // Any object whose type is in this namespace counts as an entity and is stored as its
            // ID property.
            if (v.GetType().Namespace == typeof(DataBase).Namespace) return v.GetType().GetProperty("ID").GetValue(v, null);
            return v;
        }

        object ZBazy(object v, Type typ)
        {
            if (typ == typeof(DateTime)) return v is DBNull ? DateTime.MinValue : Tools.Convert2Date((string)v);
            // NULL becomes the type's default: 0 or false for value types, null for strings and
            // entities.
            if (v is DBNull) return typ.IsValueType ? Activator.CreateInstance(typ) : null;
            if (typ.IsEnum) return Enum.ToObject(typ, Convert.ToInt32(v));
            // Loads the referenced entity through the cache, which may in turn load its own nested
            // entities.
            if (typ.Namespace == typeof(DataBase).Namespace) return Wczytaj(typ, Convert.ToInt32(v));
            // SQLite returns integers as Int64, so this converts them to the property's type, for
            // example Int64 1 to int 1 or to bool true.
            return Convert.ChangeType(v, typ, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
