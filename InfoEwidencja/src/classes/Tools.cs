using System;

namespace Info_Ewidencja
{
    public static class Tools
    {
        /// <summary>
        /// Lata do wyboru w polach roku: od 2010 do bieżącego roku.
        /// </summary>
        public static string[] GetNumeryLat()
        {
            int rok = DateTime.Now.Year;
            string[] lata = new string[rok - 2010 + 1];
            for (int i = 0; i < lata.Length; i++)
            {
                lata[i] = (2010 + i).ToString();
            }
            return lata;
        }
    }
}
