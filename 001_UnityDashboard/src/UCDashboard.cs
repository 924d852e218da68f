namespace UnityDashboard
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    /// <summary>
    /// UCDashboard class. You can use this control anywhere on your application.
    /// </summary>
    public partial class UCDashboard:UCUnityDashboardBase
    {
        /// <summary>
        /// The initialize user control wallboard.
        /// </summary>
        public UCWallboard ucWallboardUserCtrl;

        /// <summary>
        /// The initialize user control Charting.
        /// </summary>
        public UCChartingDashboard ucChartingDashboard;

        /// <summary>
        /// The timer
        /// </summary>        
        private readonly Timer timer;

        /// <summary>
        /// Initializes a new instance of the <see cref="UCDashboard"/> class.
        /// </summary>
        public UCDashboard()
        {
            // This must run first, because the labels and panels set below are created in it.
            InitializeComponent();
            timer = new Timer();
            ucWallboardUserCtrl = new UCWallboard();
            ucChartingDashboard = new UCChartingDashboard();
            lbl_networkLost.Text = "";
            // This label shows the current time despite its name, and ChangeNetworklost keeps it
            // updated.
            lbl_networkLost.Text = DateTime.Now.ToLongTimeString();
            lbl_networkLost.Font = new Font(WallBoardApp.ApplicationFont, 15.75f, FontStyle.Bold); 
            lbl_networkLost.ForeColor = Color.White;
            lbl_networkLost.Visible = true;
            lbl_summarystatistics.Font = new Font(WallBoardApp.ApplicationFont, 15.75f, FontStyle.Bold);
            lbl_summarystatistics.ForeColor = Color.White;
            lbl_CCMessage.Text = "";            
            lbl_CCMessage.Font = new Font(WallBoardApp.ApplicationFont, 12.25f, FontStyle.Regular);
            lbl_CCMessage.ForeColor = Color.White;
            lbl_CCMessage.Visible = false;
            this.btn_Minimize.Click += this.btn_Minimize_Click;
            // This runs Outer_Resize before the Resize hook is attached, so the unsubscribe in
            // there has no effect and the hook added below stays until the first resize. It must
            // stay after the two child controls are created, because Outer_Resize uses them.
            this.EnableMinimizeButton(false);
            this.btn_Close.Click += this.btn_Close_Click;
            this.timer.Tick += this.timer_Tick;
            // The banner follows the clock and the connection state every second while it shows.
            Timer bannerTimer = new Timer { Interval = 1000 };
            bannerTimer.Tick += (sender, e) => { if (Visible && IsHandleCreated) { ChangeNetworklost(!WallBoardApp.Instance.IsInternetAvailable, false); CCServerConnected(); } };
            bannerTimer.Start();
            ucWallboardUserCtrl.Dock = DockStyle.Fill;
            ucChartingDashboard.Dock = DockStyle.Fill;
            // Both children fill Outer and overlap, and BringToFront decides which one shows.
            // Controls.Add puts each new child behind the earlier ones, so the wallboard starts in
            // front.
            Outer.Controls.Add(ucWallboardUserCtrl);
            Outer.Controls.Add(ucChartingDashboard);
            this.Outer.Resize += new EventHandler(Outer_Resize);
        }
        public void Outer_Resize(Object sender, EventArgs e)
        {
            // This replaces the designer padding of (17, 6, 7, 6) each time the handler runs.
            Outer.Padding = new Padding(13,5,5,5);
            ViewMap objViewMap = null;
            if (WallBoardApp.Instance.SelectedWallBoardView != null)
            {
                objViewMap = WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard;
            }
            if (objViewMap != null)
            {                  
                if (objViewMap.IsCharting)
                {
                    ucChartingDashboard.ShowChartingViewInDashboard(objViewMap);
                    ucChartingDashboard.BringToFront();
                }
                else
                {
                    ucWallboardUserCtrl.ShowTabularViewInDashboard(objViewMap);
                    ucWallboardUserCtrl.BringToFront();
                }
            }
            // The handler removes itself, so only the first Resize of Outer redraws the current
            // view. Removal works with a new delegate because delegates compare equal by target
            // and method. Every call from EnableMinimizeButton also removes the hook, and removing
            // it when it is not attached does nothing.
            Outer.Resize -= new EventHandler(Outer_Resize);
        }
        /// <summary>
        /// Handles the Tick event of the timer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is the Windows Forms one, so Tick runs on the UI thread and can touch
            // controls directly.
            try
            {
                //Get the ViewMap for the selected View
                ViewMap objViewMap = WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard;
                //Initialize the DisplayTemplate and ChartingDisplay Template
                DisplayTemplate objCurrentTemplate = null;
                VisualTemplate objCurrentChartTemplate = null;
                if (objViewMap != null)
                {
                    //Check whether the ViewMap is charting or not.
                    if (objViewMap.IsCharting)
                    {
                        //Get the correspondg Chart template to the ViewMap 
                        objCurrentChartTemplate = WallBoardApp.Instance.GetChartingTemplateByID(objViewMap.DisplayTemplateID);
                    }
                    else
                    {
                        //Get the correspondg Display template to the ViewMap 
                        objCurrentTemplate = WallBoardApp.Instance.GetDisplayTemplateByID(objViewMap.DisplayTemplateID);
                    }
                    // The view only advances when the current view's template resolves. If the
                    // lookup fails, the same view stays on screen for every tick.
                    if (objCurrentTemplate != null || objCurrentChartTemplate != null)
                    {
                        //Get the selected view in the viewlist
                        int selectedIndex = WallBoardApp.Instance.ViewsToShowInDashboard.FindIndex(q => q.Name == objViewMap.Name);
                        //When it reaches the last ViewMap loop to first and start over again.
                        if (selectedIndex + 1 == WallBoardApp.Instance.ViewsToShowInDashboard.Count)
                        {
                           selectedIndex = -1;
                        }
                        // This guard is what keeps the [selectedIndex + 1] index from running past
                        // an empty list.
                        if (WallBoardApp.Instance.ViewsToShowInDashboard.Count() > 0)
                        {
                            //Check whether the ViewMap is converted from Chart Viewmap.
                            if (WallBoardApp.Instance.ViewsToShowInDashboard[selectedIndex + 1].IsCharting)
                            {
                                ucChartingDashboard.BringToFront();
                                //Load the ViewMap in Charting Dashboard
                                ucChartingDashboard.ShowChartingViewInDashboard(WallBoardApp.Instance.ViewsToShowInDashboard[selectedIndex + 1]);
                            }
                            else
                            {
                                ucWallboardUserCtrl.BringToFront();
                                //Load the ViewMap in Wallboard Dashboard
                                ucWallboardUserCtrl.ShowTabularViewInDashboard(WallBoardApp.Instance.ViewsToShowInDashboard[selectedIndex + 1]);
                            }
                        }                      
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "timer_Tick", ex);
            }
        }
        /// <summary>
        /// Method to  Set ViewName for the TableLayoutPanel2 Label.
        /// </summary>
        /// <param name="objViewMap">The object view map.</param>
        public void SetViewName(ViewMap objViewMap)
        {
            try
            {
                // While offline, the connection-dropped text is left in place. Only its visibility
                // follows the view below.
                if (WallBoardApp.Instance.IsInternetAvailable)
                {
                    lbl_summarystatistics.Text = objViewMap.Name;
                    lbl_summarystatistics.Padding = new Padding(0, 0, 0, 0);
                    lbl_summarystatistics.Font = new Font(WallBoardApp.ApplicationFont, 15.75f, FontStyle.Bold);
                }
                // This runs whether or not the internet is reachable. A null objViewMap throws and
                // is logged.
                lbl_summarystatistics.Visible = objViewMap.IsIncludeNameinDisplay;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "SetViewName", ex);
            }
        }

        public void ChangeNetworklost(bool Status,bool NetDoublecheck)
        {
            try
            {
                // Status true means the connection dropped. The view-name label is reused for the
                // warning, with a smaller font and 6 px of top padding to line it up.
                if (Status)
                {
                    lbl_summarystatistics.Visible = true;
                    lbl_summarystatistics.Text = WallBoardApp.Instance.GetLanguageTagValue("Prompt.ConnectionDropped");
                    lbl_summarystatistics.Font = new Font(WallBoardApp.ApplicationFont, 12.25f, FontStyle.Regular);
                    lbl_summarystatistics.Padding = new Padding(0, 6, 0, 0);
                }
                else
                {
                    // The view name is restored only once the internet is reachable. Until then
                    // the warning text stays.
                    if (WallBoardApp.Instance.IsInternetAvailable)
                    {
                        //Get the ViewMap for the selected View
                        ViewMap objViewMap = null;
                        if (WallBoardApp.Instance.SelectedWallBoardView != null)
                        {
                            objViewMap = WallBoardApp.Instance.SelectedWallBoardView.ViewOfWallBoard;
                        }
                        if (objViewMap != null)
                        {
                            lbl_summarystatistics.Padding = new Padding(0, 0, 0, 0);
                            lbl_summarystatistics.Visible = objViewMap.IsIncludeNameinDisplay;
                            lbl_summarystatistics.Text = objViewMap.Name;
                            lbl_summarystatistics.Font = new Font(WallBoardApp.ApplicationFont, 15.75f, FontStyle.Bold);
                        }
                    }
                    // The double check runs only on the restored path, and only when the caller
                    // asks for it.
                    if (NetDoublecheck)
                    {
                        WallBoardApp.Instance.MainForm.IsConnectedToInternet();
                        WallBoardApp.LogInfo("when network available double checking weather there is internet or not." + "Called from Networkchange()");
                    }
                }
                // The clock label shows the time only when this method runs; the banner timer
                // runs it every second.
                if (WallBoardApp.Instance.ObjSettings.IsCurrentTimeRequired)
                {
                    lbl_networkLost.Visible = true;
                    lbl_networkLost.Font = new Font(WallBoardApp.ApplicationFont, 15.75f, FontStyle.Bold);
                    lbl_networkLost.ForeColor = Color.White;
                    lbl_networkLost.Text = DateTime.Now.ToLongTimeString();
                }
                else
                {
                    lbl_networkLost.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "ChangeNetworklost", ex);
            }
        }
        public void CCServerConnected()
        {
            try
            {
                // The warning shows when an assigned contact centre is not connected, or when
                // IMOverRiddenReceived is set. In every other case the middle column collapses.
                if ((WallBoardApp.Instance.IsContactCenterAssigned && !WallBoardApp.Instance.IsConnectedtoContactCenter) || WallBoardApp.Instance.IMOverRiddenReceived)
                {
                    // The server message is shown only while the internet is reachable. Without it
                    // the column stays hidden and the connection-dropped text in the left label is
                    // shown instead.
                    if (WallBoardApp.Instance.IsInternetAvailable)
                    {
                        // Invoke runs each step on the UI thread and blocks until it is done, so
                        // this method can be called from another thread. If the control has no
                        // handle yet, Invoke throws and the catch logs it.
                        this.Invoke(new CCSToastDelegate(() => tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Percent));
                        // 43 percent is the width the designer gives column 1, next to 37 and 20.
                        // Width 0 below hides the column, together with the message inside it.
                        this.Invoke(new CCSToastDelegate(() => tableLayoutPanel1.ColumnStyles[1].Width = 43));
                        this.Invoke(new CCSToastDelegate(() => lbl_CCMessage.Visible = true));
                        this.Invoke(new CCSToastDelegate(() => lbl_CCMessage.Text = WallBoardApp.Instance.GetLanguageTagValue("ContactCenter.NotConnectedToServer")));                                                
                    }

                    else
                    {
                        this.Invoke(new CCSToastDelegate(() => lbl_CCMessage.Visible = false));
                        this.Invoke(new CCSToastDelegate(() => tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Percent));
                        this.Invoke(new CCSToastDelegate(() => tableLayoutPanel1.ColumnStyles[1].Width = 0));

                    }
                }
                else
                {
                    this.Invoke(new CCSToastDelegate(() => lbl_CCMessage.Visible = false));
                    this.Invoke(new CCSToastDelegate(() => tableLayoutPanel1.ColumnStyles[1].SizeType = SizeType.Percent));
                    this.Invoke(new CCSToastDelegate(() => tableLayoutPanel1.ColumnStyles[1].Width = 0));
                    
                }

            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "CCServerConnected", ex);
            }
        }

        /// <summary>
        /// Control.Invoke takes a Delegate, and a lambda needs a named delegate type to convert to.
        /// This parameterless type serves every call below.
        /// </summary>
        private delegate void CCSToastDelegate();

        private void MinimizeFrumfullscreen()
        {
            WallBoardApp.Instance.MainForm.ShowHeaderPanel();
            EnableMinimizeButton(false);
        }
        /// <summary>
        /// Handles the Click event of the btn_Minimize control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btn_Minimize_Click(object sender, EventArgs e)
        {
            // isResize is set before the header panel is shown. The Escape key path below repeats
            // these same steps in this order, so keep the two in step.
            WallBoardApp.Instance.MainForm.isResize = true;
            MinimizeFrumfullscreen();
            WallBoardApp.Instance.ObjSettings.IsFullScreenState = false;
            WallBoardApp.Instance.ObjSettingsForm.SaveUserSettings();
        }
        /// <summary>
        /// Handles the Click event of the btn_Close control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Full-screen state is recorded as true and saved before Application.Exit, so the
            // setting is written before the app closes.
            WallBoardApp.Instance.ObjSettings.IsFullScreenState = true;
            WallBoardApp.Instance.ObjSettingsForm.SaveUserSettings();
            Application.Exit();
        }
        public void EnableMinimizeButton(bool value)
        {
            btn_Close.Enabled = value;
            btn_Close.Visible = value;
            btn_Minimize.Enabled = value;
            btn_Minimize.Visible = value;
            // The direct call redraws the current view at once. Null sender and args are passed
            // because Outer_Resize does not use them.
            Outer_Resize(null,null);
            // Focus only takes when the button is visible and enabled. With false it has no
            // effect.
            btn_Minimize.Focus();

        }
        /// <summary>
        /// Handles the Load event of the UCDashboard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void UCDashboard_Load(object sender, EventArgs e)
        {
            try
            {
                //Get the least priority ViewMap
                ViewMap LeastPriorityViewmap = null;
                // A tabular view takes priority at start-up. The first view of any kind is used
                // only when every view is a chart.
                LeastPriorityViewmap = WallBoardApp.Instance.ViewsToShowInDashboard.Where(view => !view.IsCharting).FirstOrDefault();
                if (LeastPriorityViewmap == null)
                {
                    LeastPriorityViewmap=WallBoardApp.Instance.ViewsToShowInDashboard.FirstOrDefault();
                }
                //Initialize the DisplayTemplate and ChartingDisplay Template
                DisplayTemplate objcurrentDisplayTemp = null;
                VisualTemplate objcurrentChartingTemplate = null;
                //Check whether the Viewmap list is empty 
                if (LeastPriorityViewmap != null)
                {
                    //Check whether the Viewmap is charting or not
                    if (LeastPriorityViewmap.IsCharting)
                    {
                        //Get the corresponding charting template
                        objcurrentChartingTemplate = WallBoardApp.Instance.GetChartingTemplateByID(LeastPriorityViewmap.DisplayTemplateID);
                    }
                    else
                    {
                        //Get the corresponding display template
                        objcurrentDisplayTemp = WallBoardApp.Instance.GetDisplayTemplateByID(LeastPriorityViewmap.DisplayTemplateID);
                    }
                    if (objcurrentDisplayTemp != null)
                    {
                        // No BringToFront here: unless the order was changed earlier, the
                        // wallboard is already in front from the order in which the children were
                        // added.
                        lbl_summarystatistics.Visible = true;
                        //Load the ViewMap in Wallboard Dashboard
                        ucWallboardUserCtrl.ShowTabularViewInDashboard(LeastPriorityViewmap);
                    }
                    else if (objcurrentChartingTemplate != null)
                    {                       
                        //Load the ViewMap in Charting Dashboard
                        ucChartingDashboard.ShowChartingViewInDashboard(LeastPriorityViewmap);
                        ucChartingDashboard.BringToFront();                       
                    }
                    
                }
                else
                {
                    lbl_summarystatistics.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "UCDashboard_Load", ex);
            }
        }
        /// <summary>
        /// Handles the VisibleChanged event of the UCDashboard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void UCDashboard_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // VisibleChanged fires on hide as well as show, so this whole block also runs when
                // the dashboard is hidden.
                if (WallBoardApp.Instance.ViewsToShowInDashboard.Count() == 0)
                {
                    // With no views to show, the child area is hidden and the name label is
                    // cleared. The menus are still rebound, because ViewMapList may hold views
                    // even when none are shown.
                    Outer.Visible = false;
                    lbl_summarystatistics.Visible=false;
                    ucChartingDashboard.ViewContextMenu = new ContextMenu();
                    BindContextMenu(ucChartingDashboard.ViewContextMenu);
                    ucWallboardUserCtrl.ViewContextMenu = new ContextMenu();
                    BindContextMenu(ucWallboardUserCtrl.ViewContextMenu);

                }
                else
                {
                    //Get the least priority Viewmap
                    ViewMap LeastPriorityViewmap = WallBoardApp.Instance.ViewsToShowInDashboard.FirstOrDefault();
                    //Initialize the DisplayTemplate and ChartingDisplay Template
                    DisplayTemplate objcurrentDisplayTemp = null;
                    VisualTemplate objcurrentChartingTemplate = null;
                    //Check whether LeastPriorityViewmap is not null
                    if (LeastPriorityViewmap != null)
                    {
                        //Get the corresponding Charting Template
                        if (LeastPriorityViewmap.IsCharting)
                        {
                            objcurrentChartingTemplate = WallBoardApp.Instance.GetChartingTemplateByID(LeastPriorityViewmap.DisplayTemplateID);
                        }
                        else
                        {
                            //Get the corresponding Display Template
                            objcurrentDisplayTemp = WallBoardApp.Instance.GetDisplayTemplateByID(LeastPriorityViewmap.DisplayTemplateID);
                        }
                        Outer.Visible = true;
                        lbl_summarystatistics.Visible = true;
                        if (objcurrentDisplayTemp != null)
                        {
                            //Load the ViewMap in Wallboard Dashboard
                            ucWallboardUserCtrl.ShowTabularViewInDashboard(LeastPriorityViewmap);
                            ucWallboardUserCtrl.BringToFront();                            
                        }
                        else if (objcurrentChartingTemplate != null)
                        {
                            //Load the ViewMap in Charting Dashboard
                            ucChartingDashboard.ShowChartingViewInDashboard(LeastPriorityViewmap);
                            ucChartingDashboard.BringToFront();
                        }
                        
                        else
                        {
                            //Loop up the Viewmap list
                            foreach (ViewMap objViewMap in WallBoardApp.Instance.ViewsToShowInDashboard)
                            {
                                try
                                {
                                    if (LeastPriorityViewmap.IsCharting)
                                    {
                                        objcurrentChartingTemplate = WallBoardApp.Instance.GetChartingTemplateByID(objViewMap.DisplayTemplateID);
                                    }
                                    else
                                    {
                                        objcurrentDisplayTemp = WallBoardApp.Instance.GetDisplayTemplateByID(objViewMap.DisplayTemplateID);
                                    }
                                    if (objcurrentDisplayTemp != null)
                                    {
                                        //Load the ViewMap in Wallboard Dashboard
                                        ucWallboardUserCtrl.ShowTabularViewInDashboard(objViewMap);
                                        ucWallboardUserCtrl.BringToFront();                                        
                                    }
                                    else if (objcurrentChartingTemplate != null)
                                    {
                                        //Load the ViewMap in Charting Dashboard
                                        ucChartingDashboard.ShowChartingViewInDashboard(objViewMap);
                                        ucChartingDashboard.BringToFront();
                                    }                                    
                                }
                                catch (Exception exInner)
                                {
                                    WallBoardApp.LogException("UCDashboard", "UCDashboard_VisibleChanged-Innerloop ViewMapList", exInner);
                                }
                            }
                        }
                        //Check whether the Viewmap belongs to the charting or not
                        if (LeastPriorityViewmap.IsCharting)
                        {
                            // Only the menu of the first view's kind is rebuilt here. The other
                            // child keeps whatever menu it had before.
                            ucChartingDashboard.ViewContextMenu = new ContextMenu();
                            BindContextMenu(ucChartingDashboard.ViewContextMenu);
                        }
                        else
                        {
                            ucWallboardUserCtrl.ViewContextMenu = new ContextMenu();
                            BindContextMenu(ucWallboardUserCtrl.ViewContextMenu);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "UCDashboard_VisibleChanged", ex);
            }
        }
        /// <summary>
        /// Sets the timer duration.
        /// </summary>
        /// <param name="objWallBoardView">The obj wall board view.</param>
        public void SetTimerDuration(WallBoardView objWallBoardView)
        {
            try
            {
                // This tests ViewMapList, not ViewsToShowInDashboard, so a single configured view
                // turns cycling off whatever the dashboard list holds.
                if (WallBoardApp.Instance.ViewMapList.Count == 1)
                {
                    //Set the Interval for Timer
                    timer.Interval = objWallBoardView.ViewOfWallBoard.DisplayDuration * 1000;
                    // Stopping here means a single view stays on screen without cycling.
                    timer.Enabled = false;
                    timer.Stop();
                }
                else
                {
                    //Set the Interval for Timer using the DisplayDuration
                    timer.Interval = objWallBoardView.ViewOfWallBoard.DisplayDuration * 1000;
                    timer.Enabled = true;
                    timer.Start();
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "SetTimerDuration", ex);
            }
        }
        /// <summary>
        /// Binds the context menu.
        /// </summary>
        /// <param name="ViewContextMenu">The ViewContextMenu.</param>
        public void BindContextMenu(ContextMenu ViewContextMenu)
        {
            try
            {
                if ((WallBoardApp.Instance.ViewMapList != null) && (WallBoardApp.Instance.ViewMapList.Count() == 1))
                {
                    // This new menu is local. The caller's ViewContextMenu property keeps the
                    // empty menu it passed, while this control's ContextMenu gets the new one.
                    ViewContextMenu = new ContextMenu();
                    this.ContextMenu = ViewContextMenu;
                }
                else
                {
                    //Initialize the DisplayTemplate and ChartingDisplay Template
                    DisplayTemplate objCurrentTemplate = null;
                    VisualTemplate objCurrentChartTemplate = null;
                    //Loop up the Viewmap list
                    foreach (ViewMap objViewMap in WallBoardApp.Instance.ViewMapList)
                    {
                        try
                        {
                            //Check whether the Viewmap is charting or not
                            if (objViewMap.IsCharting)
                            {
                                //Get the corresponding Charting Template
                                objCurrentChartTemplate = WallBoardApp.Instance.GetChartingTemplateByID(objViewMap.DisplayTemplateID);
                            }
                            else
                            {
                                //Get the corresponding Display Template
                                objCurrentTemplate = WallBoardApp.Instance.GetDisplayTemplateByID(objViewMap.DisplayTemplateID);
                            }
                            if (objCurrentTemplate != null || objCurrentChartTemplate != null)
                            {
                                //Binding each viewmap to the context menu
                                MenuItem menuItem = ViewContextMenu.MenuItems.Add(objViewMap.Name);
                                menuItem.Click += new EventHandler(this.ContextMenuItemClickHandler);
                            }
                        }
                        catch (Exception exInner)
                        {
                            WallBoardApp.LogException("UCDashboard", "BindContextMenu()foreachloop", exInner);
                        }
                    }
                    this.ContextMenu = ViewContextMenu;
                }
                
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "BindContextMenu()", ex);
            }
        }
        /// <summary>
        /// Context Menu Item Click Handler to reassign the view in selected Lower Control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ContextMenuItemClickHandler(object sender, EventArgs e)
        {
            try
            {
                MenuItem objClickedMenu = (sender as MenuItem);
                // A sender that is not a MenuItem gives null, and the exception is logged below.
                string strViewName = objClickedMenu.Text;
                //Get the ViewMap By view Name
                ViewMap objViewMap = GetViewMapByName(strViewName);
                if (objViewMap != null)
                {
                    //Check whether the ViewMap is charting or not
                    if (objViewMap.IsCharting)
                    {
                        //Load the ViewMap in Charting Dashboard
                        ucChartingDashboard.ShowChartingViewInDashboard(objViewMap);
                        ucChartingDashboard.BringToFront();
                    }
                    else
                    {
                        //Load the ViewMap in Wallboard Dashboard
                        ucWallboardUserCtrl.ShowTabularViewInDashboard(objViewMap);
                        ucWallboardUserCtrl.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "ContextMenuItemClickHandler", ex);
            }
        }
        /// <summary>
        /// Method to get the ViewMap by the View Name
        /// </summary>
        /// <param name="strViewName">Name of the STR view.</param>
        /// <returns>ViewMap object</returns>
        private ViewMap GetViewMapByName(string strViewName)
        {
            ViewMap objReturnViewMap = null;
            try
            {
                //Loop up the Viewmap list
                foreach (ViewMap objViewMap in WallBoardApp.Instance.ViewMapList)
                {
                    // A view with a null Name throws here, and the throw is logged without
                    // stopping the search of the remaining views.
                    try
                    {
                        //Check whether the Viewmap name matches the Selected Viewmap name
                        if (objViewMap.Name.Equals(strViewName))
                        {
                            objReturnViewMap = objViewMap;
                            break;
                        }
                    }
                    catch (Exception exInner)
                    {
                        WallBoardApp.LogException("UCDashboard", "GetViewMapByName()foreach", exInner);
                    }
                }
                return objReturnViewMap;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "GetViewMapByName", ex);
                return objReturnViewMap;
            }
        }
        /// <summary>
        /// Processes the command key.
        /// </summary>
        /// <param name="msg">The WINMSG.</param>
        /// <param name="keyData">The key data.</param>
        /// <returns>True for Escape key</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                //Capture the Escape key event after clicking on the Full Screen
                if (keyData == Keys.Escape)
                {
                    //Minimize the Full Screen
                    WallBoardApp.Instance.MainForm.isResize = true;
                    MinimizeFrumfullscreen();
                    WallBoardApp.Instance.ObjSettings.IsFullScreenState = false;
                    WallBoardApp.Instance.ObjSettingsForm.SaveUserSettings();                   
                    // Returning true marks Escape as handled, so it is not processed any further.
                    // Other keys go to the base handling.
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCDashboard", "ProcessCmdKey", ex);
                // If leaving full screen throws, false lets the key carry on as unhandled.
                return false;
            }
        }
    }
}
