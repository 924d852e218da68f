using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGauges.Core.Model;
using Xunit;

namespace UnityDashboard.Tests
{
    // D13, D20, D21: the graphical view's components, their threshold dialogs and the bands' menus.
    public class GraphicalViewTests
    {
        const string Queue = "w10-graphical@example.test";

        static CallCenter Centre()
        {
            Dictionary<string, CallCenter> centres = WallBoardApp.Instance.BWCallCenterDictionary;
            if (!centres.ContainsKey(Queue))
                centres[Queue] = new CallCenter { LoginId = Queue, Name = "Graphical" };
            return centres[Queue];
        }

        static Form Host(Control control)
        {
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
            grid.Rows.Clear();
            foreach (string[] row in rows)
                grid.Rows.Add(row[0], row[1], row[2], null);
            Ui.Call(dialog, "Btnsave_Click", null, EventArgs.Empty);
        }

        /// <summary>The view's copy of a configured component: built from the model as LoadComponents does.</summary>
        static UCVisualComponent InView(VisualComponent model)
        {
            model.IsEnableListner = true;
            return model.ReturnVisualComponent(model);
        }

        static string Text(object owner, string label)
        {
            return Ui.Field<dynamic>(owner, label).Text;
        }

        static System.Drawing.Color Colour(string name)
        {
            object colours = typeof(UCUnityDashboardBase).GetField("VisualColorDictionary", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).GetValue(null);
            return ((Dictionary<string, System.Drawing.Color>)colours)[name];
        }

        static System.Drawing.Color TitleColour(UCVisualComponent badge)
        {
            return Ui.Field<UCDashboardLabel>(badge, "ucDashboardLabel1").GetLabelComponent().AppearanceText.TextBrush.Color;
        }

        /// <summary>The colour of the gauge's threshold band the needle points into.</summary>
        static System.Drawing.Color NeedleBand(UCVisualComponent gauge)
        {
            float value = Ui.Field<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent>(gauge, "arcScaleNeedleComponent1").Value;
            return Ui.Field<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent>(gauge, "arcScaleComponent").Ranges.OfType<BaseRange>()
                .First(range => value >= range.StartValue && value <= range.EndValue).AppearanceRange.ContentBrush.Color;
        }

        [Fact]
        public void CountComponentsFollowTheirFigureAndChangeColourAtTheDialogsBoundary()
        {
            Ui.Run(() =>
            {
                CallCenter cc = Centre();
                cc.InboundTotalCalls = 0;
                UCBadge badge = new UCBadge();
                Configure(new BadgeThreshold(badge), "InboundCalls", new[] { "0", "4", "Green" }, new[] { "5", "9", "Red" });
                UCTileComponent tile = new UCTileComponent();
                Configure(new TileThreshold(tile), "InboundCalls", new[] { "0", "4", "Blue" }, new[] { "5", "9", "Orange" });
                Assert.Equal("InboundCalls", badge.objBadge.valueStat);
                Assert.Equal(new[] { Queue }, tile.objTile.CheckedQueueList);
                UCVisualComponent shownBadge = InView(badge.objBadge), shownTile = InView(tile.objTile);
                Form form = Host(shownBadge), other = Host(shownTile);

                cc.InboundTotalCalls = 4;
                Assert.Equal("4", Text(shownBadge, "labelComponent1"));
                Assert.Equal("Green", Ui.Field<string>(shownBadge, "OldBackColor"));
                Assert.Equal("4", Text(shownTile, "lbl_number"));
                Assert.Equal("Blue", Ui.Field<string>(shownTile, "OldBackColor"));
                cc.InboundTotalCalls = 5;
                Assert.Equal("5", Text(shownBadge, "labelComponent1"));
                Assert.Equal("Red", Ui.Field<string>(shownBadge, "OldBackColor"));
                Assert.Equal("5", Text(shownTile, "lbl_number"));
                Assert.Equal("Orange", Ui.Field<string>(shownTile, "OldBackColor"));
                form.Close();
                other.Close();
            });
        }

        [Fact]
        public void PercentageComponentsFollowTheirFigureAndChangeColourAtTheDialogsBoundary()
        {
            Ui.Run(() =>
            {
                CallCenter cc = Centre();
                string[] low = { "0", "49", "Red" }, high = { "50", "100", "Green" };
                UCPercentageBadge badge = new UCPercentageBadge();
                Configure(new PercentageBadgeThreshold(badge), "AnsweredCallsPercentage", low, high);
                UCFullGauge full = new UCFullGauge();
                Configure(new FullGaugeThreshold(full), "AnsweredCallsPercentage", low, high);
                UCPercentageHalfGauge half = new UCPercentageHalfGauge();
                Configure(new PercentageHalfGaugeThreshold(half), "AnsweredCallsPercentage", low, high);
                UCVisualComponent[] shown = { InView(badge.objBadge), InView(full.objFullGauge), InView(half.objPercentageHalfGauge) };
                Form[] forms = shown.Select(Host).ToArray();

                cc.InboundAnsweredCalls = 4;
                cc.InboundTotalCalls = 10;
                Assert.Equal("40%", Text(shown[0], "labelComponent1"));
                Assert.Equal(Colour("Red"), TitleColour(shown[0]));
                Assert.Equal(Colour("Red"), NeedleBand(shown[1]));
                Assert.Equal(Colour("Red"), NeedleBand(shown[2]));
                cc.InboundAnsweredCalls = 6;
                cc.InboundTotalCalls = 12;
                Assert.Equal("50%", Text(shown[0], "labelComponent1"));
                Assert.Equal(Colour("Green"), TitleColour(shown[0]));
                Assert.Equal(50f, Ui.Field<DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent>(shown[1], "arcScaleNeedleComponent1").Value);
                Assert.Equal(Colour("Green"), NeedleBand(shown[1]));
                Assert.Equal(Colour("Green"), NeedleBand(shown[2]));
                foreach (Form form in forms)
                    form.Close();
            });
        }
    }
}
