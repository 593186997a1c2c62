using DevExpress.XtraEditors.Controls;

namespace Info_Ewidencja.classes
{
    public class LocalizerPL : Localizer
    {
        public override string Language
        {
            get { return "Polski"; }
        }

        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.TextEditMenuUndo: return "Cofnij";
                case StringId.TextEditMenuCut: return "Wytnij";
                case StringId.TextEditMenuCopy: return "Kopiuj";
                case StringId.TextEditMenuPaste: return "Wklej";
                case StringId.TextEditMenuDelete: return "Usuń";
                case StringId.TextEditMenuSelectAll: return "Zaznacz wszystko";
                case StringId.DateEditToday: return "Dzisiaj";
                case StringId.DateEditClear: return "Wyczyść";
                case StringId.LookUpEditValueIsNull: return "[Brak wartości]";
            }
            return base.GetLocalizedString(id);
        }
    }
}
