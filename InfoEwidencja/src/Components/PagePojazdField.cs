using System.Collections.Generic;
using System.Drawing;
using Belvator.DataBase;
using Info_Ewidencja.Documents;

namespace Info_Ewidencja.Components
{
    /// <summary>
    /// Pole wiersza pojazdu: startuje z marką i modelem pojazdu z listy o numerze wiersza (od 1).
    /// </summary>
    public class PagePojazdField : PageTextField
    {
        public PagePojazdField(Document doc, RectangleF r, Page p, List<Pojazdy> source, int wiersz)
            : base(doc, r, p, 60)
        {
            if (source != null && wiersz >= 1 && wiersz <= source.Count)
                SetValue(source[wiersz - 1].Marka + " " + source[wiersz - 1].Model);
        }
    }
}
