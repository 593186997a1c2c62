/*
 * Supplies Polish text for the DevExpress grid's captions, menus, filter dialogs, footer
 * summaries, layout-view buttons and find panel by overriding the library's localizer lookup.
 * GetLocalizedString maps each recognised GridStringId to a fixed Polish string and hands every
 * other id to the base GridLocalizer, so unlisted ids keep the library's default text. One shared
 * instance is exposed through the static Default property and is created the first time that
 * property is read. The class holds no instance state, so one instance can answer any number of
 * lookups.
 */
using DevExpress.XtraGrid.Localization;

namespace Info_Ewidencja.classes
{
    public class GridLocalizerPL : GridLocalizer
    {
        #region "Implementation"
        /// <summary>
        /// Backing field for Default; it stays null until the first read of Default and then holds
        /// the one instance that every later read returns.
        /// </summary>
        static GridLocalizerPL _Default = null;
        public static GridLocalizerPL Default
        {
            get {
                if(_Default == null)
                    _Default = new GridLocalizerPL();
                return _Default;
            }
        }
        #endregion

        #region "Overrides"
        /// <summary>
        /// A matching case returns its literal at once and nothing after it runs. The switch has no
        /// default branch, so an unmatched id leaves the switch and reaches the base call at the
        /// end. Strings are returned as written, and placeholders such as {0} are filled by whoever
        /// formats the text.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                // {0} is where the caller's value is inserted when the message is formatted;
                // without it that value would not appear in the text.
                case GridStringId.FileIsNotFoundError: return "Brak pliku {0}";
                case GridStringId.ColumnViewExceptionMessage: return "Chcesz poprawić wartość?";

                // CustomizationCaption, LayoutViewCustomizeBtnHint and
                // LayoutViewGroupCustomization all return "Dostosowanie", but each is its own
                // case, so editing one leaves the others unchanged.
                case GridStringId.CustomizationCaption: return "Dostosowanie";
                case GridStringId.CustomizationColumns: return "Kolumny";
                case GridStringId.CustomizationBands: return "Grupy";
                    
                case GridStringId.FilterPanelCustomizeButton: return "Edytuj Filtr";
                case GridStringId.PopupFilterAll: return "(Wszystko)";
                case GridStringId.PopupFilterCustom: return "(Użytkownika)";
                case GridStringId.PopupFilterBlanks: return "(Puste)";
                case GridStringId.PopupFilterNonBlanks: return "(Nie Puste)";
                case GridStringId.CustomFilterDialogFormCaption: return "Auto Filtr Użytkownika";
                case GridStringId.CustomFilterDialogCaption: return "Pokaż wiersze gdzie:";
                // "I" and "Lub" are Polish for "and" and "or", the two ways the custom filter
                // dialog joins its conditions.
                case GridStringId.CustomFilterDialogRadioAnd: return "I";
                case GridStringId.CustomFilterDialogRadioOr: return "Lub";
                case GridStringId.CustomFilterDialogOkButton: return "OK";
                case GridStringId.CustomFilterDialogClearFilter: return "Czyść Filtr";
                case GridStringId.CustomFilterDialog2FieldCaption: return "Pole";
                case GridStringId.CustomFilterDialogCancelButton: return "Anuluj";
                case GridStringId.CustomFilterDialogEmptyValue: return "(Podaj wartość)";
                case GridStringId.CustomFilterDialogEmptyOperator: return "(Wybierz operator)";
                // Returned as one string with '#' kept between the two sentences; one sentence
                // covers the _ wildcard for a single character, the other the % wildcard for any
                // run of characters.
                case GridStringId.CustomFilterDialogHint: return "Użyj _ do określenia dowolnego pojedynczego znaku#Użyj % do określenia dowolnego ciągu znaków";

                case GridStringId.WindowErrorCaption: return "Błąd";
                
                case GridStringId.MenuFooterSum: return "Suma";
                case GridStringId.MenuFooterMin: return "Minimum";
                case GridStringId.MenuFooterMax: return "Maksimum";
                case GridStringId.MenuFooterCount: return "Ilość Wystąpień";
                case GridStringId.MenuFooterAverage: return "Wartość Średnia";
                case GridStringId.MenuFooterNone: return "Brak";
                // The custom format #.## prints at most two decimals and no forced zeros: 1234.567
                // gives SUMA=1234.57, 0.5 gives SUMA=.5, and 0 gives "SUMA=" with nothing after
                // the sign.
                case GridStringId.MenuFooterSumFormat: return "SUMA={0:#.##}";
                // These two formats have no format specifier, so the value is printed with its
                // default ToString.
                case GridStringId.MenuFooterMinFormat: return "Minimum={0}";
                case GridStringId.MenuFooterMaxFormat: return "Maksimum:{0}";
                // Same #.## rule as the sum: an average of 2.5 prints Średnio=2.5, and an average
                // of 3 prints Średnio=3.
                case GridStringId.MenuFooterAverageFormat: return "Średnio={0:#.##}";

