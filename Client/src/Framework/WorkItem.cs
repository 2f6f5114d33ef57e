/*
 * Base type for a unit of work shown in a workspace. It wraps a presenter, exposes that
 * presenter's view, caption and close operation, and turns presenter events into its own.
 * Assigning Presenter subscribes to the presenter's Closed event, which comes back out as this
 * object's Closed event, and to HandleException, which Presenter_ShowErrors turns into user
 * messages and, for some errors, CriticalError reports.
 */
using System;
using GALBERIX.ValidationErrors;
using System.ServiceModel;

namespace Client
{
    /// <summary>
    /// Handler for work item events; its only argument is the work item itself.
    /// </summary>
    public delegate void WorkItemEventHandler(WorkItem workItem);

    /// <summary>
    /// Рабочий элемент
    /// </summary>
    public abstract class WorkItem
    {
        private IPresenter _presenter;
        /// <summary>
        /// Презентор
        /// </summary>
        public IPresenter Presenter
        {
            get { return _presenter; }
            // Assigning null throws NullReferenceException on the first subscription below.
            protected set 
            { 
                _presenter = value;
                _presenter.Closed += PresenterClosed;
                //Обработка ошибок при сохранении данных
                _presenter.HandleException += Presenter_ShowErrors;
            }
        }

        void Presenter_ShowErrors(Exception ex)
        {
            Presenter_ShowErrors(ex, this);
        }

        /// <summary>
        /// Static, so the same mapping works for any work item, including null, which ShowErrors
        /// handles by using the first open form as owner.
        /// </summary>
        public static void Presenter_ShowErrors(Exception ex, WorkItem wi)
        {
            // The checks run top to bottom and the first match wins. FaultException<string> must
            // therefore come before FaultException, and the endpoint, busy, security and fault
            // cases must come before CommunicationException, from which they all derive.
            if (ex is BusinessLogicException)
                SmartApplication.Instance.ShowErrors(wi, "Невозможно выполнить операцию по следующим причинам:", ((BusinessLogicException)ex).ValidationResults);
            else if (ex is ProgramLogicException)
            {
                // Program-logic errors list their validation results and are also reported through
                // CriticalError.
                SmartApplication.Instance.ShowErrors(wi, "В программе произошла ошибка. Данные будут автоматически отправлены разработчику", ((ProgramLogicException)ex).ValidationResults);
                SmartApplication.Instance.OnCriticalError(ex);
            }
            else if (ex is EndpointNotFoundException)
                SmartApplication.Instance.ShowErrors(wi, "Сервер не найден");
            else if (ex is ServerTooBusyException)
                SmartApplication.Instance.ShowErrors(wi, "Сервис недоступен");
            else if (ex is System.ServiceModel.Security.MessageSecurityException)
                SmartApplication.Instance.ShowErrors(wi, "Неправильно задан адрес сервиса");
            else if (ex is TimeoutException)
            {
                // Timeouts are shown and also reported as critical; the other service failures are
                // only shown.
                SmartApplication.Instance.ShowErrors(wi, "Время ожидания истекло. Попробуйте еще раз");
                SmartApplication.Instance.OnCriticalError(ex);
            }
            else if (ex is FaultException<string>)
                SmartApplication.Instance.ShowErrors(wi, ((FaultException<string>)ex).Detail);
            else if (ex is FaultException)
                SmartApplication.Instance.ShowErrors(wi, "При обращении к сервису произошла непредвиденная ошибка. Обратитесь в службу технической поддержки");
            else if (ex is CommunicationException)
                SmartApplication.Instance.ShowErrors(wi, "При обращении к сервису произошла непредвиденная ошибка. Обратитесь в службу технической поддержки");
            else if (ex is System.Net.Sockets.SocketException)
                SmartApplication.Instance.ShowErrors(wi, "Произошла ошибка при передаче данных");
            else
            {
                // Any exception not matched above ends here, with a generic message and a
                // CriticalError report.
                SmartApplication.Instance.ShowErrors(wi, "В программе произошла ошибка. Данные будут автоматически отправлены разработчику");
                SmartApplication.Instance.OnCriticalError(ex);
            }
        }

        /// <summary>
        /// Главный вид
        /// </summary>
        public System.Windows.Forms.Control View
        {
            get
            {
                // Null until a presenter is assigned; after that it is the presenter's view cast
                // to Control, which throws if the view is not a WinForms control.
                if (_presenter != null)
                    return (System.Windows.Forms.Control)_presenter.View; 
                else
                    return null;
            }
        }

        /// <summary>
        /// Уникальное имя
        /// Если существует два или больше рабочих элемента с одинаковым именем,
        /// тогда будет открыто только одно из них, остальные откроются в окне xxxx_1, xxxx_2, xxxx_N и т.д
        /// Т.е
        /// Извещение/Извещение/Извещение/Журнал извещений - 3 вкладки
        /// Извещение/Извещение_1/Извещение_2/Журнал извещений - 4 вкладки
        /// </summary>
        public string Name
        {
            get
            {
                // The runtime type's full name, so every instance of one work item class has the
                // same Name.
                return this.GetType().ToString();
            }
        }

        /// <summary>
        /// Идентификатор перезаписывает поведения Name и позволяет определить, может ли
        /// WorkItem открываться в несколько окон вида Name_1, Name_2
        /// </summary>
        public object Identifier
        {
            get 
            {
                // Reads only the attribute declared on the concrete runtime type, because inherit
                // is false.
                object[] attrs = this.GetType().GetCustomAttributes(typeof(AllowMultiItemsAttribute), false);

                // Only an explicit AllowMultiItems(false) gives a non-null identifier; no
                // attribute, or AllowMultiItems(true), gives null.
                if (attrs.Length == 1 && !((AllowMultiItemsAttribute)attrs[0]).AllowMultiItems)
                {
                    // With a presenter and an entity, the result is the full type name followed by
                    // the entity identifier, so entity identifier 42 gives the type name with 42
                    // appended. An entity without an identifier gives null, and a missing
                    // presenter or entity gives the Type object itself.
                    if (this.Presenter != null && this.Presenter.Entity != null)
                    {
                        if (this.Presenter.Entity.Identifier == null)
                            return null;
                        else
                            return this.GetType().ToString() + this.Presenter.Entity.Identifier.ToString();
                    }
                    else
                        return this.GetType();
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Заголовок
        /// </summary>
        public string Caption
        {
            get
            {
                // Goes straight to Presenter, so reading Caption before a presenter is assigned
                // throws NullReferenceException.
                return Presenter.Caption;
            }
        }

        /// <summary>
        /// Закрытие рабочего элемента
        /// </summary>
        public bool Close()
        {
            return Presenter.Close();
        }

        private WorkItemEventHandler _closed;
        /// <summary>
        /// Событие возникает после того, как рабочий элемент закрыт
        /// </summary>
        public event WorkItemEventHandler Closed
        {
            add { _closed += value; }
            remove { _closed -= value; }
        }

        private void OnClosed()
        {
            if (_closed != null)
                _closed(this);
        }

        /// <summary>
        /// Passes the presenter's Closed event on as this work item's Closed event, with the work
        /// item as the argument instead of the presenter.
        /// </summary>
        private void PresenterClosed(object sender, EventArgs e)
        {
            OnClosed();
        }
    }
}
