namespace Client
{
    partial class PharmacologicalGroupJournalPanel
    {
        private void InitializeComponent()
        {
            this._captionLabel.Text = "Справочник фармгрупп";
            AddColumn("Name", "Наименование", 400);
            this.Name = "PharmacologicalGroupJournalPanel";
        }
    }
}
