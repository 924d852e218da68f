/*
 * Serves as the shared base for bands that lay several visual components out in a
 * TableLayoutPanel. Components go one per row when the runtime class is UCVerticalBand and one per
 * column when it is UCHorizontalBand. The constructor builds the grid and three context-menu
 * entries whose handlers are empty virtual methods for subclasses to fill. AddComponents places a
 * control in the next cell, resizes the grid's controls and reruns the click handler, which shows
 * the add entries only while the grid is empty. RemoveComponent works only for horizontal bands:
 * it clears the grid and rebuilds it from the band model's component list through ReDrawBand.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UnityDashboard
{

    /// <summary>
    ///     Class    : UCDirectionalBand 
    ///     Date     : 
    ///     Parameters: 
    ///     Return   : 
    ///     Desc.    : Super class of Horizontal and Vertical Band
    ///     Modified : 
    /// </summary>
    public partial class UCDirectionalBand : UCBand
    {
        /// <summary>
        /// Grid that holds the band's components; AddComponents, RemoveComponent and the visibility
        /// check all read its Controls and its row or column counts.
        /// </summary>
        public TableLayoutPanel objTableLayoutPanel;
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UCDirectionalBand()
        {
            try
            {
                InitializeComponent();
                this.Dock = DockStyle.Fill;
                objTableLayoutPanel = new TableLayoutPanel();
                objTableLayoutPanel.Dock = DockStyle.Fill;
                // Clicks on the grid rerun the visibility check, so the add entries follow whether
                // the band is empty at that moment.
                objTableLayoutPanel.Click += new System.EventHandler(UCDirectionalBand_Click);
                // Attaches the inherited ViewContextMenu, so the items added below and the
                // ContextMenu indexes used later refer to that one menu.
                this.ContextMenu = ViewContextMenu;
                // Each label is the CallButtonShowing.Plus tag text followed by a component name
                // tag; the tile label is joined without a separating space, while the other two
                // insert one.
                MenuItem objprogressBarMenuItem = ViewContextMenu.MenuItems.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Badge")).ToString());
                MenuItem objTileMenu = ViewContextMenu.MenuItems.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(WallBoardApp.Instance.GetLanguageTagValue("View.Tile")).ToString());
                MenuItem objHalfGuageMenu = ViewContextMenu.MenuItems.Add(new System.Text.StringBuilder(WallBoardApp.Instance.GetLanguageTagValue("CallButtonShowing.Plus")).Append(" " + WallBoardApp.Instance.GetLanguageTagValue("Menu.MyStatus.Percentage") + " " + WallBoardApp.Instance.GetLanguageTagValue("Graph.Badge")).ToString());
                // Hides the first three entries, which are the three just added when the inherited
                // menu starts empty; they stay hidden until the click handler finds the grid
                // empty.
                ContextMenu.MenuItems[0].Visible = false;
                ContextMenu.MenuItems[1].Visible = false;
                ContextMenu.MenuItems[2].Visible = false;
                // The handlers reach subclass overrides through virtual dispatch, so on the base
                // type itself choosing these entries adds nothing.
                objTileMenu.Click += new System.EventHandler(AddTile_Click);
                objprogressBarMenuItem.Click += new System.EventHandler(AddBadge_Click);
                objHalfGuageMenu.Click += new System.EventHandler(AddPercentageBadge_Click);
            }
            catch (Exception exception)
            {
                WallBoardApp.LogException("UCDirectionalBand", "UCDirectionalBand", exception);
            }
        }

        /// <summary>
        /// The add items of the menu; UCHorizontalBand and UCVerticalBand do the adding.
        /// </summary>
        public virtual void AddTile_Click(object sender, EventArgs e)
        {
        }

        public virtual void AddBadge_Click(object sender, EventArgs e)
        {
        }

        public virtual void AddPercentageBadge_Click(object sender, EventArgs e)
        {
        }

        private void UCDirectionalBand_Click(object sender, EventArgs e)
        {
            try
            {
                // Any control in the grid hides the three add entries and an empty grid shows
                // them, so this menu offers adding only while the band holds nothing.
                if (ContextMenu != null && ContextMenu.MenuItems.Count >= 2)
                {
                    if (objTableLayoutPanel.Controls.Count > 0)
                    {
                        ContextMenu.MenuItems[0].Visible = false;
                        ContextMenu.MenuItems[1].Visible = false;
                        ContextMenu.MenuItems[2].Visible = false;
                    }
                    else
                    {
                        ContextMenu.MenuItems[0].Visible = true;
                        ContextMenu.MenuItems[1].Visible = true;
                        ContextMenu.MenuItems[2].Visible = true;
                    }
                }
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCDirectionalBand", "UCDirectionalBand_Click", EX);
            }
        }
        /// <summary>
        ///     Class    : UCDirectionalBand 
        ///     Date     : 
        ///     Parameters: objcomponent, BandHeight
        ///     Return   : 
        ///     Desc.    : Parent control and resize it to its size
        ///     Modified : 
        /// </summary>
        /// <param name="objcomponent"></param>
        /// <param name="BandHeight"></param>
        public override void AddComponents(UCVisualComponent objcomponent, int BandHeight)
        {
            try
            {
                // Chooses the layout by runtime class name; a class with any other name gets no
                // cell placement, only the docking and resize below.
                if (this.GetType().Name == "UCVerticalBand")
                {
                    // Places the control in column 0 of the last existing row, then adds a 50
                    // percent row style.
                    objTableLayoutPanel.Controls.Add((Control)objcomponent, 0, objTableLayoutPanel.RowCount - 1);
                    objTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
                }
                else if (this.GetType().Name == "UCHorizontalBand")
                {
                    // For example, with ColumnCount 0 the first control lands in column 0 and the
                    // count becomes 1; the next lands in column 1 and the count becomes 2. With
                    // equal percent styles, n columns each get 1/n of the width.
                    objTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                    objTableLayoutPanel.Controls.Add((Control)objcomponent, objTableLayoutPanel.ColumnCount, 0);
                    objTableLayoutPanel.ColumnCount++;
                }
                objcomponent.Dock = DockStyle.Fill;
                objcomponent.BringToFront();
                // Resizes every control in the grid, not only the new one, with the height passed
                // in; ReDrawBand passes 0 here.
                ResizeComponents(objTableLayoutPanel.Controls, BandHeight);
                // Reruns the visibility check so the add entries hide now that the grid holds a
                // control.
                UCDirectionalBand_Click(null, null);
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCDirectionalBand", "AddComponents", EX);
            }
        }

        /// <summary>
        ///     Class    : UCDirectionalBand 
        ///     Date     : 
        ///     Return   : 
        ///     Desc.    : Remove a component from the horizontal band and redraw it
        ///     Modified : 
        /// </summary>

        public void RemoveComponent()
        {
            try
            {

                // Only horizontal bands are handled; for any other type this method does nothing.
                if (this.GetType().Name == "UCHorizontalBand")
                {
                    objTableLayoutPanel.ColumnCount--;
                    ChartingTemplateForm objChartForm = ParentForm as ChartingTemplateForm;
                    if (objChartForm.objVisualTemplate.IsAdd)
                    {
                        if (objTableLayoutPanel.ColumnCount == 0)
                            objTableLayoutPanel.Controls.Clear();
                    }
                    // The grid is emptied and its columns reset whatever the IsAdd branch did, so
                    // removal works by rebuilding. A component disappears only if it is gone from
                    // ObjBand.ComponentsList when ReDrawBand runs.
                    objTableLayoutPanel.Controls.Clear();
                    objTableLayoutPanel.ColumnCount = 0;
                    ReDrawBand();
                    // Resizes the rebuilt controls using the height of the grid's grandparent,
                    // since ReDrawBand added them with height 0.
                    ResizeComponents(objTableLayoutPanel.Controls, objTableLayoutPanel.Parent.Parent.Height);
                }


            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCDirectionalBand", "RemoveBadge", EX);
            }
        }

        private void ReDrawBand()
        {
            try
            {
                ChartingTemplateForm objChartForm = ParentForm as ChartingTemplateForm;
                // The cast holds because only the horizontal branch of RemoveComponent calls this.
                // Each model item is turned back into a control and appended through
                // AddComponents, which gives it the next column.
                foreach (VisualComponent objVisualCompItem in (this as UCHorizontalBand).ObjBand.ComponentsList)
                {
                    // A per-item try keeps one failing component from stopping the rest of the
                    // rebuild.
                    try
                    {
                        // Components flagged to use the default data source get their queue list
                        // replaced by the template's default list before the control is built.
                        // Without a ChartingTemplateForm parent the lists are left as they are.
                        if (objChartForm != null && objVisualCompItem.IsUseDefaultDataSource)
                        {
                            objVisualCompItem.CheckedQueueList.Clear();
                            objVisualCompItem.CheckedQueueList.AddRange(objChartForm.objVisualTemplate.DefaultDatasourceList);
                        }
                        UCVisualComponent objUCVisualComponent = objVisualCompItem.ReturnVisualComponent(objVisualCompItem);
                        AddComponents(objUCVisualComponent, 0);
                    }
                    catch (Exception EX)
                    {
                        WallBoardApp.LogException("UCDirectionalBand", "ReDrawBand-ForLoop", EX);
                    }
                }
            }
            catch (Exception EX)
            {
                WallBoardApp.LogException("UCDirectionalBand", "ReDrawBand", EX);
            }
        }

        #region Component Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose() and when it exists,
            // then lets the base class release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCDirectionalBand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCDirectionalBand";
            this.Size = new System.Drawing.Size(1108, 851);
            this.ResumeLayout(false);

        }
        #endregion


    }

}
