/*
 * Declares three enums whose members have explicit numbers, counted up from zero.
 */
namespace Belvator.DataBase
{
    public enum RodzajTransakcji { Insert=0, Update=1, Delete=2}

    public enum TypOsoby { Pracownik =0, Inna=1}

    public enum StatusZestawu { Wysłany = 0, Zapisany=1, Wydrukowany=2 }
}
