using System;
using System.Windows.Forms;
using WindowsApplication1;

/// <summary>
/// Punkt wejścia; poza przestrzenią Info_Ewidencja, by nie przesłaniać enumu Belvator.License.Program.
/// </summary>
static class Start
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        MainForm form = new MainForm();
        Application.Run(form);
        form.StartUpdate();
    }
}
