namespace Client
{
    partial class DosageFormJournalPanel
    {
        private void InitializeComponent()
        {
            this._captionLabel.Text = "Справочник лекарственных форм";
            AddColumn("Name", "Наименование", 400);
            this.Name = "DosageFormJournalPanel";
        }
    }
}
