namespace Belvator.DataBase
{
    /// <summary>
    /// Declarations stored after sending.
    /// </summary>
    public partial class DataBase
    {
        #region Deklaracje
        public void InsertDeklaracja(Deklaracje deklaracja) { Run(() => Insert(deklaracja)); }
        #endregion
    }
}
