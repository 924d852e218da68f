/*
 * Abstract node of a serializable layout tree. Each band holds child bands and the visual
 * components placed in it, and each subclass decides in AddComponent how a component joins the
 * band.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read a BandList holding any of these four
    /// subclasses.
    /// </summary>
    [XmlInclude(typeof(VerticalBand))]
    [XmlInclude(typeof(HorizontalBand))]
    [XmlInclude(typeof(FixedBand))]
    [XmlInclude(typeof(RootedBand))]
    public abstract class Band
    {
        public List<Band> BandList;
        public List<VisualComponent> ComponentsList;
        public float percentageSplitDistance;

        public Band()
        {
            BandList = new List<Band>();
            ComponentsList = new List<VisualComponent>();
        }

        public abstract void AddComponent(VisualComponent visualComponent);

        private void Control_SplitterMoved(object sender, EventArgs e)
        {
            var control = (SplitContainerControl)sender;
            float width = control.Parent == null ? control.Width : control.Parent.Width;
            float height = control.Parent == null ? control.Height : control.Parent.Height;
            var parentSize = control.Horizontal ? width : height;
            percentageSplitDistance = (((float)control.SplitterPosition * 100) / parentSize);
        }
    }
}
