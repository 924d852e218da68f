/*
 * Turns a stored visual template into live dashboard controls. ShowChartingViewInDashboard finds
 * the template for a view, disposes whatever the previous view built and calls DrawTemplate.
 * DrawTemplate then walks the template's band tree through DrawTemplateSplitBands and
 * DrawChildBand, which call each other recursively. Each branch band becomes a DevExpress split
 * container and each leaf band becomes a band control filled by LoadComponents. The size fields
 * are shared across that recursion and are saved and restored around each half. The two lists
 * record every created control so that RemoveComponents can unregister and dispose them before the
 * next view is drawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UnityDashboard
{
    /// <summary>
    /// Main Dashboard user control for build up display template
    /// </summary>
    public class UCChartingDashboard : UCUnityDashboardBase
    {
        /// <summary>
        /// Every visual component created by LoadComponents, kept so that RemoveComponents can
        /// unregister it from its data object and dispose it.
        /// </summary>
        private List<UCVisualComponent> UCVisualComponentList { get; set; }

        /// <summary>
        /// Every split container created by createNewSplitControl, kept so that RemoveComponents
        /// can dispose it.
        /// </summary>
        private List<DevExpress.XtraEditors.SplitContainerControl> SplitContainerControlList { get; set; }


        /// <summary>
        /// Defining context menu
        /// </summary>
        public ContextMenu ViewContextMenu;
        /// <summary>
        /// Mirror of the template's root band, rebuilt by DrawTemplate; DrawChildBand adds freshly
        /// created child bands to it as the tree is drawn.
        /// </summary>
        private Band rootTemplateBand;


        /// <summary>
        /// UI drawing related varriables
        /// </summary>
        private int BandWidth;
        /// <summary>
        /// BandWidth and BandHeight hold the space given to the band now being drawn; the four half
        /// fields hold the two halves computed at the most recent split, so all six change as the
        /// recursion descends.
        /// </summary>
        private int BandHeight;
        private int FirstHalfWidth;
        private int FirstHalfHeight;
        private int SecondHalfHeight;
        private int SecondHalfWidth;
        /// <summary>
        /// Numbers split containers in creation order and is reset by DrawTemplate, so the first
        /// container created for a template gets the text "1", which ReSetSize looks for.
        /// </summary>
        int Counter = 0;
        /// <summary>
        /// Full size passed to DrawTemplate, read again by ReSetSize to restore the starting
        /// dimensions.
        /// </summary>
        Size objSize;
        /// <summary>
        /// Template found for the current view; LoadComponents copies its default data sources into
        /// components.
        /// </summary>
        VisualTemplate objVisualTemplate;
        /// <summary>
        /// Defining components on a usercontrol
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default usercontrol constructor
        /// </summary>
        public UCChartingDashboard()
        {
            InitializeComponent();
            UCVisualComponentList = new List<UCVisualComponent>();
            SplitContainerControlList = new List<DevExpress.XtraEditors.SplitContainerControl>();
        }

        /// <summary>
        /// Loading view components on usercontrol 
        /// </summary>
        /// <param name="objViewMap">Object for drawing Template on usercontrol</param>
        public void ShowChartingViewInDashboard(ViewMap objViewMap)
        {
            try
            {
                // Layout stays suspended while the old controls are cleared and the new tree is
                // built, so the control is not laid out for each added child.
                this.SuspendLayout();
                WallBoardView objWallBoardView = new WallBoardView(objViewMap);
                // The new view is published as the selected one before any checks, so it is set
                // even when nothing is redrawn below.
                WallBoardApp.Instance.SelectedWallBoardView = objWallBoardView;
                if (objWallBoardView.ViewOfWallBoard.DisplayTemplateID != null)
                {
                    objVisualTemplate = WallBoardApp.Instance.GetChartingTemplateByID(objWallBoardView.ViewOfWallBoard.DisplayTemplateID);
                    if (objVisualTemplate != null)
                    {
                        // Redrawing happens only when the view names a template, that template
                        // exists, and the display duration is positive; otherwise the controls
                        // already shown stay in place.
                        if (objWallBoardView.ViewOfWallBoard.DisplayDuration > 0)
                        {
                            if (WallBoardApp.Instance.MainForm.ucDashboardusercontrol != null)
                            {
                                WallBoardApp.Instance.MainForm.ucDashboardusercontrol.SetTimerDuration(objWallBoardView);
                                WallBoardApp.Instance.MainForm.ucDashboardusercontrol.SetViewName(objViewMap);
                            }

                            // Old components are unregistered and disposed before the collections
                            // are cleared, because Controls.Clear alone would not unhook them from
                            // their data objects.
                            RemoveComponents();
                            this.Controls.Clear();
                            UCVisualComponentList.Clear();
                            SplitContainerControlList.Clear();
                            // The template is sized to the parent container, so nothing is drawn
                            // while this control has no parent or the template has no bands.
                            if (objVisualTemplate.BandList.Count > 0 && this.Parent != null)
                                DrawTemplate(objVisualTemplate.BandList[0], this.Parent.Size);
                        }
                    }
                }
                this.ResumeLayout();
            }
            catch (Exception tEx)
            {
                WallBoardApp.LogException("UCChartingDashboard", "ShowChartingViewInDashboard", tEx);
            }
        }

        #region mouseclick
        /// <summary>
        /// Moouclick event on usercontrol
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCChartingDashboard_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A new menu is created on each right click and handed to the main dashboard
                    // control to fill.
                    ViewContextMenu = new ContextMenu();
                    WallBoardApp.Instance.MainForm.ucDashboardusercontrol.BindContextMenu(this.ViewContextMenu);
                }
            }
            catch (Exception tEx)
            {
                WallBoardApp.LogException("UCChartingDashboard", "UCChartingDashboard_MouseClick", tEx);
            }
        }
        #endregion

        #region Methods for drawing
        /// <summary>
        /// Method for drawing Template Band on a usercontrol
        /// </summary>
        /// <param name="rootBand"></param>
        public void DrawTemplate(Band rootBand, Size Size)
        {
            try
            {
                // Docking to fill keeps the drawn template matching the parent whose size was
                // passed in.
                this.Dock = DockStyle.Fill;
                // Create a root band control based on the user-selected type.              
                switch (rootBand.GetType().Name)
                {
                    case "VerticalBand":
                        rootTemplateBand = new VerticalBand();
                        break;
                    case "HorizontalBand":
                        rootTemplateBand = new HorizontalBand();
                        break;
                    default:
                        // Only a vertical or horizontal root is accepted; the exception is caught
                        // and logged below, so nothing is drawn.
                        throw new ArgumentException(
                            "Root band must be either Vertical or Horizontal.");
                }
                // The root's own type decides the leaf control type if the root has no children,
                // since DrawTemplateSplitBands switches on the mirror band's type for leaves.
                rootTemplateBand.percentageSplitDistance = rootBand.percentageSplitDistance;
                // All six size fields start at the full size, for example 1000 by 500, and the
                // counter restarts, so a redraw does not inherit values from the previous
                // template.
                objSize = Size;
                // Initialize the band size and offset.
                BandWidth = objSize.Width;
                BandHeight = objSize.Height;
                FirstHalfWidth = objSize.Width;
                FirstHalfHeight = objSize.Height;
                SecondHalfWidth = objSize.Width;
                SecondHalfHeight = objSize.Height;
                Counter = 0;
                this.Controls.Clear();
                DrawTemplateSplitBands(rootBand, rootTemplateBand, this.Controls);
            }
            catch (Exception tEx)
            {
                WallBoardApp.LogException("UCChartingDashboard", "DrawTemplate", tEx);
            }
        }

        /// <summary>
        /// this method will iterate through the eisting Template layout and draw the whole template UI
        /// </summary>
        /// <param name="existingBand">template band to iterate</param>
        /// <param name="newBand">Ui newly created band for template</param>
        /// <param name="controlCollection">controls container</param>
        private void DrawTemplateSplitBands(Band existingBand, Band newBand, ControlCollection controlCollection)
        {
            try
            {
                // Create and configure a band panel and its split container control.
                if (existingBand.BandList.Count > 0)
                {
                    // The container comes back with BeginInit and SuspendLayout already called;
                    // EndInit and ResumeLayout below close them once both halves are filled.
                    DevExpress.XtraEditors.SplitContainerControl panel = createNewSplitControl();
                    panel.Dock = DockStyle.Fill;
                    Counter = Counter + 1;
                    // The text records the creation order, so the first split drawn for a template
                    // reads "1".
                    panel.Text = Counter.ToString();
                    newBand.percentageSplitDistance = existingBand.percentageSplitDistance;
                 
                    // A vertical band divides the width into left and right panels, and a
                    // horizontal band divides the height into top and bottom panels.
                    switch (existingBand.GetType().Name)
                    {
                        case "VerticalBand":
                            panel.Horizontal = true;
                            // Example: BandWidth 1000 and a split of 40 give a splitter at
                            // (int)(1000 * 0.4) = 400, so the first half is 400 wide and the
                            // second 1000 - 400 = 600, both keeping the current height.
                            panel.SplitterPosition = (int)(BandWidth * (existingBand.percentageSplitDistance / 100f));
                            // The panel has not been added to any collection yet, so Parent is
                            // null here and the current BandHeight is used.
                            FirstHalfHeight = panel.Parent == null ? BandHeight : panel.Parent.Height;
                            FirstHalfWidth = panel.SplitterPosition;
                            SecondHalfHeight = FirstHalfHeight;
                            SecondHalfWidth = BandWidth - FirstHalfWidth;
                            break;
                        case "HorizontalBand":
                            panel.Horizontal = false;
                            // Example: a 400 by 500 area split at 50 gives a splitter at 250, so
                            // both halves are 400 wide and 250 high.
                            panel.SplitterPosition = (int)(BandHeight * (existingBand.percentageSplitDistance / 100f));
                            FirstHalfHeight = panel.SplitterPosition;
                            FirstHalfWidth = panel.Parent == null ? BandWidth : panel.Parent.Width;
                            SecondHalfHeight = BandHeight - FirstHalfHeight;
                            SecondHalfWidth = FirstHalfWidth;
                            break;
                        default:
                            throw new ArgumentException(
                                "Branch bands must be either Vertical or Horizontal.");
                    }
                    // The second half's size is saved in locals first, because drawing the first
                    // child changes the shared size fields before the second child is drawn.
                    int panel2Height = SecondHalfHeight;
                    int panel2Width = SecondHalfWidth;
                    BandHeight = FirstHalfHeight;
                    // The first child is drawn inside the first half's dimensions, so its own
                    // splitter positions are computed from that smaller area.
                    BandWidth = FirstHalfWidth;
                    // Only the first two entries of the branch's band list are drawn, as the first
                    // and second panels.
                    DrawChildBand(newBand, panel.Panel1, existingBand.BandList[0]);
                    // ReSetSize acts only on the container numbered "1", putting the fields back
                    // to the full size and that container's halves.
                    ReSetSize(panel);
                    // The saved second-half size is restored so the second child is laid out in
                    // its own area rather than in whatever the first child's recursion left
                    // behind.
                    BandHeight = panel2Height;
                    BandWidth = panel2Width;
                    DrawChildBand(newBand, panel.Panel2, existingBand.BandList[1]);
                    // Ends the initialization and layout suspension started in
                    // createNewSplitControl, without forcing an immediate layout.
                    panel.EndInit();
                    panel.ResumeLayout(false);
                    // The splitter is fixed, so the user cannot drag it away from the percentage
                    // set by the template.
                    panel.IsSplitterFixed = true;
                    // The container is added to its parent collection only after both halves are
                    // filled.
                    controlCollection.Add(panel);
                }
                // if existing band is leaf node than draw components on it
                else
                {
                    UCBand objUCBand = null;
                    // The leaf control type follows the mirror band created by DrawChildBand,
                    // which has the same type as the template's child band.
                    switch (newBand.GetType().Name)
                    {
                        case "VerticalBand":
                            objUCBand = new UCVerticalBand(existingBand);
                            break;
                        case "HorizontalBand":
                            objUCBand = new UCHorizontalBand(existingBand);
                            break;
                        case "FixedBand":
                            objUCBand = new UCFixedBand(existingBand);
                            break;
                        case "RootedBand":
                            objUCBand = new UCRootedBand(existingBand);
                            break;
                        default:
                            throw new ArgumentException(
                                "Leaf bands must be either Vertical, Horizontal or Fixed.");
                    }
                    // Components are loaded before the band is docked and added, so they are in
                    // place when it first appears in the parent.
                    LoadComponents(objUCBand, existingBand);
                    objUCBand.Dock = DockStyle.Fill;
                    controlCollection.Add(objUCBand);
                }
            }
            catch (Exception tEx)
            {
                WallBoardApp.LogException("UCChartingDashboard", "DrawTemplateSplitBands", tEx);
            }
        }

        /// <summary>
        /// this method will reset the required size for calculatiing UI size
        /// </summary>
        /// <param name="control">Base usercontrol</param>
        private void ReSetSize(DevExpress.XtraEditors.SplitContainerControl control)
        {
            try
            {
                // Acts only on the first container drawn for the template; other containers leave
                // the fields unchanged.
                if (control.Text == "1")
                {
                    // All fields are restored to the size given to DrawTemplate before the halves
                    // are worked out again.
                    BandWidth = this.objSize.Width;
                    BandHeight = this.objSize.Height;
                    FirstHalfWidth = this.objSize.Width;
                    FirstHalfHeight = this.objSize.Height;
                    SecondHalfWidth = this.objSize.Width;
                    SecondHalfHeight = this.objSize.Height;
                    // Horizontal is true for containers made from vertical bands, so this mirrors
                    // the VerticalBand branch of DrawTemplateSplitBands, and the else part mirrors
                    // the HorizontalBand branch.
                    if (control.Horizontal)
                    {

                        FirstHalfHeight = control.Parent == null ? BandHeight : control.Parent.Height;
                        FirstHalfWidth = control.SplitterPosition;
                        SecondHalfHeight = FirstHalfHeight;
                        SecondHalfWidth = BandWidth - FirstHalfWidth;
                    }
                    else
                    {
                        FirstHalfHeight = control.SplitterPosition;
                        FirstHalfWidth = control.Parent == null ? BandWidth : control.Parent.Width;
                        SecondHalfHeight = BandHeight - FirstHalfHeight;
                        SecondHalfWidth = FirstHalfWidth;
                    }
                }
            }
            catch (Exception tEx)
            {
                WallBoardApp.LogException("UCChartingDashboard", "ReSetSize", tEx);
            }
        }

        /// <summary>
        /// this method will draw new child of the existing template
        /// </summary>
        /// <param name="parentBand">Parent Band for template</param>
        /// <param name="panel">Base panel on which to draw </param>
        /// <param name="childBand">Child band for the template</param>
        private void DrawChildBand(Band parentBand, DevExpress.XtraEditors.SplitGroupPanel panel, Band childBand)
        {
            try
            {
                Band newBand;
                // Create the new child band.
                switch (childBand.GetType().Name)
                {
                    // The mirror band has the same concrete type as the template's child, which
                    // later decides the leaf control type.
                    case "VerticalBand":
                        newBand = new VerticalBand();
                        break;
                    case "HorizontalBand":
                        newBand = new HorizontalBand();
                        break;
                    case "FixedBand":
                        newBand = new FixedBand();
                        break;
                    case "RootedBand":
                        newBand = new RootedBand();
                        break;
                    default:
                        // Any other band type is logged by the catch below, and that half of the
                        // split is left empty.
                        throw new ArgumentException(
                            "Branch bands must be either Vertical or Horizontal.");
                }
                // Each new mirror band is appended to its parent, so the mirror tree grows in the
                // same order as the template is drawn.
                parentBand.BandList.Add(newBand);
                // Recursion into the child draws into the given panel's controls, either as a
                // nested split container or as a leaf band control.
                DrawTemplateSplitBands(childBand, newBand, panel.Controls);
            }
            catch (Exception tEx)
            {
                WallBoardApp.LogException("UCChartingDashboard", "DrawChildBand", tEx);
            }
        }


        /// <summary>
        /// this method willl load the components on usercontrol and will also map with dataset
        /// </summary>
        /// <param name="objUCBand">usercontrol</param>
        /// <param name="objLeafBand">leaf band to load components</param>
        private void LoadComponents(
            UCBand objUCBand, Band objLeafBand)
        {
            try
            {
                foreach (VisualComponent item in objLeafBand.ComponentsList)
                {
                    // Listening is switched on for each component before its control is created.
                    item.IsEnableListner = true;
                    // Each component has its own try block, so one failing component is logged and
                    // the rest of the band still loads.
                    try
                    {
                        // A component set to use the default data source has its checked queue
                        // list replaced by the template's defaults rather than added to.
                        if (objVisualTemplate != null && item.IsUseDefaultDataSource == true)
                        {
                            item.CheckedQueueList.Clear();
                            item.CheckedQueueList.AddRange(objVisualTemplate.DefaultDatasourceList);
                        }
                        UCVisualComponent objVisualComponent;
                        // A rooted band whose first component is named contactcentergrid, ignoring
                        // case, passes BandHeight, which is the height this leaf received from the
                        // split above it.
                        if (objUCBand.GetType().Name == "UCRootedBand" && objLeafBand.ComponentsList[0].GetType().Name.ToLower() == "contactcentergrid")
                        {
                            objVisualComponent = item.ReturnVisualComponent(item, BandHeight);
                        }
                        else
                            objVisualComponent = item.ReturnVisualComponent(item);
                        // Every band type ends up calling AddComponents with 0 as its second
                        // argument.
                        if (objUCBand.GetType().Name == "UCHorizontalBand")
                        {
                            objUCBand.AddComponents(objVisualComponent, 0);
                        }
                        else if (objUCBand.GetType().Name == "UCVerticalBand")
                        {
                            objUCBand.AddComponents(objVisualComponent, 0);
                        }
                        else if (objUCBand.GetType().Name != "UCHorizontalBand" && objUCBand.GetType().Name != "UCVerticalBand")
                            objUCBand.AddComponents(objVisualComponent, 0);
                        // The component and its host both get this control's context menu, so a
                        // right click anywhere on it shows the same menu.
                        if (objVisualComponent.Parent != null)
                        {
                            objVisualComponent.Parent.ContextMenu = this.ContextMenu;
                        }
                        objVisualComponent.ContextMenu = this.ContextMenu;
                        // Recording the component here is what lets RemoveComponents unregister
                        // and dispose it on the next view change.
                        UCVisualComponentList.Add(objVisualComponent);
                    }
                    catch (Exception tEx)
                    {
                        WallBoardApp.LogException("UCChartingDashboard", "LoadComponents-ForLoop", tEx);
                    }
                }
                // The band control gets the same menu, so a right click in an empty area of the
                // band also shows it.
                objUCBand.ContextMenu = this.ContextMenu;
            }
            catch (Exception tEx)
            {
                WallBoardApp.LogException("UCChartingDashboard", "LoadComponents", tEx);
            }
        }
        /// <summary>
        /// this method will create new split control for base panel 
        /// </summary>
        /// <returns>Base usercontrol</returns>
        private DevExpress.XtraEditors.SplitContainerControl createNewSplitControl()
        {
            DevExpress.XtraEditors.SplitContainerControl panel = new DevExpress.XtraEditors.SplitContainerControl();
            try
            {
                // BeginInit and SuspendLayout are left open here; DrawTemplateSplitBands closes
                // them once both halves are filled.
                panel.BeginInit();
                panel.SuspendLayout();
                panel.Dock = DockStyle.Fill;
                panel.Panel1.Appearance.BackColor = Color.White;
                panel.Panel2.Appearance.BackColor = Color.White;
            }
            catch (Exception tEx)
            {
                WallBoardApp.LogException("UCChartingDashboard", "createNewSplitControl", tEx);
                createNewSplitControl();

            }
            // Every container returned is tracked, so RemoveComponents can dispose it even if its
            // drawing later fails.
            SplitContainerControlList.Add(panel);
            return panel;
        }
        /// <summary>
        /// Method for dispose all the controls on user control using loop
        /// </summary>
        private void RemoveComponents()
        {
            try
            {
                // Each component is unregistered from the data object it was built from before it
                // is disposed; the switch uses the exact type name.
                for (int i = 0; i < UCVisualComponentList.Count; i++)
                {
                    UCVisualComponent objTemp = UCVisualComponentList[i];
                    try
                    {
                        // A type not listed here is neither unregistered nor disposed, but its
                        // slot is still set to null below.
                        switch (objTemp.GetType().Name)
                        {
                            case "UCBadge":
                                UCBadge objBadge = (UCBadge)objTemp;
                                objBadge.objBadge.UnRegisterVisualComponent(objBadge);
                                objBadge.Dispose();
                                break;
                            case "UCPercentageBadge":
                                UCPercentageBadge objPercentageBadge = (UCPercentageBadge)objTemp;
                                objPercentageBadge.objBadge.UnRegisterVisualComponent(objPercentageBadge);
                                objPercentageBadge.Dispose();
                                break;
                            case "UCTileComponent":
                                UCTileComponent objTileComponent = (UCTileComponent)objTemp;
                                objTileComponent.objTile.UnRegisterVisualComponent(objTileComponent);
                                objTileComponent.Dispose();
                                break;
                            case "UCDonut":
                                UCDonut objDonut = (UCDonut)objTemp;
                                objDonut.ObjDoughnut.UnRegisterVisualComponent(objDonut);
                                objDonut.Dispose();
                                break;
                            case "UCPieChart":
                                UCPieChart objPieChart = (UCPieChart)objTemp;
                                objPieChart.objPieChart.UnRegisterVisualComponent(objPieChart);
                                objPieChart.Dispose();
                                break;
                            case "UCFullGauge":
                                UCFullGauge objFullGauge = (UCFullGauge)objTemp;
                                objFullGauge.objFullGauge.UnRegisterVisualComponent(objFullGauge);
                                objFullGauge.Dispose();
                                break;
                            case "UCPercentageHalfGauge":
                                UCPercentageHalfGauge objPercentageHalfGauge = (UCPercentageHalfGauge)objTemp;
                                objPercentageHalfGauge.objPercentageHalfGauge.UnRegisterVisualComponent(objPercentageHalfGauge);
                                objPercentageHalfGauge.Dispose();
                                break;
                            case "UCHalfGauge":
                                UCHalfGauge objHalfGauge = (UCHalfGauge)objTemp;
                                objHalfGauge.objHalfGauge.UnRegisterVisualComponent(objHalfGauge);
                                objHalfGauge.Dispose();
                                break;
                            case "UCLineChart":
                                UCLineChart objLineChart = (UCLineChart)objTemp;
                                objLineChart.objLineChart.UnRegisterVisualComponent(objLineChart);
                                objLineChart.Dispose();
                                break;
                            case "UCBarLineChart":
                                UCBarLineChart objBarLineChart = (UCBarLineChart)objTemp;
                                objBarLineChart.objBarLineChart.UnRegisterVisualComponent(objBarLineChart);
                                objBarLineChart.Dispose();
                                break;
                            case "UCContactCenterStackedBarChart":
                                UCContactCenterStackedBarChart objContactCenterStackedBarChart = (UCContactCenterStackedBarChart)objTemp;
                                objContactCenterStackedBarChart.contactCenterStackedBarChart.UnRegisterVisualComponent(objContactCenterStackedBarChart);
                                objContactCenterStackedBarChart.Dispose();
                                break;
                            case "UCContactCenterGrid":
                                UCContactCenterGrid objContactCenterGrid = (UCContactCenterGrid)objTemp;
                                objContactCenterGrid.contactCenterGrid.UnRegisterVisualComponent(objContactCenterGrid);
                                objContactCenterGrid.Dispose();
                                break;
                        }
                    }
                    catch (Exception tEx)
                    {
                        // A failure on one component is logged and the loop moves on to the next
                        // one.
                        WallBoardApp.LogException("UCChartingDashboard", "RemoveComponents-ForLoop", tEx);
                    }
                    // Each slot is set to null after its component is handled, whether or not that
                    // succeeded.
                    UCVisualComponentList[i] = null;
                }
                // Split containers are disposed after the visual components, once their contents
                // have been released.
                for (int i = 0; i < SplitContainerControlList.Count; i++)
                {
                    try
                    {
                        SplitContainerControlList[i].Dispose();
                        SplitContainerControlList[i] = null;
                    }
                    catch (Exception tEx)
                    {
                        WallBoardApp.LogException("UCChartingDashboard", "RemoveComponents-disposeSplitters", tEx);
                        continue;
                    }
                }
                // Both lists are emptied so the next template starts with no leftover entries.
                UCVisualComponentList.Clear();
                SplitContainerControlList.Clear();
            }
            catch (Exception tEx)
            {
                WallBoardApp.LogException("UCChartingDashboard", "RemoveComponents", tEx);
            }
        }
        #endregion
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleparam = base.CreateParams;
                // The composited extended style makes Windows paint this control and its children
                // together with double buffering, which reduces flicker when many nested charts
                // repaint.
                handleparam.ExStyle |= 0x02000000;    // WS_EX_COMPOSITED       
                return handleparam;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer container components are disposed only on an explicit dispose, not on the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// initializing usercontrol
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCChartingDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "UCChartingDashboard";
            this.Size = new System.Drawing.Size(992, 533);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UCChartingDashboard_MouseClick);
            this.ResumeLayout(false);

        }
    }
}
