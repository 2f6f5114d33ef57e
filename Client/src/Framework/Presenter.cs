/*
 * Holds the shared presenter logic behind each workspace tab. It hooks the view's Closing event,
 * runs one background loader whose DoWork, ProgressChanged and RunWorkerCompleted events are
 * passed on to virtual hooks, and asks the user about unsaved data before it raises Closed. When
 * the bound Entity's saved state changes, Caption is rebuilt and CaptionChanged is raised, which
 * the workspace uses to retitle the tab. Handlers are attached only when View is assigned, so View
 * must be set before the presenter is used.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
using System.Windows.Forms;
using System.ComponentModel;
using GALBERIX.ValidationErrors;
using System.ServiceModel;

namespace Client
{
    public abstract class Presenter : IPresenter
    {
        public IView View
        {
            get { return _view; }
            set 
            {
                _view = value;
                OnViewSet();
            }
        }

        /// <summary>
        /// Runs from the View setter, after _view is stored, so View is non-null here. The loader
        /// events are wired here rather than in a constructor, so RunAsyncLoad should not be called
        /// before a view is assigned.
        /// </summary>
        protected virtual void OnViewSet()
        {
            View.Closing += new EventHandler(View_Closing);

            _loadEntityBck.WorkerReportsProgress = true;
            _loadEntityBck.WorkerSupportsCancellation = true;
            _loadEntityBck.DoWork += new DoWorkEventHandler(_loadEntityBck_DoWork);
            _loadEntityBck.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_loadEntityBck_RunWorkerCompleted);
            _loadEntityBck.ProgressChanged += new ProgressChangedEventHandler(_loadEntityBck_ProgressChanged);
        }

        /// <summary>
        /// Subclass hook for progress reports from the loader, invoked through the private handler
        /// below.
        /// </summary>
        protected virtual void LoadEntityBck_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        void _loadEntityBck_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            LoadEntityBck_ProgressChanged(sender, e);
        }

        protected virtual void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        void _loadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {           
            // A cancelled run skips the hook unless _needToCompleteWorkerWhenCancel is set. A
            // failed run still reaches it, so check e.Error before reading e.Result.
            if (_needToCompleteWorkerWhenCancel || !e.Cancelled)
            {
              LoadEntityBck_RunWorkerCompleted(sender, e);
            }
        }

        /// <summary>
        /// Subclass hook that does the load. It runs on the worker thread, so it should not touch
        /// view controls directly; put the result in e.Result.
        /// </summary>
        protected virtual void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        void _loadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadEntityBck_DoWork(sender, e);
            // A CancelAsync issued while the hook ran is turned into e.Cancel, so the completed
            // event sees e.Cancelled as true and the completion hook is skipped unless told
            // otherwise.
            if (_loadEntityBck.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Calls made while a load is still running are dropped, not queued, so only the first of
        /// two quick calls takes effect.
        /// </summary>
        protected void RunAsyncLoad(object args)
        {
            if (!_loadEntityBck.IsBusy)
            {
                _loadEntityBck.RunWorkerAsync(args);
            }
        }

        #region IPresenter Members

        protected bool _needToCompleteWorkerWhenCancel;

        /// <summary>
        /// Fires when the view asks to close, for example from the report panel's close button.
        /// </summary>
        void View_Closing(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Close with track unsaved data in Entity, show messagebox for modified data.
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            if (CanClose())
            {
                OnClosed();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when there is no entity or it is already saved. Otherwise the user picks
        /// one of three answers: Cancel keeps the view open, No discards changes by marking the
        /// entity saved, and Yes calls TryToSaveEntity and lets the resulting Saved flag decide.
        /// </summary>
        protected virtual bool CanClose()
        {

            if (Entity != null && !Entity.Saved)
            {
                DialogResult res = MessageBox.Show("Данные не сохранены! Сохранить данные?", "Внимание!"
                    , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (res == DialogResult.Cancel)
                {
                    return false;
                }

                if (res == DialogResult.No)
                {
                    Entity.Saved = true;
                    return true;
                }

                TryToSaveEntity();

                return Entity.Saved;                
            }
            return true;
        }

        /// <summary>
        /// The base version only marks the entity saved. An override that fails to save should
        /// leave Saved false, so CanClose returns false and the view stays open.
        /// </summary>
        protected virtual void TryToSaveEntity()
        {
            Entity.Saved = true;
        }

        /// <summary>
        /// Event gets risen after closing presenter.
        /// </summary>
        public event EventHandler Closed;

        /// <summary>
        /// Fires Closed event with LoadEntityBck.CancelAsync().
        /// </summary>
        protected virtual void OnClosed()
        {
            // The running loader is cancelled only when Closed has at least one subscriber,
            // because both steps sit inside this check.
            if (Closed != null)
            {
                if (_loadEntityBck.IsBusy)
                {
                    _loadEntityBck.CancelAsync();
                }
                Closed(null, null);
            }            
        }

        private string _caption;

        /// <summary>
        /// The getter ignores the stored value and rebuilds the text from GetCaption each time,
        /// adding " *" while the entity is unsaved. For example, if GetCaption returns "Card" and
        /// the entity is unsaved, the result is "Card *". The setter mainly serves to raise
        /// CaptionChanged.
        /// </summary>
        public string Caption
        {
            get
            {
                _caption = GetCaption();

                if (Entity != null && !Entity.Saved)
                {
                    _caption += " *";
                }
                return _caption;
            }
            set
            {
                _caption = value;
                if (CaptionChanged != null)
                {
                    CaptionChanged(this, null);
                }
                
            }
        }

        public event EventHandler CaptionChanged;

        private Entity _entity;

        /// <summary>
        /// Assigning an entity subscribes to its SavedChanged event, so a save or an edit refreshes
        /// the caption through _entity_SavedChanged.
        /// </summary>
        public Entity Entity
        {
            get { return _entity; }
            set
            {
                _entity = value;
                if (_entity != null)
                {
                    _entity.SavedChanged += new EventHandler(_entity_SavedChanged);
                } 
            }
        }

        /// <summary>
        /// This single worker serves all loads for the presenter. RunAsyncLoad and OnClosed both
        /// check IsBusy on it.
        /// </summary>
        protected  BackgroundWorker _loadEntityBck = new BackgroundWorker();

        void _entity_SavedChanged(object sender, EventArgs e)
        {
            Caption = GetCaption();
        }

        /// <summary>
        /// Subclasses override this to supply the caption's base text. Caption appends the unsaved
        /// marker to it.
        /// </summary>
        protected virtual string GetCaption()
        {
            return new Guid().ToString();
        }

        public event ExceptionEventHandler HandleException;

        protected void OnException(Exception ex)
        {
            if (HandleException != null)
                HandleException(ex);
        }

        /// <summary>
        /// Workspace.UpdateWorkItems compares this value with an entity's runtime type. Entities
        /// that implement IEntityView report their extended type instead of their own, and the
        /// result is null when no entity is bound.
        /// </summary>
        public virtual Type EntityType
        {
            get 
            {
                if (Entity != null)
                {
                    return Entity is IEntityView
                        ? ((IEntityView)Entity).GetExtendEntityType()
                        : Entity.GetType();
                }
                return null;
            }
        }

        /// <summary>
        /// Called by Workspace.UpdateWorkItems for journal and report views whose EntityType
        /// matches the changed entity. The base version does nothing.
        /// </summary>
        public virtual void RefreshEntity(Entity entity, EntityAction action)
        {
            
        }

        #endregion

        private IView _view;
    }
}
