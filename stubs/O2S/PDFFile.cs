// Stands in for O2S PDFRender4NET (PDFFile): renders a PDF page to an image through Debian's pdftoppm (poppler-utils).
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace O2S.Components.PDFRender4NET
{
    public class PDFFile
    {
        private string m_path;

        public string SerialNumber { get; set; }

        public static PDFFile Open(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Brak pliku PDF", path);
            return new PDFFile { m_path = path };
        }

        public Image GetPageImage(int page, double dpi)
        {
            string prefix = Path.Combine(Path.GetTempPath(), "pdfrender_" + Guid.NewGuid().ToString("N"));
            ProcessStartInfo psi = new ProcessStartInfo("pdftoppm", string.Format(CultureInfo.InvariantCulture,
                "-png -singlefile -f {0} -l {0} -r {1} \"{2}\" \"{3}\"", page + 1, (int)Math.Round(dpi), m_path, prefix));
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            using (Process p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("pdftoppm: " + err);
            }
            string png = prefix + ".png";
            using (Image img = Image.FromFile(png))
            {
                Bitmap bmp = new Bitmap(img);
                bmp.SetResolution((float)dpi, (float)dpi);
                File.Delete(png);
                return bmp;
            }
        }
    }
}
