/*
 * Edits the text stamp stored in a file beside the executable, together with an AutoStamp flag
 * kept in the application's configuration. The constructor reads both settings, loads the file
 * text when auto mode is off, and builds a default stamp from the user's organization. OnViewSet
 * pushes these values to the view and creates a placeholder Organization entity to track the saved
 * state. Stamp edits clear that state, and Save writes the flag and the file, then marks the
 * entity saved and closes the view.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.IO;
using System.Configuration;


namespace Client
{
    class StampPresenter:Presenter<IStampView>
    {
        protected override string GetCaption()
        {
            return "Штамп";
        }

        private String _stamp = "";
        private String _defaultStamp = "";
        private bool _auto = false;
        private string _path;


        public StampPresenter()
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(
                                                ConfigurationUserLevel.None);

                // проверим наличие всех ключей
                if (config.AppSettings.Settings["StampFilePaht"] == null)
                {
                    // When "StampFilePaht" is missing, both keys are added with their defaults and
                    // written back. AutoStamp is not checked on its own.
                    config.AppSettings.Settings.Add("StampFilePaht", "stamp.txt");
                    config.AppSettings.Settings.Add("AutoStamp", "True");
                    config.Save(ConfigurationSaveMode.Modified);
                }




                // Relative file names resolve against the application base directory, so the
                // default "stamp.txt" sits next to the executable.
                this._path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, config.AppSettings.Settings["StampFilePaht"].Value);
                this._auto = bool.Parse(config.AppSettings.Settings["AutoStamp"].Value);
                if (!_auto)
                {
                    // OpenOrCreate creates an empty file if none exists, so a first run reads an
                    // empty stamp instead of failing.
                    StreamReader sr = new StreamReader(new FileStream(_path, FileMode.OpenOrCreate));
                    this._stamp = sr.ReadToEnd();
                    sr.Close();
                }

                // The organization is looked up by the user's id, and the first matching row is
                // used.
                OrganizationView org = Directory<OrganizationView>.Get(Proxy.Instance,
                    new Condition("_id", Comparison.Equal, User.Instance.OrganizationId))[0];

                // The legal address is preferred; the postal address is used when the legal one is
                // null or empty. Example: name "X", legal address empty, postal "Y", phone "Z"
                // gives "X Y Z".
                string address = String.IsNullOrEmpty(org.LegalAddress) ? org.PostalAddress : org.LegalAddress;

                _defaultStamp = org.FullName + " " + address + " " + org.Phone;
            }
            catch (Exception exc)
            {
                // Any failure is reported and construction still finishes, leaving each field at
                // whatever value it held when the exception was thrown.
                OnException(exc);
            }
         }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Stamp = _stamp;
            TypedView.Auto = _auto;
            // The placeholder entity only carries the Saved flag that the edit and save handlers
            // toggle. It starts as saved because nothing has been edited yet.
            this.Entity = new Organization();
            Entity.Saved = true;
            TypedView.StampChanged += new EventHandler(TypedView_StampChanged);
            TypedView.Save += new EventHandler(TypedView_Save);
            TypedView.AutoChanged += new EventHandler(TypedView_AutoChanged);
            
        }

        void TypedView_AutoChanged(object sender, EventArgs e)
        {
            // The sender carries the new flag value as a boxed bool. Switching auto off replaces
            // the view's text with the organization's default stamp.
            _auto = (bool)sender;
            if (!_auto)
            {
                TypedView.Stamp = _defaultStamp;
            }
        }

        void TypedView_Save(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(
                                                ConfigurationUserLevel.None);
                // The AutoStamp setting is written before the file is overwritten, so a failed
                // file write can leave the new flag saved with the old text.
                config.AppSettings.Settings["AutoStamp"].Value = _auto.ToString();
                config.Save(ConfigurationSaveMode.Modified);

                StreamWriter sw = new StreamWriter(_path, false);
                sw.Write(TypedView.Stamp);
                sw.Close();


            }
            catch (Exception exc)
            {
                OnException(exc);
                return;
            }
            // Marked saved and closed only after the write succeeded; on failure the error is
            // reported and the view stays open.
            Entity.Saved = true;
            TypedView.Close();
        }

        void TypedView_StampChanged(object sender, EventArgs e)
        {
            // Any edit marks the entity unsaved, and then Caption is reassigned from GetCaption.
            Entity.Saved = false;
            Caption = GetCaption();
        }
    }
}
