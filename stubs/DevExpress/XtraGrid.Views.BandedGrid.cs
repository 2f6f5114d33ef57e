// Stand-in for DevExpress DevExpress.XtraGrid.Views.BandedGrid (not available here): banded views, whose visible
// columns are those of their bands in band order, each header led by its band's caption.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }
        public GridBandCollection Bands { get; private set; }
        public int BandPanelRowHeight { get; set; }

        IEnumerable<GridBand> VisibleBands(IEnumerable<GridBand> bands)
        {
            return bands.Where(b => b.Visible).SelectMany(b => new[] { b }.Concat(VisibleBands(b.Children)));
        }
        internal override IEnumerable<GridColumn> VisibleColumnsInOrder
        {
            get
            {
                var inBands = VisibleBands(Bands).SelectMany(b => b.Columns.Where(c => c.Visible).OrderBy(c => c.RowIndex)).Cast<GridColumn>().ToList();
                return inBands.Count > 0 ? inBands : base.VisibleColumnsInOrder;
            }
        }
        /// <summary>
        /// This stub joins the band caption, after a line break, to the header of the band's first
        /// visible column, whereas DevExpress draws band captions in their own band panel above the
        /// column headers.
        /// </summary>
        internal override string HeaderText(GridColumn column)
        {
            var band = (column as BandedGridColumn)?.OwnerBand;
            return OptionsView.ShowBands && band != null && !string.IsNullOrEmpty(band.Caption) && band.Columns.FirstOrDefault(c => c.Visible) == column
                ? band.Caption + "\n" + column.Caption : column.Caption;
        }
    }

    public partial class AdvBandedGridView : BandedGridView { }

    public partial class BandedGridColumn : GridColumn
    {
        internal GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int RowCount { get; set; }
        public bool AutoFillDown { get; set; }
    }

    public partial class GridBand : Component
    {
        /// <summary>
        /// Child bands get no view in this stub, so adding one neither links it to the view nor
        /// re-lays the view out, whereas in DevExpress child bands belong to the view as top bands
        /// do.
        /// </summary>
        public GridBand() { Columns = new GridBandColumnCollection(this); Children = new GridBandCollection(null); Visible = true; Caption = ""; }
        internal BandedGridView View;
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public GridBandColumnCollection Columns { get; private set; }
        public GridBandCollection Children { get; private set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
    }

    public partial class OptionsBand
    {
        /// <summary>
        /// Every option is false by default in this stub, whereas DevExpress turns most of them on
        /// by default, such as showing the caption and allowing moving and sizing.
        /// </summary>
        public bool AllowHotTrack { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowPress { get; set; }
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    public partial class GridBandCollection : List<GridBand>
    {
        readonly BandedGridView view;
        internal GridBandCollection(BandedGridView view) { this.view = view; }
        public GridBand this[string name] { get { return this.FirstOrDefault(b => b.Name == name); } }
        public new void AddRange(IEnumerable<GridBand> bands) { foreach (var b in bands) Add(b); }
        public new void Add(GridBand band) { base.Add(band); band.View = view; view?.LayoutChanged(); }
    }

    public partial class GridBandColumnCollection : List<BandedGridColumn>
    {
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        public new void Add(BandedGridColumn column) { base.Add(column); column.OwnerBand = band; band.View?.LayoutChanged(); }
    }
}
