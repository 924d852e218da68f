/*
 * Builds an on-screen layout from a tree of Band objects by nesting DevExpress
 * SplitContainerControls. DrawTemplate sizes the whole area and starts a recursive walk:
 * DrawTemplateSplitBands turns each band with children into a split control, and DrawChildBand
 * creates an empty band of the child's type and descends into the matching panel. Bands without
 * children become UCBand controls filled with visual components by LoadComponents. The walk also
 * builds rootTemplateBand, a parallel tree that holds band types and split percentages but no
 * components. The size fields are shared across the recursion, so the order in which they are set,
 * saved and restored decides each panel's splitter position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace UnityDashboard
{
    public class UCVisualDisplayTemplate : UCUnityDashboardBase
    {
        /// <summary>
        /// Parallel tree built by the last DrawTemplate call; it mirrors band types, child order
        /// and percentageSplitDistance, but its leaves carry no components.
        /// </summary>
        public Band rootTemplateBand;
        /// <summary>
        /// Snapshot used by RevertVisualTemplate; ClearControls empties it, and after that a revert
        /// does nothing because it requires Count &gt; 0.
        /// </summary>
        public List<Band> OldBandList;
        /// <summary>
        /// Every component control created by LoadComponents, kept so ClearControls can release
        /// tiles and drop references.
        /// </summary>
        List<UCVisualComponent> UCVisualComponentList { get; set; }
        /// <summary>
        /// Numbers split controls in the order they are created, depth first; the outermost split
        /// gets 1, which ReSetSize looks for through control.Text.
        /// </summary>
        int Counter = 0;
        ChartingTemplateForm ObjChartingTemplateForm;
        /// <summary>
        /// Width and height of the band being drawn, in pixels; splitter positions are computed
        /// from these, and each recursion level overwrites them.
        /// </summary>
        int BandWidth;
        int BandHeight;
        int FirstHalfWidth;
        int FirstHalfHeight;
        int SecondHalfHeight;
        int SecondHalfWidth;
        Size objSize;
        private System.ComponentModel.IContainer components = null;
        public UCVisualDisplayTemplate()
        {
            InitializeComponent();
            UCVisualComponentList = new List<UCVisualComponent>();
        }
        /// <summary>
        /// Clears any previous layout and redraws from rootBand. Only a Vertical or Horizontal root
        /// is accepted; any other type throws, the exception is logged, and the control is left
        /// unchanged.
        /// </summary>
        public void DrawTemplate(Band rootBand, Size Size, ChartingTemplateForm objChartingTemplateForm)
        {
            try
            {
                ObjChartingTemplateForm = objChartingTemplateForm;
                this.Dock = DockStyle.Fill;
                switch (rootBand.GetType().Name)
                {
                    case "VerticalBand":
                        rootTemplateBand = new VerticalBand();
                        break;
                    case "HorizontalBand":
                        rootTemplateBand = new HorizontalBand();
                        break;
                    default:
                        throw new ArgumentException("Root band must be either Vertical or Horizontal.");
                }
                rootTemplateBand.percentageSplitDistance = rootBand.percentageSplitDistance;
                // Every size field starts at the full area, so the first split measures its
                // percentage against the whole Size.
                objSize = Size;
                BandWidth = objSize.Width;
                BandHeight = objSize.Height;

                FirstHalfWidth = objSize.Width;
                FirstHalfHeight = objSize.Height;

                SecondHalfWidth = objSize.Width;
                SecondHalfHeight = objSize.Height;

                // Resetting the counter lets the outermost split of this draw be numbered 1 again.
                Counter = 0;
                this.Controls.Clear();
                DrawTemplateSplitBands(rootBand, rootTemplateBand, this.Controls);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCVisualDisplayTemplate", "DrawTemplate", ex);
            }
        }
        /// <summary>
        /// Draws existingBand into controlCollection and fills newBand as its copy. A band with
        /// children is treated as a two-way split that reads BandList[0] and BandList[1]. If there
        /// is only one child, the index throws, the split is logged and is never added. A band with
        /// no children becomes a leaf control.
        /// </summary>
        private void DrawTemplateSplitBands(Band existingBand, Band newBand, Control.ControlCollection controlCollection)
        {
            try
            {
                if (existingBand.BandList.Count > 0)
                {
                    Counter++;

                    // The control comes back inside BeginInit and SuspendLayout; EndInit and
                    // ResumeLayout are called further down, after both panels have been filled.
                    var control = createNewSplitControl();
                    control.Dock = DockStyle.Fill;
                    control.Text = Counter.ToString();
                    newBand.percentageSplitDistance = existingBand.percentageSplitDistance;

                    switch (existingBand.GetType().Name)
                    {
                        case "VerticalBand":
                            // A VerticalBand puts its panels side by side. Example: BandWidth 800,
                            // BandHeight 600 and 25 percent give a splitter at 200, a 200x600
                            // first panel and a 600x600 second panel.
                            control.Horizontal = true;
                            control.SplitterPosition = (int)(BandWidth * (existingBand.percentageSplitDistance / 100f));
                            // The control is added to controlCollection only at the end of this
                            // branch, so it has no parent yet and the height falls back to
                            // BandHeight.
                            FirstHalfHeight = control.Parent != null ? control.Parent.Height : BandHeight;
                            FirstHalfWidth = control.SplitterPosition;
                            SecondHalfHeight = FirstHalfHeight;
                            SecondHalfWidth = BandWidth - FirstHalfWidth;
                            break;
                        case "HorizontalBand":
                            control.Horizontal = false;
                            // A HorizontalBand stacks its panels. Example: BandHeight 600 and 50
                            // percent give a splitter at 300, so both panels are 300 high and span
                            // the full width.
                            control.SplitterPosition = (int)(BandHeight * (existingBand.percentageSplitDistance / 100f));
                            FirstHalfHeight = control.SplitterPosition;
                            FirstHalfWidth = control.Parent != null ? control.Parent.Width : BandWidth;

                            SecondHalfHeight = BandHeight - FirstHalfHeight;
                            SecondHalfWidth = FirstHalfWidth;
                            break;
                        default:
                            throw new ArgumentException("Branch bands must be either Vertical or Horizontal.");
                    }
                    //DrawBand
                    BandHeight = FirstHalfHeight;
                    BandWidth = FirstHalfWidth;
                    int savedSecondHalfHeight = SecondHalfHeight;
                    int savedSecondHalfWidth = SecondHalfWidth;
                    DrawChildBand(newBand, control.Panel1, existingBand.BandList[0]);
                    // Runs between the two children so that, for the outermost split, the shared
                    // sizes are rebuilt from objSize after the first subtree has changed them.
                    ReSetSize(control);

                    //DrawBand
                    BandHeight = savedSecondHalfHeight;
                    BandWidth = savedSecondHalfWidth;
                    DrawChildBand(newBand, control.Panel2, existingBand.BandList[1]);
                    control.EndInit();
                    control.ResumeLayout(false);
                    // Locks the splitter so the user cannot drag the proportions set from
                    // percentageSplitDistance.
                    control.IsSplitterFixed = true;
                    controlCollection.Add(control);
                }
                else
                {
                    UCBand ucBand = null;
                    // The leaf type is taken from newBand, which DrawChildBand created with the
                    // same type as existingBand (for the root, DrawTemplate did the same). A
                    // RootedBand is accepted here although the message lists only three types.
                    switch (newBand.GetType().Name)
                    {
                        case "VerticalBand":
                            ucBand = new UCVerticalBand(existingBand);
                            break;

                        case "HorizontalBand":
                            ucBand = new UCHorizontalBand(existingBand);
                            break;
                        case "FixedBand":
                            ucBand = new UCFixedBand(existingBand);
                            break;
                        case "RootedBand":
                            ucBand = new UCRootedBand(existingBand);
                            break;
                        default:
                            throw new ArgumentException("Leaf bands must be either Vertical, Horizontal or Fixed.");
                    }
                    LoadComponents(ucBand, existingBand);

                    ucBand.Dock = DockStyle.Fill;
                    controlCollection.Add(ucBand);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCVisualDisplayTemplate", "DrawTemplateSplitBands", ex);
            }
        }

        /// <summary>
        /// Acts only on the split whose Text is "1". It restores all size fields to the full area
        /// and recomputes both halves from that control's orientation and SplitterPosition, using
        /// the same rules as DrawTemplateSplitBands. Other splits leave the fields unchanged.
        /// </summary>
        private void ReSetSize(SplitContainerControl control)
        {
            try
            {
                if (control.Text == "1")
                {
                    BandWidth = objSize.Width;
                    BandHeight = objSize.Height;

                    FirstHalfWidth = objSize.Width;
                    FirstHalfHeight = objSize.Height;

                    SecondHalfWidth = objSize.Width;
                    SecondHalfHeight = objSize.Height;
                    if (control.Horizontal)
                    {
                        FirstHalfHeight = control.Parent != null ? control.Parent.Height : BandHeight;
                        FirstHalfWidth = control.SplitterPosition;
                        SecondHalfHeight = FirstHalfHeight;
                        SecondHalfWidth = BandWidth - FirstHalfWidth;
                    }
                    else
                    {
                        FirstHalfHeight = control.SplitterPosition;
                        FirstHalfWidth = control.Parent != null ? control.Parent.Width : BandWidth;

                        SecondHalfHeight = BandHeight - FirstHalfHeight;
                        SecondHalfWidth = FirstHalfWidth;
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCVisualDisplayTemplate", "DrawChildBand", ex);
            }
        }
        /// <summary>
        /// Creates an empty band of childBand's type and appends it to parentBand.BandList. Because
        /// the first child is drawn before the second, the copy keeps the same child order, then
        /// drawing continues into the panel. An unknown type is logged, and that panel stays empty.
        /// </summary>
        private void DrawChildBand(Band parentBand, SplitGroupPanel panel, Band childBand)
        {
            try
            {
                Band newBand;
                switch (childBand.GetType().Name)
                {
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
                        throw new ArgumentException("Branch bands must be either Vertical or Horizontal.");
                }
                parentBand.BandList.Add(newBand);
                DrawTemplateSplitBands(childBand, newBand, panel.Controls);
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCVisualDisplayTemplate", "DrawChildBand", ex);
            }
        }
        /// <summary>
        /// Turns each VisualComponent of a leaf band into a control and adds it at index 0 of the
        /// band. Each component has its own try, so one failure skips only that component.
        /// </summary>
        private void LoadComponents(UCBand objUCBand, Band objLeafBand)
        {
            try
            {
                foreach (VisualComponent objVisualComponent in objLeafBand.ComponentsList)
                {
                    // Turns off the component's listener flag before its control is built.
                    objVisualComponent.IsEnableListner = false;
                    try
                    {
                        // With a charting form present, components that use the default source
                        // have their queue list replaced by the template's DefaultDatasourceList
                        // instead of keeping their own selection.
                        if (ObjChartingTemplateForm != null && objVisualComponent.IsUseDefaultDataSource)
                        {
                            objVisualComponent.CheckedQueueList.Clear();
                            objVisualComponent.CheckedQueueList.AddRange(ObjChartingTemplateForm.objVisualTemplate.DefaultDatasourceList);
                        }
                        UCVisualComponent objUcCompnent = objVisualComponent.ReturnVisualComponent(objVisualComponent);
                        if (objUCBand.GetType().Name == "UCHorizontalBand")
                        {
                            objUCBand.AddComponents(objUcCompnent, 0);
                        }
                        else if (objUCBand.GetType().Name == "UCVerticalBand")
                        {
                            objUCBand.AddComponents(objUcCompnent, 0);
                        }
                        else if (objUCBand.GetType().Name != "UCHorizontalBand" && objUCBand.GetType().Name != "UCVerticalBand")
                        {
                            objUCBand.AddComponents(objUcCompnent, 0); ;
                        }
                        UCVisualComponentList.Add(objUcCompnent);
                    }
                    catch (Exception ex)
                    {
                        WallBoardApp.LogException("UCVisualDisplayTemplate", "LoadComponent-ForLoop", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCVisualDisplayTemplate", "LoadComponents", ex);
            }
        }
        /// <summary>
        /// Returns a white two-panel split that is still inside BeginInit and SuspendLayout; the
        /// caller has to end both calls.
        /// </summary>
        private SplitContainerControl createNewSplitControl()
        {
            SplitContainerControl control = new SplitContainerControl();
            try
            {
                control.BeginInit();
                control.SuspendLayout();
                control.Dock = DockStyle.Fill;
                control.Panel1.Appearance.BackColor = System.Drawing.Color.White;
                control.Panel2.Appearance.BackColor = System.Drawing.Color.White;
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCVisualDisplayTemplate", "createNewSplitControl", ex);
                createNewSplitControl();
            }
            return control;
        }
        /// <summary>
        /// Copies split percentages from Existingband into objBand, recursing into both children.
        /// Both trees must have the same shape and two children wherever BandList is not empty.
        /// </summary>
        private void SetPercentageSplitterDistance(Band objBand, Band Existingband)
        {
            try
            {
                objBand.percentageSplitDistance = Existingband.percentageSplitDistance;
                if (objBand.BandList.Count > 0)
                {
                    SetPercentageSplitterDistance(objBand.BandList[0], Existingband.BandList[0]);
                    SetPercentageSplitterDistance(objBand.BandList[1], Existingband.BandList[1]);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCVisualDisplayTemplate", "SetPercentageSplitterDistance", ex);
            }

        }
        /// <summary>
        /// A new template (IsAdd true) is added to the application list once, and the flag is
        /// cleared so later saves do not add it again. Every call then persists all templates.
        /// </summary>
        public void SaveVisualDisplayTemplate(VisualTemplate objVisualTemplate)
        {
            try
            {
                if (objVisualTemplate.IsAdd)
                {
                    objVisualTemplate.IsAdd = false;
                    WallBoardApp.Instance.VisualTemplateList.Add(objVisualTemplate);
                }
                WallBoardApp.Instance.SaveVisualDisplayTemplates();
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCVisualDisplayTemplate", "SaveVisualDisplayTemplate", ex);
            }
        }

        /// <summary>
        /// Only an existing template (IsAdd false) with a non-empty OldBandList snapshot is
        /// reverted: its BandList is replaced by OldBandList.Copy() and all templates are saved.
        /// </summary>
        public void RevertVisualTemplate(VisualTemplate objVisualTemplate)
        {
            try
            {
                if (objVisualTemplate.IsAdd == false)
                {
                    if (OldBandList != null && OldBandList.Count > 0)
                    {
                        objVisualTemplate.BandList = OldBandList.Copy();
                        WallBoardApp.Instance.SaveVisualDisplayTemplates();
                    }
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("UCVisualDisplayTemplate", "RevertVisualTemplate", ex);
            }
        }


        /// <summary>
        /// Tile components get ClearTile; every slot is nulled, and errors are ignored so one
        /// failure does not stop the rest. Afterwards the list, the revert snapshot and all child
        /// controls are cleared.
        /// </summary>
        public void ClearControls()
        {
            for (int index = 0; index < UCVisualComponentList.Count; index++)
            {
                try
                {
                    if (UCVisualComponentList[index].GetType().Name == "UCTileComponent")
                    {
                        ((UCTileComponent)UCVisualComponentList[index]).ClearTile();
                    }
                    UCVisualComponentList[index] = null;
                }
                catch (Exception)
                {
                }
            }
            UCVisualComponentList.Clear();
            if (OldBandList != null)
            {
                OldBandList.Clear();
            }
            this.Controls.Clear();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCVisualDisplayTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCVisualDisplayTemplate";
            this.Size = new System.Drawing.Size(766, 652);
            this.BackColor = System.Drawing.Color.White;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
