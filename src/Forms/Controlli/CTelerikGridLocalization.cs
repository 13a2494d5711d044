/*
 * Supplies Italian text for the Telerik RadGridView interface by overriding the one lookup method
 * of its localization provider. The grid asks the provider for each piece of text by an id string.
 * GetLocalizedString answers from a single switch whose labels are mostly RadGridStringId
 * constants and, for some ids, literal strings. Many ids share wording, such as each filter
 * function and the filter operator of the same meaning. Any id not listed yields an empty string.
 */
using Telerik.WinControls.UI.Localization;
namespace TestScrapingLauncher.Forms.Controlli
{
	/// <summary>
	/// Holds no fields, so every answer depends only on the id passed in, and one instance can be
	/// shared by any number of grids without interference.
	/// </summary>
	public class CTelerikGridLocalization : RadGridLocalizationProvider
	{
		/// <summary>
		/// Returns text for id by exact match; a null id matches no label and, like any unknown id,
		/// gets string.Empty from the default branch.
		/// </summary>
		public override string GetLocalizedString(string id)
		{
			// A string switch compares with ordinal, case-sensitive equality, so an id must match
			// a label character for character, spaces and punctuation included. The compiler
			// rejects two labels with equal values, so an entry cannot be added twice, nor as a
			// literal equal to an existing RadGridStringId constant.
			switch (id)
			{
				// Case order has no effect on the result, since every label is distinct, so new
				// entries can go anywhere in the switch.
				case RadGridStringId.PleaseSelectValidCellValue:
					return "Seleziona un valore di cella valido";
				case RadGridStringId.PleaseSetValidCellValue:
					return "Imposta un valore di cella valido";
				case RadGridStringId.PleaseSetValidCellValues:
					return "Imposta valori di cella validi";
				case RadGridStringId.PleaseSetValidExpression:
					return "Imposta un'espressione valida";
				case RadGridStringId.ConditionalFormattingItem:
					return "Elemento";
				case RadGridStringId.InvalidParameters:
					return "Parametri non validi";
				// Filter function names. Each has a FilterOperator twin further down returning the
				// same text; for example, FilterFunctionContains and FilterOperatorContains both
				// give Contiene. A wording change has to be made in both places to stay
				// consistent.
				case RadGridStringId.FilterFunctionsBetween:
					return "Tra";
				case RadGridStringId.FilterFunctionContains:
					return "Contiene";
				case RadGridStringId.FilterFunctionDoesNotContain:
					return "Non contiene";
				case RadGridStringId.FilterFunctionEndsWith:
					return "Termina con";
				case RadGridStringId.FilterFunctionEqualTo:
					return "Uguale a";
				case RadGridStringId.FilterFunctionGreaterThan:
					return "Maggiore di";
				case RadGridStringId.FilterFunctionGreaterThanOrEqualTo:
					return "Maggiore o uguale a";
				case RadGridStringId.FilterFunctionIsEmpty:
					return "È vuoto";
				case RadGridStringId.FilterFunctionIsNull:
					return "È nullo";
				case RadGridStringId.FilterFunctionLessThan:
					return "Minore di";
				case RadGridStringId.FilterFunctionLessThanOrEqualTo:
					return "Minore o uguale a";
				case RadGridStringId.FilterFunctionNoFilter:
					return "Nessun filtro";
				case RadGridStringId.FilterFunctionNotBetween:
					return "Non tra";
				case RadGridStringId.FilterFunctionNotEqualTo:
					return "Non uguale a";
				case RadGridStringId.FilterFunctionNotIsEmpty:
					return "Non è vuoto";
				case RadGridStringId.FilterFunctionNotIsNull:
					return "Non è nullo";
				case RadGridStringId.FilterFunctionStartsWith:
					return "Inizia con";
				// Personalizzato is returned for three ids: this one, FilterOperatorCustom and
				// CustomFilterMenuItem.
				case RadGridStringId.FilterFunctionsCustom:
					return "Personalizzato";
				case RadGridStringId.FilterOperatorBetween:
					return "Tra";
				case RadGridStringId.FilterOperatorContains:
					return "Contiene";
				case RadGridStringId.FilterOperatorDoesNotContain:
					return "Non contiene";
				case RadGridStringId.FilterOperatorEndsWith:
					return "Termina con";
				case RadGridStringId.FilterOperatorEqualTo:
					return "Uguale a";
				case RadGridStringId.FilterOperatorGreaterThan:
					return "Maggiore di";
				case RadGridStringId.FilterOperatorGreaterThanOrEqualTo:
					return "Maggiore o uguale a";
				case RadGridStringId.FilterOperatorIsEmpty:
					return "È vuoto";
				case RadGridStringId.FilterOperatorIsNull:
					return "È nullo";
				case RadGridStringId.FilterOperatorLessThan:
					return "Minore di";
				case RadGridStringId.FilterOperatorLessThanOrEqualTo:
					return "Minore o uguale a";
				case RadGridStringId.FilterOperatorNoFilter:
					return "Nessun filtro";
				case RadGridStringId.FilterOperatorNotBetween:
					return "Non tra";
				case RadGridStringId.FilterOperatorNotEqualTo:
					return "Non uguale a";
				case RadGridStringId.FilterOperatorNotIsEmpty:
					return "Non è vuoto";
				case RadGridStringId.FilterOperatorNotIsNull:
					return "Non è nullo";
				case RadGridStringId.FilterOperatorStartsWith:
					return "Inizia con";
				// IsLike, NotIsLike, IsContainedIn and NotIsContainedIn have no FilterFunction
				// twin in this switch.
				case RadGridStringId.FilterOperatorIsLike:
					return "Simile a";
				case RadGridStringId.FilterOperatorNotIsLike:
					return "Non simile a";
				case RadGridStringId.FilterOperatorIsContainedIn:
					return "Contenuto in";
				case RadGridStringId.FilterOperatorNotIsContainedIn:
					return "Non contenuto in";
				case RadGridStringId.FilterOperatorCustom:
					return "Personalizzato";
				case RadGridStringId.CustomFilterMenuItem:
					return "Personalizzato";
				case RadGridStringId.CustomFilterDialogCaption:
					// The {0} placeholder stays in the returned text, so a value can still be
					// inserted when the caption is used as a composite format string.
					return "Dialogo Filtro RadGridView [{0}]";
				case RadGridStringId.CustomFilterDialogLabel:
					return "Mostra righe dove:";
				// The same E and Oppure texts are returned again for FilterLogicalOperatorAnd and
				// FilterLogicalOperatorOr below.
				case RadGridStringId.CustomFilterDialogRbAnd:
					return "E";
				case RadGridStringId.CustomFilterDialogRbOr:
					return "Oppure";
				case RadGridStringId.CustomFilterDialogBtnOk:
					return "OK";
				case RadGridStringId.CustomFilterDialogBtnCancel:
					return "Annulla";
				case RadGridStringId.CustomFilterDialogCheckBoxNot:
					return "Non";
				case RadGridStringId.CustomFilterDialogTrue:
					return "Vero";
				case RadGridStringId.CustomFilterDialogFalse:
					return "Falso";

				// Filter popup texts; FilterMenuButtonOK and FilterMenuButtonCancel return the
				// same OK and Annulla as the custom filter dialog buttons above.
				case RadGridStringId.FilterMenuBlanks:
					return "Vuoti";
				case RadGridStringId.FilterMenuAvailableFilters:
					return "Filtri disponibili";
				case RadGridStringId.FilterMenuSearchBoxText:
					return "Cerca...";
				case RadGridStringId.FilterMenuClearFilters:
					return "Cancella filtro";
				case RadGridStringId.FilterMenuButtonOK:
					return "OK";
				case RadGridStringId.FilterMenuButtonCancel:
					return "Annulla";
				case RadGridStringId.FilterMenuSelectionAll:
					return "Tutto";
				case RadGridStringId.FilterMenuSelectionAllSearched:
					return "Tutti i risultati di ricerca";
				case RadGridStringId.FilterMenuSelectionNull:
					return "Nullo";
				case RadGridStringId.FilterMenuSelectionNotNull:
					return "Non nullo";
				// This label is a literal English phrase, colon included, rather than a
				// RadGridStringId constant. The id must arrive in exactly this form; an id
				// differing even in case or trailing punctuation falls to the default and shows as
				// empty text.
				case "Filter by specific dates:":
					return "Filtra per date specifiche:";
				case RadGridStringId.FilterFunctionToday:
					return "Oggi";
				case RadGridStringId.FilterFunctionYesterday:
					return "Ieri";
				// Another literal id, matched including the lower-case d of days; besides
				// FilterFunctionToday and FilterFunctionYesterday it is the only relative-date
				// filter listed.
				case "FilterFunctionDuringLast7days":
					return "Durante gli ultimi 7 giorni";
				case RadGridStringId.FilterLogicalOperatorAnd:
					return "E";
				case RadGridStringId.FilterLogicalOperatorOr:
					return "Oppure";
				// NON is upper case here, while CustomFilterDialogCheckBoxNot returns Non.
				case RadGridStringId.FilterCompositeNotOperator:
					return "NON";
				// Column and row context menu entries, matched by RadGridStringId constants like
				// most of the switch.
				case RadGridStringId.DeleteRowMenuItem:
					return "Elimina riga";
				case RadGridStringId.SortAscendingMenuItem:
					return "Ordina in ordine ascendente";
				case RadGridStringId.SortDescendingMenuItem:
					return "Ordina in ordine discendente";
				case RadGridStringId.ClearSortingMenuItem:
					return "Cancella ordinamento";
				case RadGridStringId.ConditionalFormattingMenuItem:
					return "Formattazione condizionale";
				case RadGridStringId.GroupByThisColumnMenuItem:
					return "Raggruppa per questa colonna";
				case RadGridStringId.UngroupThisColumn:
					return "Annulla raggruppamento per questa colonna";
				case RadGridStringId.ColumnChooserMenuItem:
					return "Selettore di colonne";
				case RadGridStringId.HideMenuItem:
					return "Nascondi colonna";
				case RadGridStringId.HideGroupMenuItem:
					return "Nascondi gruppo";
				// UnpinMenuItem speaks of a column and UnpinRowMenuItem of a row, so the two texts
				// are not interchangeable.
				case RadGridStringId.UnpinMenuItem:
					return "Scollega colonna";
				case RadGridStringId.UnpinRowMenuItem:
					return "Scollega riga";
				case RadGridStringId.PinMenuItem:
					return "Stato collegato";
				case RadGridStringId.PinAtLeftMenuItem:
					return "Collega a sinistra";
				case RadGridStringId.PinAtRightMenuItem:
					return "Collega a destra";
				case RadGridStringId.PinAtBottomMenuItem:
					return "Collega in basso";
				case RadGridStringId.PinAtTopMenuItem:
					return "Collega in alto";
				case RadGridStringId.BestFitMenuItem:
					return "Adatta larghezza";
				case RadGridStringId.PasteMenuItem:
					return "Incolla";
				case RadGridStringId.EditMenuItem:
					return "Modifica";
				case RadGridStringId.ClearValueMenuItem:
					return "Cancella valore";
				case RadGridStringId.CopyMenuItem:
					return "Copia";
				case RadGridStringId.CutMenuItem:
					return "Taglia";
				// AddNewRowString returns a whole instruction sentence rather than a short label.
				case RadGridStringId.AddNewRowString:
					return "Clicca qui per aggiungere una nuova riga";
				// Labels of the conditional formatting rules dialog, whose OK, Cancel and Apply
				// buttons reuse the words given to the other dialogs' buttons.
				case RadGridStringId.ConditionalFormattingSortAlphabetically:
					return "Ordina colonne in ordine alfabetico";
				case RadGridStringId.ConditionalFormattingCaption:
					return "Gestore regole formattazione condizionale";
				case RadGridStringId.ConditionalFormattingLblColumn:
					return "Formatta solo le celle con";
				case RadGridStringId.ConditionalFormattingLblName:
					return "Nome regola";
				case RadGridStringId.ConditionalFormattingLblType:
					return "Valore della cella";
				case RadGridStringId.ConditionalFormattingLblValue1:
					return "Valore 1";
				case RadGridStringId.ConditionalFormattingLblValue2:
					return "Valore 2";
				case RadGridStringId.ConditionalFormattingGrpConditions:
					return "Regole";
				case RadGridStringId.ConditionalFormattingGrpProperties:
					return "Proprietà regola";
				case RadGridStringId.ConditionalFormattingChkApplyToRow:
					return "Applica questa formattazione a tutta la riga";
				case RadGridStringId.ConditionalFormattingChkApplyOnSelectedRows:
					return "Applica questa formattazione se la riga è selezionata";
				case RadGridStringId.ConditionalFormattingBtnAdd:
					return "Aggiungi nuova regola";
				case RadGridStringId.ConditionalFormattingBtnRemove:
					return "Rimuovi";
				case RadGridStringId.ConditionalFormattingBtnOK:
					return "OK";
				case RadGridStringId.ConditionalFormattingBtnCancel:
					return "Annulla";
				case RadGridStringId.ConditionalFormattingBtnApply:
					return "Applica";
				// From here to the property grid descriptions the labels are literal strings:
				// first English sentences, then ConditionalFormatting names not taken from
				// RadGridStringId. Each must match the id exactly, or the entry falls to the
				// default and shows empty.
				case "Rule applies on:":
					return "La regola si applica a";
				case "Condition":
					return "Condizione";
				case "Expression":
					return "Espressione";
				case "[Choose one]":
					return "[Scegli una]";
				// The bracketed [Value1] and [Value2] tokens are copied into the Italian text
				// unchanged, so they appear in the result just as they do in the id.
				case "equals to [Value1]":
					return "uguale a [Value1]";
				case "is not equal to [Value1]":
					return "non uguale a [Value1]";
				case "starts with [Value1]":
					return "inizia con [Value1]";
				case "ends with [Value1]":
					return "termina con [Value1]";
				case "contains [Value1]":
					return "contiene [Value1]";
				case "does not contain [Value1]":
					return "non contiene [Value1]";
				case "is greater than [Value1]":
					return "è maggiore di [Value1]";
				case "is greater than or equal [Value1]":
					return "è maggiore o uguale a [Value1]";
				case "is less than [Value1]":
					return "è minore di [Value1]";
				case "is less than or equal to [Value1]":
					return "è minore o uguale a [Value1]";
				case "is between [Value1] and [Value2]":
					return "è tra [Value1] e [Value2]";
				case "is not between [Value1] and [Value1]":
					return "non è tra [Value1] e [Value1]";
				case "ConditionalFormattingLblFormat":
					return "Formato";
				case "ConditionalFormattingBtnExpression":
					return "Editor di espressioni";
				case "ConditionalFormattingTextBoxExpression":
					return "Espressione";
				// This id returns the English word CaseSensitive unchanged.
				case "ConditionalFormattingPropertyGridCaseSensitive":
					return "CaseSensitive";
				case "ConditionalFormattingPropertyGridCellBackColor":
					return "Colore sfondo cella";
				case "ConditionalFormattingPropertyGridCellForeColor":
					return "Colore testo cella";
				case "ConditionalFormattingPropertyGridEnabled":
					return "Abilitato";
				case "ConditionalFormattingPropertyGridRowBackColor":
					return "Colore sfondo riga";
				case "ConditionalFormattingPropertyGridRowForeColor":
					return "Colore testo riga";
				case "ConditionalFormattingPropertyGridRowTextAlignment":
					return "Allineamento testo riga";
				case "ConditionalFormattingPropertyGridTextAlignment":
					return "Allineamento testo";
				case "ConditionalFormattingPropertyGridCellFont":
					return "Mio carattere di cella";
				// Ids ending in Description return full sentences, while the shorter labels above
				// return a few words.
				case "ConditionalFormattingPropertyGridCellFontDescription":
					return "La mia descrizione del carattere";
				case "ConditionalFormattingPropertyGridCaseSensitiveDescription":
					return "Determina se verranno effettuate confronti sensibili alle maiuscole e minuscole quando si valutano i valori delle stringhe.";
				case "ConditionalFormattingPropertyGridCellBackColorDescription":
					return "Inserisci il colore di sfondo da utilizzare per la cella.";
				case "ConditionalFormattingPropertyGridCellForeColorDescription":
					return "Inserisci il colore del testo da utilizzare per la cella.";
				case "ConditionalFormattingPropertyGridEnabledDescription":
					return "Determina se la condizione è abilitata (può essere valutata e applicata).";
				case "ConditionalFormattingPropertyGridRowBackColorDescription":
					return "Inserisci il colore di sfondo da utilizzare per l'intera riga.";
				case "ConditionalFormattingPropertyGridRowForeColorDescription":
					return "Inserisci il colore del testo da utilizzare per l'intera riga.";
				case "ConditionalFormattingPropertyGridRowTextAlignmentDescription":
					return "Inserisci l'allineamento da utilizzare per i valori delle celle, quando ApplyToRow è true.";
				case "ConditionalFormattingPropertyGridTextAlignmentDescription":
					return "Inserisci l'allineamento da utilizzare per i valori delle celle.";
				// ColumnChooserFormCaption returns the same text as ColumnChooserMenuItem above.
				case RadGridStringId.ColumnChooserFormCaption:
					return "Selettore di colonne";
				case RadGridStringId.ColumnChooserFormMessage:
					// The \n escape puts a line break in the returned text, so the message spans
					// two lines wherever it is drawn as multi-line text.
					return "Trascina qui l'intestazione di una colonna dalla griglia\nper rimuoverla dalla vista attuale.";
				case RadGridStringId.GroupingPanelDefaultMessage:
					return "Trascina qui una colonna per raggruppare per questa colonna.";
				case RadGridStringId.GroupingPanelHeader:
					return "Raggruppa per:";
				// PagingPanelPagesLabel and PagingPanelOfPagesLabel return single words, Pagina
				// and di.
				case RadGridStringId.PagingPanelPagesLabel:
					return "Pagina";
				case RadGridStringId.PagingPanelOfPagesLabel:
					return "di";
				case RadGridStringId.NoDataText:
					return "Nessun dato da visualizzare";
				case RadGridStringId.CompositeFilterFormErrorCaption:
					return "Errore filtro";
				case RadGridStringId.CompositeFilterFormInvalidFilter:
					return "Il descrittore del filtro composito non è valido.";
				case RadGridStringId.ExpressionMenuItem:
					return "Espressione";
				case RadGridStringId.ExpressionFormTitle:
					return "Generatore di espressioni";
				case RadGridStringId.ExpressionFormFunctions:
					return "Funzioni";
				case RadGridStringId.ExpressionFormFunctionsText:
					return "Testo";
				case RadGridStringId.ExpressionFormFunctionsAggregate:
					return "Aggregato";
				case RadGridStringId.ExpressionFormFunctionsDateTime:
					return "Data e ora";
				case RadGridStringId.ExpressionFormFunctionsLogical:
					return "Logico";
				case RadGridStringId.ExpressionFormFunctionsMath:
					return "Matematica";
				case RadGridStringId.ExpressionFormFunctionsOther:
					return "Altro";
				case RadGridStringId.ExpressionFormOperators:
					return "Operatori";
				case RadGridStringId.ExpressionFormConstants:
					return "Costanti";
				case RadGridStringId.ExpressionFormFields:
					return "Campi";
				case RadGridStringId.ExpressionFormDescription:
					return "Descrizione";
				case RadGridStringId.ExpressionFormResultPreview:
					return "Anteprima risultato";
				// Tooltips for the expression form's operator buttons, one text per operator id.
				case RadGridStringId.ExpressionFormTooltipPlus:
					return "Più";
				case RadGridStringId.ExpressionFormTooltipMinus:
					return "Meno";
				case RadGridStringId.ExpressionFormTooltipMultiply:
					return "Moltiplica";
				case RadGridStringId.ExpressionFormTooltipDivide:
					return "Dividi";
				case RadGridStringId.ExpressionFormTooltipModulo:
					return "Modulo";
				case RadGridStringId.ExpressionFormTooltipEqual:
					return "Uguale";
				case RadGridStringId.ExpressionFormTooltipNotEqual:
					return "Non uguale";
				case RadGridStringId.ExpressionFormTooltipLess:
					return "Minore";
				case RadGridStringId.ExpressionFormTooltipLessOrEqual:
					return "Meno o uguale";
				case RadGridStringId.ExpressionFormTooltipGreaterOrEqual:
					return "Maggiore o uguale";
				case RadGridStringId.ExpressionFormTooltipGreater:
					return "Maggiore";
				case RadGridStringId.ExpressionFormTooltipAnd:
					// The escaped quote sequences put literal double quotes around E, O and NON in
					// the returned tooltip text.
					return "Logico \"E\"";
				case RadGridStringId.ExpressionFormTooltipOr:
					return "Logico \"O\"";
				case RadGridStringId.ExpressionFormTooltipNot:
					return "Logico \"NON\"";
				case RadGridStringId.ExpressionFormAndButton:
					// These three button ids return string.Empty, the same value the default
					// branch would give, so removing them would not change the result.
					return string.Empty;
				case RadGridStringId.ExpressionFormOrButton:
					return string.Empty;
				case RadGridStringId.ExpressionFormNotButton:
					return string.Empty;
				case RadGridStringId.ExpressionFormOKButton:
					return "OK";
				case RadGridStringId.ExpressionFormCancelButton:
					return "Annulla";
				// Search row texts, the last explicit labels before the default branch.
				case RadGridStringId.SearchRowChooseColumns:
					return "Scegli colonne";
				case RadGridStringId.SearchRowSearchFromCurrentPosition:
					return "Ricerca dalla posizione attuale";
				case RadGridStringId.SearchRowMenuItemMasterTemplate:
					return "Modello principale";
				case RadGridStringId.SearchRowMenuItemChildTemplates:
					return "Modello figlio";
				case RadGridStringId.SearchRowMenuItemAllColumns:
					return "Tutte le colonne";
				case RadGridStringId.SearchRowTextBoxNullText:
					return "Testo nullo della casella di ricerca";
				case RadGridStringId.SearchRowResultsOfLabel:
					return "Risultati di";
				case RadGridStringId.SearchRowMatchCase:
					return "Maiuscole e minuscole";
				// Reached for any id without a label, null included. Returning string.Empty means
				// an unlisted id is never passed on to base.GetLocalizedString and shows as blank
				// text.
				default:
					return string.Empty;
			}
		}
	}
}
