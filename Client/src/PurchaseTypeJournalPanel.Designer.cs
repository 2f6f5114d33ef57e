namespace Client
{
    partial class PurchaseTypeJournalPanel
    {
        private void InitializeComponent()
        {
            this._captionLabel.Text = "Справочник методов закупки";
            AddColumn("Name", "Наименование", 300);
            AddColumn("MinPrice", "Мин. цена", 100);
            AddColumn("MaxPrice", "Макс. цена", 100);
            this.Name = "PurchaseTypeJournalPanel";
        }
    }
}
