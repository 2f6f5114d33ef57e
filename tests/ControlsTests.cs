/*
 * Tests three shared controls on their own, without the server: the date-interval editor, the
 * journal's search panel and the multi-selector window. Each test builds the control, sets values
 * or clicks buttons as a user would, and checks what the control exposes or raises.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Searches the whole control tree and requires exactly one match, so a missing or
        /// duplicated child fails the test at once.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void IntervalDateTimeGivesIntervalOnlyWithBothDates()
        {
            IntervalDateTime interval = new IntervalDateTime();
            interval.Tag = "Период";
            interval.Date = new DateTime(2024, 1, 10);
            // Reading Interval while IsInterval is false is treated as a programming error, so
            // ProgramLogicException is thrown rather than a user message.
            Assert.Throws<ProgramLogicException>(() => interval.Interval);

            interval.IsInterval = true;
            // With the end date still empty, the user gets a BusinessLogicException whose single
            // message starts with the control's Tag followed by a colon.
            BusinessLogicException error = Assert.Throws<BusinessLogicException>(() => interval.Interval);
            Assert.StartsWith("Период:", error.ValidationResults.Single().Message);

            interval.EndDate = new DateTime(2024, 2, 1);
            Assert.Equal(new[] { new DateTime(2024, 1, 10), new DateTime(2024, 2, 1) }, interval.Interval);
            // The expected text is built with ToShortDateString, so it follows the current culture
            // just as the control's text does.
            Assert.Equal("c " + new DateTime(2024, 1, 10).ToShortDateString() + " до " + new DateTime(2024, 2, 1).ToShortDateString(), interval.IntervalString);
        }

        [Fact]
        public void JournalSearchRaisesNameConditionsTypedIn()
        {
            using (Form form = new Form())
            {
                Journal journal = new Journal();
                SearchPanel search = new SearchPanel();
                journal.JournalSearch = search;
                form.Controls.Add(journal);
                form.Show();
                List<SearchEventArgs> raised = new List<SearchEventArgs>();
                journal.JournalSearch.SearchBegin += raised.Add;

                Button searchButton = Find<Button>(search, "_searchButton");
                // With the name field empty, pressing search raises no event at all.
                searchButton.PerformClick();
                Assert.Empty(raised);

                // The text is trimmed and split on runs of spaces. The first word becomes a prefix
                // condition on _lastName and the second on _firstName, each ending in a %
                // wildcard, and the two are joined by And.
                search.FioTextBox.Text = " Иванов  Иван ";
                searchButton.PerformClick();
                Condition[] conditions = raised.Single().Condition.Conditions.Cast<Condition>().ToArray();
                Assert.Equal(LogicalOperationType.And, raised[0].Condition.Type);
                Assert.Equal(new[] { "_lastName", "_firstName" }, conditions.Select(c => c.FieldName));
                Assert.Equal(new object[] { "Иванов%", "Иван%" }, conditions.Select(c => c.Value));
            }
        }

        [Fact]
        public void MultiSelectorMovesSelectedRowsAndCleanReturnsThem()
        {
            BindingSource source = new BindingSource();
            // The two rows are out of name order, so the sorted check below shows that both rows
            // moved, not just the first.
            source.DataSource = new List<ByteRef> { new ByteRef(1, "Б"), new ByteRef(2, "А") };
            using (MultiSelectorWindow window = new MultiSelectorWindow(source, "Value"))
            {
                window.Show();
                GridControl findGrid = Find<GridControl>(window, "_findGrid");
                ((GridView)findGrid.MainView).SelectAll();
                ((IButtonControl)Find<Control>(window, "_applyButton")).PerformClick();

                Assert.Equal(new[] { "А", "Б" }, window.SelectedList.Cast<ByteRef>().Select(r => r.Value).OrderBy(v => v));
                // Applying moves the rows: the find grid's list empties as SelectedList fills.
                // Clean reverses this and returns both rows to the find grid.
                Assert.Empty((System.Collections.IList)findGrid.DataSource);

                window.Clean();
                Assert.Empty(window.SelectedList);
                Assert.Equal(2, ((System.Collections.IList)findGrid.DataSource).Count);
            }
        }
    }
}
