/*
 * Drives the wallboard's visual components through their threshold dialogs and bands on the UI
 * thread via Ui.Run, then checks how the displayed copies react to call-centre figures. The tests
 * share one CallCenter entry in the application singleton's dictionary, which Centre creates on
 * first use and every test then changes. Figures left by one test can therefore still be there in
 * the next unless they are reset. Configure fills a dialog's private controls by reflection
 * through Ui.Field and calls its save handler. InView builds the displayed component from the
 * saved model, and Host docks it in a visible form so its updates can be read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGauges.Core.Model;
using Xunit;

namespace UnityDashboard.Tests
{
    // The graphical view's components, their threshold dialogs and the bands' menus.
    public class GraphicalViewTests
    {
        const string Queue = "graphical@example.test";

        static CallCenter Centre()
        {
            // The entry is created only once and reused after that, so a test that depends on a
            // figure sets that figure itself.
            Dictionary<string, CallCenter> centres = WallBoardApp.Instance.BWCallCenterDictionary;
            if (!centres.ContainsKey(Queue))
                centres[Queue] = new CallCenter { LoginId = Queue, Name = "Graphical" };
            return centres[Queue];
        }

        static Form Host(Control control)
        {
            // Show creates real control handles for the docked component; each test closes its
            // forms when it ends.
            Form form = new Form { Width = 600, Height = 500 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        /// <summary>Fills a single-value dialog (statistic, this queue, threshold rows) and presses OK.</summary>
        static void Configure(SingleValueThreshold dialog, string stat, params string[][] rows)
        {
            dialog.Show();
            Ui.Field<ComboBox>(dialog, "cmb_stat").SelectedValue = stat;
            CheckedListBox queues = Ui.Field<CheckedListBox>(dialog, "list_datasource");
            for (int i = 0; i < queues.Items.Count; i++)
                queues.SetItemChecked(i, (string)queues.Items[i].GetType().GetProperty("Id").GetValue(queues.Items[i]) == Queue);
            DataGridView grid = Ui.Field<DataGridView>(dialog, "grd_Thresholds");
            // Clearing first drops any rows the dialog loaded from the model, so the grid holds
            // exactly the rows passed: start, end and colour, plus an empty fourth cell.
            grid.Rows.Clear();
            foreach (string[] row in rows)
                grid.Rows.Add(row[0], row[1], row[2], null);
            // Calls the save handler directly instead of clicking; the refusal test below shows
            // that a refused entry produces a captured message and leaves the model unsaved.
            Ui.Call(dialog, "Btnsave_Click", null, EventArgs.Empty);
        }

        /// <summary>The view's copy of a configured component: built from the model as LoadComponents does.</summary>
        static UCVisualComponent InView(VisualComponent model)
        {
            model.IsEnableListner = true;
            // The tests below rely on the returned copy following later CallCenter changes without
            // any further call.
            return model.ReturnVisualComponent(model);
        }

        static string Text(object owner, string label)
        {
            // dynamic lets one helper read Text from labels of different control types.
            return Ui.Field<dynamic>(owner, label).Text;
        }

        static System.Drawing.Color Colour(string name)
        {
            // Reads the static colour table by reflection, whether or not it is public, so the
            // expected colours are exactly the ones the components use.
            object colours = typeof(UCUnityDashboardBase).GetField("VisualColorDictionary", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).GetValue(null);
            return ((Dictionary<string, System.Drawing.Color>)colours)[name];
        }

        static System.Drawing.Color TitleColour(UCVisualComponent badge)
        {
            // A badge shows its threshold colour as the brush of its title text, which is what the
            // percentage tests compare.
            return Ui.Field<UCDashboardLabel>(badge, "ucDashboardLabel1").GetLabelComponent().AppearanceText.TextBrush.Color;
        }

        /// <summary>The colour of the gauge's threshold band the needle points into.</summary>
        static System.Drawing.Color NeedleBand(UCVisualComponent gauge)
        {
            float value = Ui.Field<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent>(gauge, "arcScaleNeedleComponent1").Value;
            // Picks the first range whose start and end, both inclusive, contain the needle value.
            // A value on a shared boundary takes the earlier range, and if no range matches, First
            // throws.
            return Ui.Field<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent>(gauge, "arcScaleComponent").Ranges.OfType<BaseRange>()
                .First(range => value >= range.StartValue && value <= range.EndValue).AppearanceRange.ContentBrush.Color;
        }

        [Fact]
        public void CountComponentsFollowTheirFigureAndChangeColourAtTheDialogsBoundary()
        {
            Ui.Run(() =>
            {
                CallCenter cc = Centre();
                // Reset, because the shared centre may still hold a figure from another test.
                cc.InboundTotalCalls = 0;
                UCBadge badge = new UCBadge();
                Configure(new BadgeThreshold(badge), "InboundCalls", new[] { "0", "4", "Green" }, new[] { "5", "9", "Red" });
                UCTileComponent tile = new UCTileComponent();
                Configure(new TileThreshold(tile), "InboundCalls", new[] { "0", "4", "Blue" }, new[] { "5", "9", "Orange" });
                Assert.Equal("InboundCalls", badge.objBadge.valueStat);
                Assert.Equal(new[] { Queue }, tile.objTile.CheckedQueueList);
                UCVisualComponent shownBadge = InView(badge.objBadge), shownTile = InView(tile.objTile);
                Form form = Host(shownBadge), other = Host(shownTile);

                // 4 is the top of the first row (0 to 4), so the badge keeps Green and the tile
                // keeps Blue.
                cc.InboundTotalCalls = 4;
                Assert.Equal("4", Text(shownBadge, "labelComponent1"));
                // OldBackColor holds the name of the last colour applied, not a Color value.
                Assert.Equal("Green", Ui.Field<string>(shownBadge, "OldBackColor"));
                Assert.Equal("4", Text(shownTile, "lbl_number"));
                Assert.Equal("Blue", Ui.Field<string>(shownTile, "OldBackColor"));
                // 5 is the start of the second row, so both components switch, to Red and Orange.
                cc.InboundTotalCalls = 5;
                Assert.Equal("5", Text(shownBadge, "labelComponent1"));
                Assert.Equal("Red", Ui.Field<string>(shownBadge, "OldBackColor"));
                Assert.Equal("5", Text(shownTile, "lbl_number"));
                Assert.Equal("Orange", Ui.Field<string>(shownTile, "OldBackColor"));
                form.Close();
                other.Close();

                // A half gauge's dialog opens on the colours saved and OK keeps them.
                UCHalfGauge gauge = new UCHalfGauge();
                // The colours are set on the model without using the dialog, so the dialog has to
                // load them; saving without edits must leave both unchanged.
                gauge.objHalfGauge.valueStat = "queueStaffedRatio";
                gauge.objHalfGauge.Color1 = "Green";
                gauge.objHalfGauge.Color2 = "Blue";
                gauge.objHalfGauge.CheckedQueueList.Add(Queue);
                HalfGaugeThreshold dialog = new HalfGaugeThreshold(gauge);
                dialog.Show();
                Ui.Call(dialog, "Btnsave_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Green", "Blue" }, new[] { gauge.objHalfGauge.Color1, gauge.objHalfGauge.Color2 });
            });
        }

        [Fact]
        public void PercentageComponentsFollowTheirFigureAndChangeColourAtTheDialogsBoundary()
        {
            Ui.Run(() =>
            {
                CallCenter cc = Centre();
                // The same two rows serve all three components: 0 to 49 is red and 50 to 100 is
                // green.
                string[] low = { "0", "49", "Red" }, high = { "50", "100", "Green" };
                UCPercentageBadge badge = new UCPercentageBadge();
                Configure(new PercentageBadgeThreshold(badge), "AnsweredCallsPercentage", low, high);
                UCFullGauge full = new UCFullGauge();
                Configure(new FullGaugeThreshold(full), "AnsweredCallsPercentage", low, high);
                UCPercentageHalfGauge half = new UCPercentageHalfGauge();
                Configure(new PercentageHalfGaugeThreshold(half), "AnsweredCallsPercentage", low, high);
                UCVisualComponent[] shown = { InView(badge.objBadge), InView(full.objFullGauge), InView(half.objPercentageHalfGauge) };
                Form[] forms = shown.Select(Host).ToArray();

                // 4 answered out of 10 gives 40%, inside the red row.
                cc.InboundAnsweredCalls = 4;
                cc.InboundTotalCalls = 10;
                Assert.Equal("40%", Text(shown[0], "labelComponent1"));
                Assert.Equal(Colour("Red"), TitleColour(shown[0]));
                Assert.Equal(Colour("Red"), NeedleBand(shown[1]));
                Assert.Equal(Colour("Red"), NeedleBand(shown[2]));
                // 6 out of 12 gives exactly 50%, the first value of the green row, so the boundary
                // falls in green.
                cc.InboundAnsweredCalls = 6;
                cc.InboundTotalCalls = 12;
                Assert.Equal("50%", Text(shown[0], "labelComponent1"));
                Assert.Equal(Colour("Green"), TitleColour(shown[0]));
                // The full gauge's needle sits on 50, which shows the percentage reaches the
                // needle and not only the label.
                Assert.Equal(50f, Ui.Field<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent>(shown[1], "arcScaleNeedleComponent1").Value);
                Assert.Equal(Colour("Green"), NeedleBand(shown[1]));
                Assert.Equal(Colour("Green"), NeedleBand(shown[2]));
                // A figure outside every threshold greys the badge, also after one inside.
                cc.InboundAnsweredCalls = 4;
                cc.InboundTotalCalls = 10;
                UCPercentageBadge partial = new UCPercentageBadge();
                Configure(new PercentageBadgeThreshold(partial), "AnsweredCallsPercentage", high);
                UCVisualComponent shownPartial = InView(partial.objBadge);
                forms = forms.Concat(new[] { Host(shownPartial) }).ToArray();
                // Opaque light grey, 211 on each channel, which this test expects outside every
                // threshold.
                System.Drawing.Color grey = System.Drawing.Color.FromArgb(255, 211, 211, 211);
                Assert.Equal(grey, TitleColour(shownPartial));
                // 6 out of 12 is 50%, inside green; 4 out of 10 is 40%, so the badge must return
                // to grey instead of keeping green.
                foreach (int answered in new[] { 6, 4 })
                {
                    cc.InboundAnsweredCalls = answered;
                    cc.InboundTotalCalls = answered + 6;
                    Assert.Equal(answered == 6 ? Colour("Green") : grey, TitleColour(shownPartial));
                }
                foreach (Form form in forms)
                    form.Close();
            });
        }
    
        /// <summary>
        /// Depth-first walk that yields each matching control before searching its children, so the
        /// results follow tree order and include matches nested inside other matches.
        /// </summary>
        static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T found in Find<T>(child))
                    yield return found;
            }
        }

        [Fact]
        public void ChartsFollowTheQueuesFiguresAndTheSampledIntervals()
        {
            Ui.Run(() =>
            {
                CallCenter cc = Centre();
                // Drops earlier half-hour rows, so only this test's samples count.
                cc.HistoricalData30min.Rows.Clear();
                cc.InboundTotalCalls = 3;
                // Baseline sample at 09:00 with 3 calls in total.
                cc.SampleHistoricalData(SampleDuration.Thirty, new TimeSpan(9, 0, 0), 2);
                UCLineChart line = (UCLineChart)InView(new LineChart { valueStatDescription = "InboundCalls", Is30Minute = true, Header = "", CheckedQueueList = { Queue } });
                UCPieChart pie = (UCPieChart)InView(new PieChart { valueStat = "InboundCalls", CheckedQueueList = { Queue } });
                UCDonut donut = (UCDonut)InView(new Doughnut { ValueStat = "InboundCalls", CheckedQueueList = { Queue } });
                Form[] forms = new UCVisualComponent[] { line, pie, donut }.Select(Host).ToArray();

                // Calls 10 to 13 are sampled at 09:30, 10:00, 10:30 and 11:00, because the offset
                // is 30 minutes times (calls minus 9).
                foreach (int calls in new[] { 10, 11, 12, 13 })
                {
                    cc.InboundAnsweredCalls = calls - 2;
                    cc.InboundMissedCalls = 2;
                    cc.InboundTotalCalls = calls;
                    cc.SampleHistoricalData(SampleDuration.Thirty, new TimeSpan(9, 0, 0).Add(TimeSpan.FromMinutes(30 * (calls - 9))), 2);
                }
                // The last two intervals (the Charting page's count), each with its own calls.
                Assert.Equal(new object[] { new TimeSpan(10, 0, 0), 1, new TimeSpan(10, 30, 0), 1 },
                    line.objLineChart.HistoricalData.Rows.Cast<System.Data.DataRow>().SelectMany(row => row.ItemArray).ToArray());
                // Pie and donut show the current figures from the last pass of the loop (13
                // calls): 11 answered and 2 missed.
                foreach (UCGroupChart chart in new UCGroupChart[] { pie, donut })
                    Assert.Equal(new[] { 11.0, 2.0 }, chart.GetChartControl().Series[0].Points.Cast<DevExpress.XtraCharts.SeriesPoint>().Select(point => point.Values[0]));
                foreach (Form form in forms)
                    form.Close();
            });
        }

        [Fact]
        public void EachThresholdDialogRefusesWhatItsChecksRefuse()
        {
            Ui.Run(() =>
            {
                Centre();
                // Looks up the translated message for a tag, then clears the captured messages, so
                // each check sees only its own dialog's output.
                Func<string, bool> refused = tag =>
                {
                    bool seen = Ui.SawMessage(WallBoardApp.Instance.GetLanguageTagValue(tag));
                    Ui.Messages.Clear();
                    return seen;
                };
                Ui.Messages.Clear();
                UCBadge badge = new UCBadge();
                UCPercentageBadge percentageBadge = new UCPercentageBadge();
                UCFullGauge full = new UCFullGauge();
                UCPercentageHalfGauge half = new UCPercentageHalfGauge();
                UCTileComponent tile = new UCTileComponent();
                // The rows 0 to 10 and 10 to 20 share the value 10, which the badge dialog refuses
                // as already entered.
                Configure(new BadgeThreshold(badge), "InboundCalls", new[] { "0", "10", "Red" }, new[] { "10", "20", "Green" });
                Assert.True(refused("DisplayTemplate.ThresholdAlreadyEntered"));
                // A row with a start but an empty end.
                Configure(new TileThreshold(tile), "InboundCalls", new[] { "5", "", "Red" });
                Assert.True(refused("DisplayTemplate.ThresholdEnterEndValue"));
                // An end of 101 goes past the percentage range.
                Configure(new PercentageBadgeThreshold(percentageBadge), "AnsweredCallsPercentage", new[] { "0", "101", "Red" });
                Assert.True(refused("DisplayTemplate.ThresholdPercentValidation"));
                // A start above the end.
                Configure(new FullGaugeThreshold(full), "AnsweredCallsPercentage", new[] { "60", "40", "Red" });
                Assert.True(refused("DisplayTemplate.ThresholdStartValue"));
                // An end that is not a number.
                Configure(new PercentageHalfGaugeThreshold(half), "AnsweredCallsPercentage", new[] { "0", "x", "Red" });
                Assert.True(refused("DisplayTemplate.ThresholdValidation"));
                // A row with no colour.
                Configure(new TileThreshold(tile), "queueAverageWaitTime", new[] { "00:00:00", "00:01:00", null });
                Assert.True(refused("DisplayTemplate.IncorrectThreshold"));
                // A chart dialog refused for want of a data source stays open with what was typed.
                DonutChartThreshold donut = new DonutChartThreshold(new UCDonut());
                // This dialog's save handler is btnsave_Click, with a lower-case s, unlike the
                // single-value dialogs.
                donut.Show();
                Ui.Field<TextBox>(donut, "txt_Name").Text = "Calls";
                CheckedListBox sources = Ui.Field<CheckedListBox>(donut, "list_datasource");
                for (int i = 0; i < sources.Items.Count; i++)
                    sources.SetItemChecked(i, false);
                Ui.Call(donut, "btnsave_Click", null, EventArgs.Empty);
                Assert.True(refused("View.SelectOneDatasource"));
                Assert.True(donut.Visible);
                Assert.Equal("Calls", Ui.Field<TextBox>(donut, "txt_Name").Text);
                donut.Close();
                // Nothing was saved into any of the models.
                Assert.All(new SingleValueComponent[] { badge.objBadge, percentageBadge.objBadge, full.objFullGauge, half.objPercentageHalfGauge, tile.objTile }, model => Assert.Null(model.valueStat));
                // Time thresholds of a tile are hh:mm:ss and pass.
                Configure(new TileThreshold(tile), "queueAverageWaitTime", new[] { "00:00:00", "00:01:00", "Red" });
                // The same tile dialog that refused a row without a colour accepts hh:mm:ss values
                // once a colour is given, and stores the end text as typed.
                Assert.Equal("queueAverageWaitTime", tile.objTile.valueStat);
                Assert.Equal("00:01:00", tile.objTile.IconThresholdList.Single().End);
            });
        }

        [Fact]
        public void EveryComponentIsAddedFromItsBandsMenuRemovedAndKeptInTheSavedTemplate()
        {
            Ui.Run(() =>
            {
                Centre();
                WallBoardApp app = WallBoardApp.Instance;
                // The previous login user is put back at the end, because this value lives on the
                // shared application object; a user is filled in only when none is set.
                string user = app.LastLoginUser;
                app.LastLoginUser = user ?? "graph@example.test";
                // Uses the first available layout; Single below requires the editor to show
                // exactly one horizontal band and one fixed band.
                VisualTemplate template = new VisualTemplate("Graph template", app.LayoutTemplateDictionary.Keys.First(), true);
                ChartingTemplateForm editor = new ChartingTemplateForm(new UCManageDisplayTemplate(), template);
                editor.Show();
                UCHorizontalBand row = Find<UCHorizontalBand>(editor).Single();
                UCFixedBand fixedBand = Find<UCFixedBand>(editor).Single();

                row.AddTile_Click(null, null);
                row.AddBadge_Click(null, null);
                row.AddPercentageBadge_Click(null, null);
                // With three components already added, eight more badges would make eleven; the
                // band stops at ten and shows its limit message.
                for (int i = 0; i < 8; i++)
                    row.AddBadge_Click(null, null);
                Assert.True(Ui.SawMessage(app.GetLanguageTagValue("VisualDisplayTemplate.Band.LimitValidation")));
                Assert.Equal(10, row.objTableLayoutPanel.Controls.Count);
                Assert.Equal(10, row.ObjBand.ComponentsList.Count);
                UCBadge last = Find<UCBadge>(row).Last();
                // Removing the last badge must drop it from both the panel and the band's model,
                // so the two stay in step at nine.
                Ui.Call(last, "Remove_Click", null, EventArgs.Empty);
                Assert.Equal(9, row.ObjBand.ComponentsList.Count);
                Assert.Equal(9, row.objTableLayoutPanel.Controls.Count);

                // Each fixed-band handler adds one component; the expected names show which model
                // class each one creates, for example AddFullGauge_Click creates a Gauge.
                foreach (string add in new[] { "AddBar_Click", "AddBarLine_Click", "AddDonut_Click", "AddFullGauge_Click", "AddHalfGauge_Click", "AddLine_Click", "AddPie_Click", "AddPercHalfGauge_Click" })
                    Ui.Call(fixedBand, add, null, EventArgs.Empty);
                Assert.Equal(new[] { "StackedBarChart", "BarLineChart", "Doughnut", "Gauge", "HalfGauge", "LineChart", "PieChart", "PercentageHalfGauge" }, fixedBand.ObjBand.ComponentsList.Select(c => c.GetType().Name));

                Ui.Field<TextBox>(editor, "txtbx_Name").Text = template.Title;
                // Adds the test queue to the editor's private list of default data sources before
                // saving.
                Ui.Field<List<string>>(editor, "defaultDatasourceLocalList").Add(Queue);
                Ui.Call(editor, "btn_save_Click", null, EventArgs.Empty);
                // Clearing the cached list makes LoadVisualDisplayTemplates read the templates
                // again, so the checks below see what was saved and not the objects still in
                // memory.
                app.VisualTemplateList = null;
                app.LoadVisualDisplayTemplates();
                Band saved = app.GetChartingTemplateByID(template.Id).BandList[0];
                Assert.IsType<Tile>(saved.BandList[0].ComponentsList[0]);
                // Of the nine row components, exactly one badge is a percentage badge; plain and
                // percentage badges are both saved as Badge and told apart by the flag.
                Assert.Single(saved.BandList[0].ComponentsList.OfType<Badge>(), badge => badge.IsPercentageBadge);
                Assert.Equal(9, saved.BandList[0].ComponentsList.Count);
                // Eight, one for each fixed-band handler called above.
                Assert.Equal(8, saved.BandList[1].ComponentsList.Count);
                app.LastLoginUser = user;
            });
        }

        [Fact]
        public void DayViewSettingsOpenFromTheDayViewChart()
        {
            Ui.Run(() =>
            {
                UCContactCenterStackedBarChart chart = new UCContactCenterStackedBarChart();
                Form form = Host(chart);
                bool opened = false;
                // A WinForms Timer ticks through the UI message loop, so it can fire while the
                // handler's dialog is open. Each tick records whether the dialog is visible and
                // closes it, which lets the call below return.
                Timer close = new Timer { Interval = 200 };
                close.Tick += (sender, e) =>
                {
                    foreach (DayViewSettings settings in Application.OpenForms.OfType<DayViewSettings>().ToList())
                    {
                        opened = settings.Visible;
                        settings.Close();
                    }
                };
                close.Start();
                Ui.Call(chart, "btnSettings_Click", null, EventArgs.Empty);
                close.Stop();
                Assert.True(opened);
                form.Close();
            });
        }
    }
}
