namespace Client
{
    partial class MeasureUnitJournalPanel
    {
        private void InitializeComponent()
        {
            this._captionLabel.Text = "Справочник единиц измерения ЛС";
            AddColumn("Name", "Наименование", 400);
            this.Name = "MeasureUnitJournalPanel";
        }
    }
}
