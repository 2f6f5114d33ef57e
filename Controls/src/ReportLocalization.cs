/*
 * Gives the ReportViewer control Russian text for its toolbar, menus, search, parameter area and
 * credential prompts. Each property returns a fixed literal, so the class holds no state and every
 * instance gives the same answers. The viewer reads these members through the
 * IReportViewerMessages interface. Most toolbar tooltips and their matching menu items share the
 * same wording.
 */
using Microsoft.Reporting.WinForms;

namespace Controls
{
    /// <summary>
    /// Its texts only appear once an instance is assigned to the viewer's Messages property, and
    /// this class does not do that itself.
    /// </summary>
    public class ReportLocalization : IReportViewerMessages
    {
        #region IReportViewerMessages Members
        
        /// <summary>
        /// The tooltip and the menu text for the back command share one wording, as do most of the
        /// button and menu pairs below.
        /// </summary>
        public string BackButtonToolTip
        {
            get { return "Назад"; }
        }

        public string BackMenuItemText
        {
            get { return "Назад"; }
        }

        public string ChangeCredentialsText
        {
            get { return "Изменить данные авторизации для доступа к отчетам"; }
        }

        public string CurrentPageTextBoxToolTip
        {
            get { return "Текущая страница"; }
        }


        public string DocumentMapButtonToolTip
        {
            get { return "Карта документа"; }
        }

        public string DocumentMapMenuItemText
        {
            get { return "Карта документа"; }
        }

        public string ExportButtonToolTip
        {
            get { return "Экспорт"; }
        }

        public string ExportMenuItemText
        {
            get { return "Экспорт"; }
        }

        /// <summary>
        /// Display text for a false boolean report parameter; TrueValueText further down gives the
        /// other value.
        /// </summary>
        public string FalseValueText
        {
            get { return "нет"; }
        }

        /// <summary>
        /// The Find caption and its tooltip are the same word, while FindNext has a short caption
        /// and a longer tooltip.
        /// </summary>
        public string FindButtonText
        {
            get { return "Найти"; }
        }

        public string FindButtonToolTip
        {
            get { return "Найти"; }
        }

        public string FindNextButtonText
        {
            get { return "Далее"; }
        }

        public string FindNextButtonToolTip
        {
            get { return "Найти далее"; }
        }

        public string FirstPageButtonToolTip
        {
            get { return "На первую страницу"; }
        }

        public string LastPageButtonToolTip
        {
            get { return "На последную страницу"; }
        }

        public string NextPageButtonToolTip
        {
            get { return "Следующая страница"; }
        }

        /// <summary>
        /// Shown when a search has already passed its last match.
        /// </summary>
        public string NoMoreMatches
        {
            get { return "Больше совпадений не найдено"; }
        }

        /// <summary>
        /// Texts for report parameters left without a value: the checkbox caption, its tooltip, and
        /// the text shown when no value is set.
        /// </summary>
        public string NullCheckBoxText
        {
            get { return "Не задано"; }
        }

        public string NullCheckBoxToolTip
        {
            get { return "Параментр не используется, если флаг установлен"; }
        }

        public string NullValueText
        {
            get { return "без значения"; }
        }

        /// <summary>
        /// The word placed between the current page number and the total page count.
        /// </summary>
        public string PageOf
        {
            get { return "из"; }
        }

        public string PageSetupButtonToolTip
        {
            get { return "Параметры страницы"; }
        }

        public string PageSetupMenuItemText
        {
            get { return "Параметры страницы"; }
        }

        public string ParameterAreaButtonToolTip
        {
            get { return "Параметры отчета"; }
        }

        /// <summary>
        /// Credential prompts; ChangeCredentialsText above labels the command for changing them.
        /// </summary>
        public string PasswordPrompt
        {
            get { return "Пароль"; }
        }

        public string PreviousPageButtonToolTip
        {
            get { return "Предыдущая страница"; }
        }

        public string PrintButtonToolTip
        {
            get { return "Печать"; }
        }

        public string PrintLayoutButtonToolTip
        {
            get { return "Предварительный просмотр"; }
        }

        public string PrintLayoutMenuItemText
        {
            get { return "Предварительный просмотр"; }
        }

        public string PrintMenuItemText
        {
            get { return "Печать"; }
        }

        /// <summary>
        /// Shown while the report is being produced.
        /// </summary>
        public string ProgressText
        {
            get { return "Формирование отчета. Пожалуйста подождите."; }
        }

        public string RefreshButtonToolTip
        {
            get { return "Обновить отчет"; }
        }

        public string RefreshMenuItemText
        {
            get { return "Обновить отчет"; }
        }

        public string SearchTextBoxToolTip
        {
            get { return "Ввести текст для поиска"; }
        }

        /// <summary>
        /// Prompts used when picking parameter values from a list.
        /// </summary>
        public string SelectAValue
        {
            get { return "Выберите значение"; }
        }

        public string SelectAll
        {
            get { return "Выбрать все"; }
        }

        public string StopButtonToolTip
        {
            get { return "Остановить обновление"; }
        }

        public string StopMenuItemText
        {
            get { return "Остановить обновление"; }
        }

        /// <summary>
        /// Shown when a search finds nothing at all, as opposed to NoMoreMatches.
        /// </summary>
        public string TextNotFound
        {
            get { return "По заданному критерию ничего не найдено"; }
        }

        public string TotalPagesToolTip
        {
            get { return "Всего страниц"; }
        }

        public string TrueValueText
        {
            get { return "Да"; }
        }

        public string UserNamePrompt
        {
            get { return "Имя пользователя"; }
        }

        public string ViewReportButtonText
        {
            get { return "Посмотреть отчет"; }
        }

        public string ViewReportButtonToolTip
        {
            get { return "Посмотреть отчет"; }
        }

        public string ZoomControlToolTip
        {
            get { return "Изменение масштаба"; }
        }

        public string ZoomMenuItemText
        {
            get { return "Изменение масштаба"; }
        }

        /// <summary>
        /// Zoom choices offered by the zoom control.
        /// </summary>
        public string ZoomToPageWidth
        {
            get { return "По ширине страницы"; }
        }

        public string ZoomToWholePage
        {
            get { return "Страница целиком"; }
        }
        #endregion
    }
}
