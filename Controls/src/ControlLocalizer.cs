/*
 * Supplies Russian text for DevExpress editor controls by overriding the library's Localizer.
 * Language reports a fixed name, and GetLocalizedString maps each StringId it knows to a literal
 * string. Lookups keep no state and never fall through to the base class, so any identifier
 * missing from the switch yields an empty string rather than the library's default text.
 */
using DevExpress.XtraEditors.Controls;

namespace Controls
{
  /// <summary>
  /// Localization class for using devexspress controls
  /// </summary>
  public class ControlLocalizer : DevExpress.XtraEditors.Controls.Localizer
  {
    /// <summary>
    /// Returns the constant name regardless of the current thread culture; nothing in this class
    /// reads culture settings.
    /// </summary>
    public override string Language { get { return "Russian"; } }

    /// <summary>
    /// Resolves one identifier through a single switch that returns immediately from each case, so
    /// the order of the cases has no effect. Supporting another StringId means adding a case here;
    /// without one the caller receives an empty string from the default branch.
    /// </summary>
    public override string GetLocalizedString(StringId id)
    {
      
      string res = "";
      switch (id)
      {
        // Calculator button captions: C, CE, MC, MR, MS and M+ are kept as symbols, while only
        // Back and the square root get Russian words.
        case StringId.CalcButtonBack: return "Назад";
        case StringId.CalcButtonC: return "C";
        case StringId.CalcButtonCE: return "CE";
        case StringId.CalcButtonMC: return "MC";
        case StringId.CalcButtonMR: return "MR";
        case StringId.CalcButtonMS: return "MS";
        case StringId.CalcButtonMx: return "M+";
        case StringId.CalcButtonSqrt: return "корень";
        case StringId.CalcError: return "Ошибка вычисления";
        case StringId.Cancel: return "Отмена";
        case StringId.CheckChecked: return "Отмечено";
        case StringId.CheckIndeterminate: return "Неопределено";
        case StringId.CheckUnchecked: return "Неотмечено";
        case StringId.ColorTabCustom: return "Пользователя";
        case StringId.ColorTabSystem: return "Системные";
        case StringId.ColorTabWeb: return "Разные";
        case StringId.ContainerAccessibleEditName: return "Элемент редактирования";
        case StringId.DataEmpty: return "[нет картинки]";
        case StringId.DateEditClear: return "Очистить";
        case StringId.CaptionError: return "Ошибка";
        case StringId.DateEditToday: return "Сегодня";
        // Filter operator captions; FilterClauseBetweenAnd holds only the single connective word,
        // not a whole phrase.
        case StringId.FilterClauseAnyOf: return "Любое из";
        case StringId.FilterClauseBeginsWith: return "Начинается с";
        case StringId.FilterClauseBetween: return "Между";
        case StringId.FilterClauseBetweenAnd: return "и";
        case StringId.FilterClauseContains: return "Содержит";
        case StringId.FilterClauseDoesNotContain: return "Не содержит";
        case StringId.FilterClauseDoesNotEqual: return "Не равно";
        case StringId.FilterClauseEndsWith: return "Заканчивается на";
        case StringId.FilterClauseEquals: return "Равно";
        case StringId.FilterClauseGreater: return "Больше";
        case StringId.FilterClauseGreaterOrEqual: return "Больше или равно";
        case StringId.FilterClauseIsNotNull: return "Не пусто";
        case StringId.FilterClauseIsNull: return "Пусто";
        case StringId.FilterClauseLess: return "Меньше";
        case StringId.FilterClauseLessOrEqual: return "Меньше или равно";
        case StringId.FilterClauseLike: return "Соответствует маске";
        case StringId.FilterClauseNoneOf: return "Ни одно из";
        case StringId.FilterClauseNotBetween: return "Не между";
        case StringId.FilterClauseNotLike: return "Не соответствует маске";
        // The angle brackets are literal characters in the displayed placeholder text, not markup.
        case StringId.FilterEmptyEnter: return "<введите значение>";
        case StringId.FilterEmptyValue: return "<пусто>";
        case StringId.FilterGroupAnd: return "И";
        case StringId.FilterGroupNotAnd: return "НЕ И";
        case StringId.FilterGroupNotOr: return "НЕ ИЛИ";
        case StringId.FilterGroupOr: return "ИЛИ";
        case StringId.FilterMenuClearAll: return "Очистить все";
        case StringId.FilterMenuConditionAdd: return "Добавить условие";
        case StringId.FilterMenuGroupAdd: return "Добавить группу";
        case StringId.FilterMenuRowRemove: return "Удалить группу";
        case StringId.FilterToolTipElementAdd: return "Добавляет новый элемент в список";
        case StringId.FilterToolTipKeysAdd: return "(Используйте клавиши Insert или Add)";
        case StringId.FilterToolTipKeysRemove: return "(Используйте клавиши Delete или Subtract)";
        case StringId.FilterToolTipNodeAction: return "Действия";
        case StringId.FilterToolTipNodeAdd: return "Добавляет новое условие в выбранную группу";
        case StringId.FilterToolTipNodeRemove: return "Удаляет выбранное условие";
        case StringId.FilterToolTipValueType: return "Сравнить со значением / значением другой колонки";

        case StringId.ImagePopupEmpty: return "(пусто)";
        case StringId.ImagePopupPicture: return "(изображение)";
        case StringId.InvalidValueText: return "Некорректное значение";
        case StringId.LookUpColumnDefaultName: return "Имя";
        case StringId.LookUpEditValueIsNull: return "[нет данных]";
        case StringId.LookUpInvalidEditValueType: return "Неверный тип LookUpEdit.EditValue.";
        // The \n escapes split the message into one prompt line followed by three lines, one each
        // for the Yes, No and Cancel choices.
        case StringId.MaskBoxValidateError: return "Ввод значения не закончен.  Хотите дописать?\nYes - return to the editor and correct the value.\nNo - leave the value as is.\nCancel - reset to the previous value.";

        case StringId.NavigatorAppendButtonHint: return "Добавить";
        case StringId.NavigatorCancelEditButtonHint: return "Отменить редактирование";
        case StringId.NavigatorEditButtonHint: return "Редактировать";
        case StringId.NavigatorEndEditButtonHint: return "Запомнить";
        case StringId.NavigatorFirstButtonHint: return "Первая";
        case StringId.NavigatorLastButtonHint: return "Последняя";
        case StringId.NavigatorNextButtonHint: return "Следующая";
        case StringId.NavigatorNextPageButtonHint: return "Следующая страница";
        case StringId.NavigatorPreviousButtonHint: return "Предыдущая";
        case StringId.NavigatorPreviousPageButtonHint: return "Предыдущая страница";
        case StringId.NavigatorRemoveButtonHint: return "Удалить";
        // Composite format string with two placeholders; formatting it with the arguments 3 and 20
        // gives "Запись 3 из 20". Both {0} and {1} must remain for the substitution to fill them.
        case StringId.NavigatorTextStringFormat: return "Запись {0} из {1}";

        case StringId.NotValidArrayLength: return "Некорректная длина массива.";
        // An ampersand marks the next letter as the keyboard access key in Windows Forms captions,
        // so "&OK" underlines O and answers to Alt+O. The same convention applies to the menu and
        // message-box entries below.
        case StringId.OK: return "&OK";

        case StringId.PictureEditMenuCopy: return "&Копировать";
        case StringId.PictureEditMenuCut: return "&Вырезать";
        case StringId.PictureEditMenuDelete: return "У&далить";
        case StringId.PictureEditMenuLoad: return "&Открыть";
        case StringId.PictureEditMenuPaste: return "Вст&авить";
        case StringId.PictureEditMenuSave: return "&Сохранить";
        case StringId.PictureEditOpenFileError: return "Невозможно загрузить картинку из этого файла";
        case StringId.PictureEditOpenFileErrorCaption: return "Ошибка";
        // File-dialog filter in the standard description|pattern pair format: each odd segment is
        // a label and the segment after it is its wildcard list, with several patterns joined by
        // semicolons. The total segment count must stay even, or the file dialog rejects the
        // filter with an ArgumentException.
        case StringId.PictureEditOpenFileFilter: return "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg;*.jpeg)|*.jpg;*.jpeg|Icon Files (*.ico)|*.ico|All Picture Files |*.bmp;*.gif;*.jpg;*.jpeg;*.ico;*.png;*.tif|All Files |*.*";
        case StringId.PictureEditOpenFileTitle: return "Открыть";
        // The save filter offers only the BMP, GIF and JPEG pairs and has no all-files entry,
        // unlike the open filter above.
        case StringId.PictureEditSaveFileFilter: return "Bitmap Files (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|JPEG File Interchange Format (*.jpg)|*.jpg";
        case StringId.PictureEditSaveFileTitle: return "Сохранить как...";

        case StringId.TabHeaderButtonClose: return "Закрыть";
        case StringId.TabHeaderButtonNext: return "Прокрутка вправо";
        case StringId.TabHeaderButtonPrev: return "Прокрутка влево";

        case StringId.TextEditMenuCopy: return "&Копировать";
        case StringId.TextEditMenuCut: return "&Вырезать";
        case StringId.TextEditMenuDelete: return "&Удалить";
        case StringId.TextEditMenuPaste: return "Вст&авить";
        case StringId.TextEditMenuSelectAll: return "Выд&елить все";
        case StringId.TextEditMenuUndo: return "&Отменить";

        case StringId.UnknownPictureFormat: return "Неизвестный формат данных ";
        // Message box button captions; Cancel carries no ampersand, unlike its siblings, so it
        // gets no access key.
        case StringId.XtraMessageBoxAbortButtonText: return "&Прервать";
        case StringId.XtraMessageBoxCancelButtonText: return "Отмена";
        case StringId.XtraMessageBoxIgnoreButtonText: return "&Пропустить";
        case StringId.XtraMessageBoxNoButtonText: return "&Нет";
        case StringId.XtraMessageBoxOkButtonText: return "&ОК";
        case StringId.XtraMessageBoxRetryButtonText: return "&Повторить";
        case StringId.XtraMessageBoxYesButtonText: return "&Да";
        #region EditorsResFull
        // Built from string pieces that each begin with '|', so concatenation leaves exactly one
        // separator between neighbouring captions; a piece added without its leading '|' would
        // merge into the previous caption. The result has two leading captions followed by
        // thirteen date-range captions, ordered from the furthest future to the furthest past.
        case StringId.FilterOutlookDateText: return "Показать все|Сортировать по дате:" +
                 "|Со следующего года|Позднее в этом году|Позднее в этом месяце" +
                 "|Следующая неделя|Позднее на этой неделе|Завтра|Сегодня|Вчера" +
                 "|Ранее на этой неделе|На прошлой неделе|Ранее в этом месяце|Ранее в этом году|До этого года"
          ;
        #endregion EditorsResFull
        // Any identifier without a case returns an empty string instead of the base Localizer's
        // text.
        default: res = ""; return res;
      }
    }
  }
}
