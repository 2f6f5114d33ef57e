/*
 * Supplies Russian captions for the DevExpress grid's built-in texts by subclassing GridLocalizer,
 * reporting "Russian" as its language and mapping each GridStringId it knows to a fixed string.
 * The switch covers card view, custom filter dialog, filter builder, column and footer menus,
 * group panel, popup filter and print designer texts. Any id it does not list falls through to the
 * empty string. It holds no state, so one instance can answer every lookup.
 */
using DevExpress.XtraGrid.Localization;

namespace Controls
{
    public class RusGridLocalizer : GridLocalizer
    {
        public override string Language
        {
            get
            {
                return "Russian";
            }
        }
        /// <summary>
        /// Looks up one grid text by id; each handled id returns its string directly from its case,
        /// so no case falls into the next.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
         	// Fallback result for ids the switch does not handle, so those texts come out as an
         	// empty string.
         	string res = "";
	        switch (id) 
	        {
		        case GridStringId.CardViewNewCard:    
			        return "Новая карточка";
		        case GridStringId.CardViewQuickCustomizationButton:    
			        return "Настроить";
		        case GridStringId.CardViewQuickCustomizationButtonFilter:   
			        return "Фильтр";
		        case GridStringId.CardViewQuickCustomizationButtonSort:     
			        return "Сортировать:"; 
		        // Shown for a rejected cell value, asking the user whether to correct it.
		        case GridStringId.ColumnViewExceptionMessage:
			        return "Хотите исправить значение?";
		        case GridStringId.CustomFilterDialog2FieldCheck:
			        return "Колонка";
		        case GridStringId.CustomFilterDialogCancelButton:
			        return "Отмена";
		        case GridStringId.CustomFilterDialogCaption:
			        return "Показать только те строки, значения которых:";
		        case GridStringId.CustomFilterDialogClearFilter:
			        // An ampersand marks the letter after it as the keyboard access key, here the
			        // second letter; a literal ampersand would need to be written as "&&".
			        return "О&чистить фильтр";
		        case GridStringId.CustomFilterDialogConditionBlanks:
			        return "пустые";
		        case GridStringId.CustomFilterDialogConditionEQU:
			        return "равно";
		        case GridStringId.CustomFilterDialogConditionGT:
			        return "больше";
		        case GridStringId.CustomFilterDialogConditionGTE:
			        return "больше или равно";
		        case GridStringId.CustomFilterDialogConditionLike:
			        return "соответствует маске";
		        case GridStringId.CustomFilterDialogConditionLT:
			        return "меньше";
		        case GridStringId.CustomFilterDialogConditionLTE:
			        return "меньше или равно";
		        case GridStringId.CustomFilterDialogConditionNEQ:
			        return "не равно";
		        case GridStringId.CustomFilterDialogConditionNonBlanks: 
			        return "непустые";
		        case GridStringId.CustomFilterDialogConditionNotLike:
			        return "не соответствует маске";
		        case GridStringId.CustomFilterDialogFormCaption: 
			        return "Пользовательский автофильтр";
		        case GridStringId.CustomFilterDialogOkButton:
			        // Gives the OK button the O access key; the filter builder's OK below has
			        // none.
			        return "&OK";
		        case GridStringId.CustomFilterDialogRadioAnd:
			        return "&И";
		        case GridStringId.CustomFilterDialogRadioOr:
			        return "И&ЛИ";
		        case GridStringId.CustomizationBands:    
			        return "Категории";
		        case GridStringId.CustomizationCaption:      
			        return "Выбор колонок";
		        case GridStringId.CustomizationColumns:       
			        return "Колонки";
		        case GridStringId.FileIsNotFoundError:  
			        // {0} is a format item that is replaced by the argument supplied when the text
			        // is formatted.
			        return "Файл {0} не найден";
		        case GridStringId.FilterBuilderApplyButton:
			        return "&Применить";
		        case GridStringId.FilterBuilderCancelButton:
			        return "Отмена";
		        case GridStringId.FilterBuilderCaption:  
			        return "Конструктор фильтра";
		        case GridStringId.FilterBuilderOkButton:
			        return "OK";
		        case GridStringId.FilterPanelCustomizeButton:    
			        return "Конструктор фильтра...";
		        case GridStringId.GridGroupPanelText: 
			        return "Перетащите сюда заголовок колонки, чтобы сгруппировать по этой колонке";
		        case GridStringId.GridNewRowText:
			        return "Нажмите сюда, чтобы добавить новую строку";	
		        case GridStringId.GridOutlookIntervals:
			        // A single semicolon-separated string in which each position is one interval
			        // caption and an empty position leaves that interval without a label. The two
			        // literals are joined with + into one constant, so the leading ';' of the
			        // second part just continues the sequence.
			        return "Раньше;В прошлом месяце;Три недели назад;Две недели назад;На прошлой неделе;" +
						    ";;;;;;;Вчера;Сегодня;Завтра;;;;;;;;На следующей неделе;Через две недели;Через три недели;В следующем месяце;Позже,чем через месяц;";
		        case GridStringId.MenuColumnBestFit:              
			        return "Подбор &ширины"; 
		        case GridStringId.MenuColumnBestFitAllColumns:    
			        return "&Подбор ширины (все колонки)";
		        case GridStringId.MenuColumnClearFilter:          
			        return "&Отменить фильтр";
		        case GridStringId.MenuColumnClearSorting:         
			        return "Отменить &сортировку по этой колонке";
		        case GridStringId.MenuColumnColumnCustomization:
			        return "Выбор &колонок";
		        case GridStringId.MenuColumnFilter:         
			        return "&Фильтр";
		        case GridStringId.MenuColumnFilterEditor:    
			        return "Конструктор ф&ильтра...";
		        case GridStringId.MenuColumnGroup:                
			        return "&Группировать по этой колонке"; 
		        case GridStringId.MenuColumnGroupBox:      
			        return "Область группировки";
		        case GridStringId.MenuColumnSortAscending:        
			        return "Сортировка по &возрастанию";
		        case GridStringId.MenuColumnSortDescending:       
			        return "Сортировка по &убыванию";
		        case GridStringId.MenuColumnUnGroup:              
			        return "&Разгруппировать";
		        case GridStringId.MenuFooterAverage:              
			        return "Ср&еднее";
		        case GridStringId.MenuFooterAverageFormat:		
			        // The #.## pattern shows at most two decimals and drops trailing zeros, using
			        // the current culture's decimal separator: 3.456 becomes 3.46, 2.5 stays 2.5,
			        // 4 becomes 4, and zero prints as nothing after the label.
			        return "Среднее={0:#.##}";
		        case GridStringId.MenuFooterCount:                
			        return "&Количество";
		        case GridStringId.MenuFooterCountFormat:		
			        // A bare count with no label, so a count of 12 prints as 12.
			        return "{0}";
		        case GridStringId.MenuFooterCountGroupFormat:		
			        return "Кол-во = {0}";
		        case GridStringId.MenuFooterCustomFormat:		
			        return "Условие={0}";
		        case GridStringId.MenuFooterMax:                  
			        return "М&аксимум";
		        case GridStringId.MenuFooterMaxFormat:		
			        return "Максимум={0}";
		        case GridStringId.MenuFooterMin:                  
			        return "М&инимум";
		        case GridStringId.MenuFooterMinFormat:		
			        return "Минимум={0}";
		        case GridStringId.MenuFooterNone:                 
			        return "&Нет";
		        case GridStringId.MenuFooterSum:                  
			        return "Су&мма";
		        case GridStringId.MenuFooterSumFormat:		
			        // Uses the same #.## pattern as the average, but without a label.
			        return "{0:#.##}";
		        case GridStringId.MenuGroupPanelClear:      
			        // Same text as MenuColumnUnGroup, including the access key on its first
			        // letter.
			        return "&Разгруппировать";
		        case GridStringId.MenuGroupPanelFullCollapse:   
			        return "&Свернуть группы";
		        case GridStringId.MenuGroupPanelFullExpand:     
			        return "Р&аскрыть группы";
		        case GridStringId.PopupFilterAll:  
			        return "(Все)";
		        case GridStringId.PopupFilterBlanks:       
			        return "(Пустые)";
		        case GridStringId.PopupFilterCustom:
			        return "(Условие...)";
		        case GridStringId.PopupFilterNonBlanks:    
			        return "(Непустые)";
		        case GridStringId.PrintDesignerBandedView:                 
			        return "Настройка печати (Таблица с категориями)";
		        case GridStringId.PrintDesignerBandHeader:            
			        return "Категория";
		        case GridStringId.PrintDesignerCardView:                  
			        return "Настройка печати (Карточки)";
		        case GridStringId.PrintDesignerDescription:               
			        return "Настроить опции печати для текущего представления.";				
		        case GridStringId.PrintDesignerGridView:                  
			        return "Настройка печати (Таблица)";
	        }
	        // Reached only for ids with no case above, because every listed case returns directly.
	        return res;
        }
    }
}
