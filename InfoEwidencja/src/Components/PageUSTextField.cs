using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Info_Ewidencja.Documents;

namespace Info_Ewidencja.Components
{
    /// <summary>
    /// Urząd skarbowy jako "Nazwa Miejscowość"; kod urzędu jest w pliku obok programu
    /// (';': [0] nazwa, [1] miejscowość, [6] kod urzędu).
    /// </summary>
    public class PageUSTextField : PageTextField
    {
        private string m_codesFile;

        public PageUSTextField(Document doc, RectangleF r, Page p, string codesFile = "USCodes.txt")
            : base(doc, r, p, 120)
        {
            m_type = FieldType.US;
            m_codesFile = codesFile;
        }

        /// <summary>
        /// Zwraca pusty tekst, gdy urzędu nie ma w pliku.
        /// </summary>
        public string GetCodeNumber()
        {
            string urzad = Convert.ToString(Value).Trim();
            foreach (string line in File.ReadAllLines(Path.Combine(Application.StartupPath, m_codesFile)))
            {
                string[] token = line.Split(';');
                if (token.Length > 6 && string.Equals(token[0] + " " + token[1], urzad, StringComparison.CurrentCultureIgnoreCase))
                    return token[6].Trim();
            }
            return "";
        }
    }
}
