using System.IO;
using PdfSharp.Fonts;

namespace Info_Ewidencja.classes
{
    /// <summary>
    /// Czcionki dla eksportu do PDF: każda rodzina (w kodzie "Arial") to Liberation Sans.
    /// </summary>
    public class LiberationFontResolver : IFontResolver
    {
        private const string FontDir = "/usr/share/fonts/truetype/liberation";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string face = "LiberationSans-" + (isBold ? (isItalic ? "BoldItalic" : "Bold") : (isItalic ? "Italic" : "Regular"));
            return new FontResolverInfo(face);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Path.Combine(FontDir, faceName + ".ttf"));
        }
    }
}
