namespace Belvator.DataBase
{
    /// <summary>
    /// Rates and users written from the settings dialog.
    /// </summary>
    public partial class DataBase
    {
        #region Stawki, Users
        public void InsertStawka(Stawki stawka) { Run(() => Insert(stawka)); }

        public void UpdateStawka(Stawki stawka) { Run(() => Update(stawka)); }

        public void InsertUser(Users user) { Run(() => Insert(user)); }
        #endregion
    }
}
