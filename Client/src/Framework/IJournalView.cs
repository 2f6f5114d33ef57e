using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// In JournalPanel, ReadOnly(true) disables close, delete and the journal search together. The
    /// delete settings are write-only.
    /// </summary>
    public interface IJournalView : IView
    {
        object DataSource { get; set; }
        Controls.Journal Journal { get; }
        Label JournalFormCaption { get; }
        /// <summary>
        /// Метод устанавливает ReadOnly для View
        /// </summary>
        void ReadOnly(bool p);
        /// <summary>
        /// Показывает видимость кнопки удалить
        /// </summary>
        bool DeleteButtonVisibility { set; }
        /// <summary>
        /// Показывает возможность удаления элемента
        /// </summary>
        bool CanDeleteElement { set; }
        /// <summary>
        /// Событие на удаление элемента
        /// </summary>
        event EventHandler Delete;
    }
}
