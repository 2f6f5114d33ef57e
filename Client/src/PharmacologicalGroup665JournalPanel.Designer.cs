namespace Client
{
    partial class PharmacologicalGroup665JournalPanel
    {
        private void InitializeComponent()
        {
            this._captionLabel.Text = "Справочник фармгрупп (665)";
            AddColumn("Number", "Номер", 70);
            AddColumn("Name", "Наименование", 400);
            this.Name = "PharmacologicalGroup665JournalPanel";
        }
    }
}