                case GridStringId.MenuColumnSortAscending: return "Sortuj Rosnąco";
                case GridStringId.MenuColumnSortDescending: return "Sortuj Malejąco";
                case GridStringId.MenuColumnGroupBox: return "Pokaż ta kolumnę";
                case GridStringId.MenuColumnRemoveColumn: return "Usuń tą kolumne";
                case GridStringId.MenuColumnGroup:return "Grupuj po tej kolumnie";
                case GridStringId.MenuColumnUnGroup: return "Usuń  z grupy";
                case GridStringId.MenuColumnColumnCustomization: return "Wybór kolumn";
                case GridStringId.MenuColumnBestFit: return "Dopasuj";
                case GridStringId.MenuColumnFilter: return "Można filtrować";
                case GridStringId.MenuColumnClearFilter: return "Czyść filtr";
                case GridStringId.MenuColumnBestFitAllColumns: return "Dopasuj (wszystkie kolumny)";
                // MenuColumnSortGroupByClearSorting, further down, returns the same text, so both
                // menu items read alike.
                case GridStringId.MenuColumnClearSorting: return "Czyść sortowanie";

                case GridStringId.MenuColumnSumSummaryTypeDescription: return "Suma";
                case GridStringId.MenuColumnMinSummaryTypeDescription: return "Minimum";
                case GridStringId.MenuColumnMaxSummaryTypeDescription: return "Maksimum";
                case GridStringId.MenuColumnCountSummaryTypeDescription: return "Ilość wystąpień";
                case GridStringId.MenuColumnAverageSummaryTypeDescription: return "Średnio";

                case GridStringId.MenuColumnSortGroupBySummaryMenu: return "Sortuj po";
                // Captions for the grouping-interval menu; "Inteligentne" is the text returned for
                // the Smart interval.
                case GridStringId.MenuColumnGroupInterval: return "Przedział grup";
                case GridStringId.MenuColumnGroupIntervalNone: return "Brak";
                case GridStringId.MenuColumnGroupIntervalDay: return "Dzień";
                case GridStringId.MenuColumnGroupIntervalMonth: return "Miesiąc";
                case GridStringId.MenuColumnGroupIntervalYear: return "Rok";
                case GridStringId.MenuColumnGroupIntervalSmart: return "Inteligentne";
                case GridStringId.MenuColumnGroupSummaryEditor: return "Edytor Grupy";
                case GridStringId.MenuColumnExpressionEditor: return "Edutor wyrażenia...";

                case GridStringId.MenuGroupPanelFullExpand: return "Rozwiń wszystko";
                case GridStringId.MenuGroupPanelFullCollapse: return "Zwiń wsyztko";
                case GridStringId.MenuGroupPanelClearGrouping: return "Czyść grupowanie";
                case GridStringId.MenuGroupPanelShowGroupPanel: return "Pokaż panel grupowania";
                case GridStringId.MenuGroupPanelHideGroupPanel: return "Ukryj panel grupowania";

                case GridStringId.GridGroupPanelText: return "Przeciągnij kolumnę aby po niej grupować";
                case GridStringId.GridNewRowText: return "Kliknij aby dodać nowy wiersz";

                
                case GridStringId.MenuColumnSortGroupByClearSorting: return "Czyść sortowanie";
                case GridStringId.MenuColumnFilterEditor: return "Edytor Filtru...";
                // In WinForms button text, the & makes the next letter a keyboard mnemonic, so
                // Alt+A triggers Anuluj and Alt+Z triggers Zastosuj. The same pair recurs for the
                // layout-view Apply and Cancel buttons.
                case GridStringId.FilterBuilderCancelButton: return "&Anuluj";
                case GridStringId.FilterBuilderApplyButton: return "&Zastosuj";
       
                case GridStringId.FilterBuilderCaption: return "Edytor Filtru";

                case GridStringId.CustomizationFormColumnHint:
                    return "Przeciągnij kolumnę aby dostosować wygląd";

                case GridStringId.CustomizationFormBandHint:
                    return "Przeciągnij grupę aby dostosować wygląd";

