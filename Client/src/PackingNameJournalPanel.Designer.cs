namespace Client
{
    partial class PackingNameJournalPanel
    {
        private void InitializeComponent()
        {
            this._captionLabel.Text = "Справочник наименований упаковок ЛС";
            AddColumn("Name", "Наименование", 400);
            this.Name = "PackingNameJournalPanel";
        }
    }
}
