/*
 * Supplies Russian text for the DevExpress print preview. PreviewLocalizer asks GetLocalizedString
 * for each interface string by id, and the override answers from one switch of fixed literals,
 * while Language reports the culture name. Ids without a case fall through to the default value.
 * Several literals repeat across ids that share a meaning, and the bracketed page-info texts are
 * the same ones GridPrinting writes into its page header.
 */
using DevExpress.XtraPrinting.Localization;

namespace Controls
{
    /// <summary>
    /// Its texts only appear once an instance is installed as the active preview localizer, and
    /// nothing in this class installs it.
    /// </summary>
    public class PreviewRusLocalizer : PreviewLocalizer
    {
        /// <summary>
        /// This name only describes the localizer; it plays no part in which strings
        /// GetLocalizedString returns.
        /// </summary>
        public override string Language
        {
            get
            {
                return "Russian";
            }
        }

        /// <summary>
        /// Maps each id to a constant string with no state or lookup table, so the same id always
        /// gets the same text, returned directly from the matching case. Ids that mean the same
        /// thing, such as a save-dialog filter and the matching export menu item, are given
        /// identical wording.
        /// </summary>
        public override string GetLocalizedString(PreviewStringId id)
        {
            // Default answer for ids with no case; it is never reassigned, so every unlisted id
            // gets this value back.
            string s = "";

            switch (id)
            {
                // Captions of the preview's main menu, status bar and toolbar.
                case PreviewStringId.BarText_MainMenu:
                    return "Главное меню";
                case PreviewStringId.BarText_StatusBar:
                    return "Статус";
                case PreviewStringId.BarText_Toolbar:
                    return "Панель";
                // Captions of the standard dialog buttons.
                case PreviewStringId.Button_Apply:
                    return "Применить";
                case PreviewStringId.Button_Cancel:
                    return "Отмена";
                case PreviewStringId.Button_Help:
                    return "Справка";
                // In a Windows Forms caption, an ampersand makes the character after it the
                // keyboard access key, here the O of OK.
                case PreviewStringId.Button_Ok:
                    return "&OK";
                case PreviewStringId.EMail_From:
                    return "От";
                // Margin labels and unit names used when editing page margins.
                case PreviewStringId.Margin_BottomMargin:
                    return "Нижнее поле";

                case PreviewStringId.Margin_Inch:
                    return "Дюйм";

                case PreviewStringId.Margin_LeftMargin:
                    return "Левое поле";
                case PreviewStringId.Margin_Millimeter:
                    return "мм";
                case PreviewStringId.Margin_RightMargin:
                    return "Правое поле";
                case PreviewStringId.Margin_TopMargin:
                    return "Верхнее поле";
                // Menu captions. Each ampersand puts the access key on the letter after it, so a
                // reworded caption needs the ampersand moved to the intended letter.
                case PreviewStringId.MenuItem_BackgrColor:
                    return "&Заливка...";
                case PreviewStringId.MenuItem_Background:
                    return "Ф&он";
                // Save-dialog filter names are mixed in with the menu items here; the same texts
                // appear again under the MenuItem_*Document ids further down.
                case PreviewStringId.SaveDlg_FilterCsv:
                    return "Документ CSV";
                case PreviewStringId.MenuItem_Exit:
                    return "В&ыход";
                case PreviewStringId.MenuItem_Export:
                    return "&Экспорт";
                case PreviewStringId.MenuItem_File:
                    return "&Файл";
                case PreviewStringId.Format_Image:
                    return "Картинка";
                case PreviewStringId.SaveDlg_FilterHtm:
                    return "Документ HTML";
                case PreviewStringId.SaveDlg_FilterMht:
                    return "Документ MHT";
                case PreviewStringId.mBar_Page_Menu_Caption:
                    return "Макет страницы";
                case PreviewStringId.MenuItem_PageSetup:
                    return "Пара&метры страницы...";
                case PreviewStringId.SaveDlg_FilterPdf:
                    return "Документ Adobe Acrobat";
                case PreviewStringId.MenuItem_Print:
                    return "&Печать...";
                case PreviewStringId.MenuItem_PrintDirect:
                    return "Пе&чать на принтере по умолчанию";
                case PreviewStringId.SaveDlg_FilterRtf:
                    return "Форматированный текст";
                case PreviewStringId.MenuItem_Send:
                    return "О&тправить по почте";
                case PreviewStringId.SaveDlg_FilterTxt:
                    return "Текстовый документ";
                case PreviewStringId.MenuItem_View:
                    return "&Вид";
                case PreviewStringId.MenuItem_ViewContinuous:
                    return "&Скрыть пробелы";
                case PreviewStringId.MenuItem_ViewFacing:
                    return "&Показать пробелы";
                case PreviewStringId.MenuItem_ViewStatusbar:
                    return "&Строка состояния";
                case PreviewStringId.MenuItem_ViewToolbar:
                    return "&Панель инструментов";
                case PreviewStringId.MenuItem_Watermark:
                    return "&Подложка...";
                case PreviewStringId.SaveDlg_FilterXls:
                    return "Документ Excel";
                case PreviewStringId.MenuItem_ZoomPageWidth:
                    return "Ширина страницы";
                case PreviewStringId.MenuItem_ZoomTextWidth:
                    return "Ширина текста";
                case PreviewStringId.MenuItem_ZoomTwoPages:
                    return "Две страницы";
                case PreviewStringId.MenuItem_ZoomWholePage:
                    return "Страница целиком";
                case PreviewStringId.DialogPages:
                    return "Страницы";
                // {0} is a composite-format slot for the file name inside the quotes, so the
                // braces must survive any rewording.
                case PreviewStringId.Msg_CannotAccessFile:
                    return "Процесс не может получить доступ к файлу\"{0}\", так как он занят другим процессом";
                case PreviewStringId.Msg_CreatingDocument:
                    return "Создание документа...";
                case PreviewStringId.Msg_CustomDrawWarning:
                    return " Предупреждение!";
                // The empty text here is the same value the method falls back to for unlisted ids.
                case PreviewStringId.Msg_EmptyDocument:
                    return "";
                case PreviewStringId.Msg_FontInvalidNumber:
                    return "Размер шрифта должен быть больше 0";
                case PreviewStringId.Msg_IncorrectPageRange:
                    return "Указан неверный диапазон печати.";
                // {0} and {1} take the lower and upper bounds of the allowed zoom factor.
                case PreviewStringId.Msg_IncorrectZoomFactor:
                    return "Число должно быть от {0} и до {1}.";
                case PreviewStringId.Msg_InvalidMeasurement:
                    return "Это недопустимое измерение";
                case PreviewStringId.Msg_NeedPrinter:
                    return "Принтер не установлен.";
                case PreviewStringId.Msg_NotSupportedFont:
                    return "[Шрифт не поддерживается]";
                // Asks whether to continue when one or more margins lie outside the printable
                // area.
                case PreviewStringId.Msg_PageMarginsWarning:
                    return "Одно или несколько полей лежат вне области печати. Продолжить?";
                case PreviewStringId.Msg_UnavailableNetPrinter:
                    return "Сетевой принтер недоступен.";
                // The \n puts the question to print on a line of its own.
                case PreviewStringId.Msg_WrongPageSettings:
                    return "Выбранный принтер не поддерживает такой размер бумаги.\nПечатать?";
                case PreviewStringId.Msg_WrongPrinter:
                    return "Неверное имя принтера. Проверьте настройки принтера.";
                case PreviewStringId.Msg_OpenFileQuestion:
                    return "Открыть файл?";
                case PreviewStringId.Msg_OpenFileQuestionCaption:
                    return "Открытие файла";
                // Bracketed page-info texts. GridPrinting writes the date and page-number texts
                // into its page header as literals, so changing these two returns puts them out of
                // step with that header.
                case PreviewStringId.PageInfo_PageDate:
                    return "[Дата печати]";

                case PreviewStringId.PageInfo_PageNumber:
                    return "[Страница #]";
                // Each # marks where a number goes: the current page, then the total.
                case PreviewStringId.PageInfo_PageNumberOfTotal:
                    return "[Страница # из # страниц]";
                case PreviewStringId.PageInfo_PageTime:
                    return "[Время печати]";
                case PreviewStringId.PageInfo_PageUserName:
                    return "[Имя пользователя]";

                // Caption of the preview window.
                case PreviewStringId.PreviewForm_Caption:
                    return "Просмотр";

                // From here on, each picture or document format has a save-dialog filter name and
                // an export menu name. Document pairs share their wording, for example the CSV
                // text also appears under SaveDlg_FilterCsv above.
                case PreviewStringId.SaveDlg_FilterBmp:
                    return "Картинка BMP";

                case PreviewStringId.MenuItem_CsvDocument:
                    return "Документ CSV";

                case PreviewStringId.SaveDlg_FilterEmf:
                    return "Картинка EMF";

                case PreviewStringId.SaveDlg_FilterGif:
                    return "Картинка GIF";

                case PreviewStringId.MenuItem_HtmDocument:
                    return "Документ HTML";

                case PreviewStringId.SaveDlg_FilterJpeg:
                    return "Картинка JPEG";

                case PreviewStringId.MenuItem_MhtDocument:
                    return "Документ MHT";

                case PreviewStringId.MenuItem_PdfDocument:
                    return "Документ Adobe Acrobat";

                case PreviewStringId.SaveDlg_FilterPng:
                    return "Картинка PNG";

                case PreviewStringId.MenuItem_RtfDocument:
                    return "Форматированный текст";

                case PreviewStringId.SaveDlg_FilterTiff:
                    return "Картинка TIFF";

                case PreviewStringId.MenuItem_TxtDocument:
                    return "Текстовый документ";

                case PreviewStringId.SaveDlg_FilterWmf:
                    return "Картинка WMF";

                case PreviewStringId.MenuItem_XlsDocument:
                    return "Документ Excel";

                // Title of the dialog used when saving or sending the document.
                case PreviewStringId.SendCommand_Title:
                    return "Сохранение документа";

                // Labels in the PDF export options.
                case PreviewStringId.ExportOption_PdfCompressed:
                    return "Сжать документ";

                case PreviewStringId.ExportOption_PdfDocumentApplication:
                    return "Приложение";

                case PreviewStringId.ExportOption_PdfDocumentAuthor:
                    return "Автор";

                case PreviewStringId.ExportOption_PdfDocumentKeywords:
                    return "Ключевые слова";

                case PreviewStringId.ExportOption_PdfDocumentSubject:
                    return "Тема";

                case PreviewStringId.ExportOption_PdfDocumentTitle:
                    return "Заголовок";

                case PreviewStringId.ExportOption_PdfImageQuality:
                    return "Качество";

                // Image quality levels, each with its own word, from Highest down to Lowest.
                case PreviewStringId.ExportOption_PdfImageQuality_High:
                    return "Высокое";

                case PreviewStringId.ExportOption_PdfImageQuality_Highest:
                    return "Высочайшее";

                case PreviewStringId.ExportOption_PdfImageQuality_Low:
                    return "Низкое";

                case PreviewStringId.ExportOption_PdfImageQuality_Lowest:
                    return "Наихудшее";

                case PreviewStringId.ExportOption_PdfImageQuality_Medium:
                    return "Обычное";

                case PreviewStringId.ExportOption_PdfNeverEmbeddedFonts:
                    return "Внедрить шрифты";

                case PreviewStringId.ExportOption_PdfPageRange:
                    return "Номера страниц";

                case PreviewStringId.ExportOption_PdfShowPrintDialogOnOpen:
                    return "Диалог печати";

                // Image export options; the three mode texts are repeated under the HTML export
                // mode ids below.
                case PreviewStringId.ExportOption_ImageExportMode:
                    return "Экспорт";

                case PreviewStringId.ExportOption_ImageExportMode_DifferentFiles:
                    return "Отдельными файлами";

                case PreviewStringId.ExportOption_ImageExportMode_SingleFile:
                    return "Одним файлом";
                    
                case PreviewStringId.ExportOption_ImageExportMode_SingleFilePageByPage:
                    return "Одним файлом, постранично";
                 
                case PreviewStringId.ExportOption_ImageFormat:
                    return "Формат";

                case PreviewStringId.ExportOption_ImagePageBorderColor:
                    return "Цвет границ";

                case PreviewStringId.ExportOption_ImagePageBorderWidth:
                    return "Ширина границ";

                // The same page-range label as in the PDF and HTML export options.
                case PreviewStringId.ExportOption_ImagePageRange:
                    return "Номера страниц";

                case PreviewStringId.ExportOption_ImageResolution:
                    return "Разрешение";

                // Text export options. ExportOption_HtmlCharacterSet uses the same word as this
                // entry.
                case PreviewStringId.ExportOption_TextEncoding:
                    return "Кодировка";

                case PreviewStringId.ExportOption_TextQuoteStringsWithSeparators:
                    return "Разделители строк";

                case PreviewStringId.ExportOption_TextSeparator:
                    return "Разделитель";

                // Name shown for the tab character when it is chosen as the separator.
                case PreviewStringId.ExportOption_TextSeparator_TabAlias:
                    return "Табуляция";

                // Excel export options.
                case PreviewStringId.ExportOption_XlsSheetName:
                    return "Название листа";

                case PreviewStringId.ExportOption_XlsShowGridLines:
                    return "Отобразить линии таблиц";

                case PreviewStringId.ExportOption_XlsUseNativeFormat:
                    return "Использовать встроенный формат";

                // HTML export options; their wording repeats the image export entries above, so
                // the two option sets read alike.
                case PreviewStringId.ExportOption_HtmlCharacterSet:
                    return "Кодировка";
                case PreviewStringId.ExportOption_HtmlExportMode:
                    return "Экспорт";
                case PreviewStringId.ExportOption_HtmlExportMode_DifferentFiles:
                    return "Отдельными файлами";
                case PreviewStringId.ExportOption_HtmlExportMode_SingleFile:
                    return "Одним файлом";
                case PreviewStringId.ExportOption_HtmlExportMode_SingleFilePageByPage:
                    return "Одним файлом, постранично";
                case PreviewStringId.ExportOption_HtmlPageBorderColor:
                    return "Цвет границ";
                case PreviewStringId.ExportOption_HtmlPageBorderWidth:
                    return "Ширина границ";
                case PreviewStringId.ExportOption_HtmlPageRange:
                    return "Номера страниц";
                case PreviewStringId.ExportOption_HtmlRemoveSecondarySymbols:
                    return "Убрать вторичные символы";
                case PreviewStringId.ExportOption_HtmlTitle:
                    return "Заголовок";

                // Status bar texts; SB_PageInfo takes the current page in {0} and the page count
                // in {1}.
                case PreviewStringId.SB_CurrentPageNo:
                    return "Номер текущей страницы:";
                case PreviewStringId.SB_PageInfo:
                    return "Страница {0} из {1}";
                case PreviewStringId.SB_PageNone:
                    return "(нет)";
                case PreviewStringId.SB_TotalPageNo:
                    return "Всего страниц:";
                case PreviewStringId.SB_ZoomFactor:
                    return "Масштаб:";
                case PreviewStringId.MPForm_Lbl_Pages:
                    return "Страница";

                // Toolbar tooltips; unlike the menu captions, they carry no ampersands.
                case PreviewStringId.TB_TTip_Backgr:
                    return "Фон";
                case PreviewStringId.TB_TTip_Close:
                    return "Закрыть просмотр";
                case PreviewStringId.TB_TTip_Customize:
                    return "Настроить";
                case PreviewStringId.TB_TTip_EditPageHF:
                    return "Колонтитулы";
                case PreviewStringId.TB_TTip_Export:
                    return "Экспорт";
                case PreviewStringId.TB_TTip_FirstPage:
                    return "Первая страница";
                case PreviewStringId.TB_TTip_HandTool:
                    return "Перемещение";
                case PreviewStringId.TB_TTip_LastPage:
                    return "Последняя страница";
                case PreviewStringId.TB_TTip_Magnifier:
                    return "Увеличение";
                case PreviewStringId.TB_TTip_Map:
                    return "Оглавление";
                case PreviewStringId.TB_TTip_MultiplePages:
                    return "Несколько страниц";
                case PreviewStringId.TB_TTip_NextPage:
                    return "Следующая страница";
                case PreviewStringId.TB_TTip_PageSetup:
                    return "Параметры страницы";
                case PreviewStringId.TB_TTip_PreviousPage:
                    return "Предыдущая страница";
                case PreviewStringId.TB_TTip_Print:
                    return "Печать...";
                case PreviewStringId.TB_TTip_PrintDirect:
                    return "Печать на принтере по умолчанию";
                case PreviewStringId.TB_TTip_Search:
                    return "Найти";
                case PreviewStringId.TB_TTip_Send:
                    return "Отправить по почте";
                case PreviewStringId.TB_TTip_Watermark:
                    return "Подложка";
                case PreviewStringId.TB_TTip_Zoom:
                    return "Масштабировать";
                case PreviewStringId.TB_TTip_ZoomIn:
                    return "Увеличить";
                case PreviewStringId.TB_TTip_ZoomOut:
                    return "Уменьшить";

                // Watermark dialog choices for text direction, horizontal and vertical alignment,
                // and picture sizing.
                case PreviewStringId.WMForm_Direction_BackwardDiagonal:
                    return "По диагонали сверху вниз";
                case PreviewStringId.WMForm_Direction_ForwardDiagonal:
                    return "По диагонали снизу вверх";
                case PreviewStringId.WMForm_Direction_Horizontal:
                    return "По горизонтали";
                case PreviewStringId.WMForm_Direction_Vertical:
                    return "По вертикали";
                case PreviewStringId.WMForm_HorzAlign_Center:
                    return "По центру";
                case PreviewStringId.WMForm_HorzAlign_Left:
                    return "По левому краю";
                case PreviewStringId.WMForm_HorzAlign_Right:
                    return "По правому краю";
                case PreviewStringId.WMForm_ImageClip:
                    return "Обрезать";
                case PreviewStringId.WMForm_ImageStretch:
                    return "Растянуть";
                case PreviewStringId.WMForm_ImageZoom:
                    return "Масштабировать";
                // Page-range choices in the watermark dialog; the ampersands give their access
                // keys.
                case PreviewStringId.WMForm_PageRangeRgrItem_All:
                    return "&Все";
                case PreviewStringId.WMForm_PageRangeRgrItem_Pages:
                    return "&Страницы:";
                case PreviewStringId.WMForm_PictureDlg_Title:
                    return "Выбрать картинку";
                case PreviewStringId.WMForm_VertAlign_Bottom:
                    return "По нижнему краю";
                case PreviewStringId.WMForm_VertAlign_Middle:
                    return "По середине";
                case PreviewStringId.WMForm_VertAlign_Top:
                    return "По верхнему краю";

                // Preset watermark texts, written in capitals.
                case PreviewStringId.WMForm_Watermark_Asap:
                    return "КАК МОЖНО СКОРЕЕ";

                case PreviewStringId.WMForm_Watermark_Confidential:
                    return "КОНФИДЕНЦИАЛЬНО";

                case PreviewStringId.WMForm_Watermark_Copy:
                    return "КОПИЯ";

                case PreviewStringId.WMForm_Watermark_DoNotCopy:
                    return "НЕ КОПИРОВАТЬ";

                case PreviewStringId.WMForm_Watermark_Draft:
                    return "ЧЕРНОВИК";

                case PreviewStringId.WMForm_Watermark_Evaluation:
                    return "ОЦЕНКА";

                case PreviewStringId.WMForm_Watermark_Original:
                    return "ОРИГИНАЛ";

                case PreviewStringId.WMForm_Watermark_Personal:
                    return "ЛИЧНО";

                case PreviewStringId.WMForm_Watermark_Sample:
                    return "ПРИМЕР";

                case PreviewStringId.WMForm_Watermark_TopSecret:
                    return "СОВЕРШЕННО СЕКРЕТНО";

                case PreviewStringId.WMForm_Watermark_Urgent:
                    return "НЕОТЛОЖНО";

                // Z-order choices that put the watermark behind or in front of the page content.
                case PreviewStringId.WMForm_ZOrderRgrItem_Behind:
                    return "&Снизу";

                case PreviewStringId.WMForm_ZOrderRgrItem_InFront:
                    return "&Поверх";                
            }
            // Reached only by ids without a matching case, because every case returns directly.
            return s;
        }
    }
}