                // Hints for the layout view's mode buttons: single card, single row, single
                // column, multiple rows, multiple columns and carousel.
                case GridStringId.LayoutViewSingleModeBtnHint: return "Pojedyncza karta";
                case GridStringId.LayoutViewRowModeBtnHint: return "Pojedynczy wiersz";
                case GridStringId.LayoutViewColumnModeBtnHint: return "Pojedyncza kolumna";
                case GridStringId.LayoutViewMultiRowModeBtnHint: return "Wiele wierszy";
                case GridStringId.LayoutViewMultiColumnModeBtnHint: return "Wiele kolumn";
                case GridStringId.LayoutViewCarouselModeBtnHint: return "Karuzela";

                case GridStringId.LayoutViewCustomizeBtnHint: return "Dostosowanie";
                case GridStringId.LayoutViewCloseZoomBtnHintClose: return "Przywróć widok";

                case GridStringId.LayoutViewCloseZoomBtnHintZoom:
                    return "Minimalizuj Podgrid";
                case GridStringId.LayoutViewButtonApply:
                    return "&Zastosuj";

                case GridStringId.LayoutViewButtonPreview:
                    return "Pokaż Więcej Kart";

                case GridStringId.LayoutViewButtonCancel:
                    return "&Anuluj";
                case GridStringId.LayoutViewButtonSaveLayout:
                    return "Zapisz Wygląd";

                case GridStringId.LayoutViewButtonLoadLayout:
                    return "Wczytaj Wygląd";


                // Separate captions for the show and hide states of the layout-view customization
                // button.
                case GridStringId.LayoutViewButtonCustomizeShow: return "Dostosuj";
                case GridStringId.LayoutViewButtonCustomizeHide: return "Schowaj formę dostosowania";
                case GridStringId.LayoutViewButtonReset: return "Resetuj Szablon Karty";
                case GridStringId.LayoutViewButtonShrinkToMinimum: return "Zmniejsz Kartę";
                case GridStringId.LayoutViewPageTemplateCard: return "Szablon Karty";
                case GridStringId.LayoutViewPageViewLayout: return "Wygląd";
                case GridStringId.LayoutViewGroupCustomization: return "Dostosowanie";
                case GridStringId.LayoutViewGroupCaptions: return "Nazwy";
                case GridStringId.LayoutViewGroupIndents: return "Wcięcia";
                case GridStringId.LayoutViewGroupHiddenItems:return "Ukryte Obiekty";
                case GridStringId.LayoutViewGroupTreeStructure: return "Widok drzewa";
                case GridStringId.LayoutViewGroupPropertyGrid: return "Właściwości";
                case GridStringId.LayoutViewLabelTextIndent: return "Wcięcie tekstu";
                case GridStringId.IconsColumnAutoFilterRowButtonHint: return "Pokaż panel filtru";
                // The group summary editor's summary names repeat the footer-menu words, so each
                // summary kind reads the same in both places.
                case GridStringId.GroupSummaryEditorFormCaption: return "Edytor Podsumowania Grupy";
                case GridStringId.GroupSummaryEditorFormCancelButton: return "Anuluj";
                case GridStringId.GroupSummaryEditorFormItemsTabCaption: return "Obiekty";
                case GridStringId.GroupSummaryEditorFormOrderTabCaption: return "Sortowanie";
                case GridStringId.GroupSummaryEditorSummaryMin: return "Minimum";
                case GridStringId.GroupSummaryEditorSummaryMax: return "Maksimum";
                case GridStringId.GroupSummaryEditorSummaryAverage: return "Średnio";
                case GridStringId.GroupSummaryEditorSummarySum: return "Suma";
                case GridStringId.GroupSummaryEditorSummaryCount: return "Ilość Wystąpień";
                // Find panel texts: the search button, the clear button and the prompt for an
                // empty search box.
                case GridStringId.FindControlFindButton: return "Szukaj";
                case GridStringId.FindControlClearButton: return "Wyczyść";
                case GridStringId.FindNullPrompt: return "Wpisz tekst aby wyszukać";

            }
            // Every id not listed above ends here and gets whatever text the base localizer
            // supplies.
            return base.GetLocalizedString(id);
        }
        #endregion
        
        /// <summary>
        /// Reports "Polski" as this localizer's name; it does not affect which strings
        /// GetLocalizedString returns.
        /// </summary>
        public override string Language
        {
            get
            {
                return "Polski";
            }
        }
    }
 }
