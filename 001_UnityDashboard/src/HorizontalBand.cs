/*
 * A band that accepts only badge and tile components.
 */
using System;
using System.Xml.Serialization;

namespace UnityDashboard
{
    public class HorizontalBand : Band
    {
        public override void AddComponent(VisualComponent visualComponent)
        {
            // Exact type comparison rejects subclasses of Badge or Tile; a null argument throws on
            // GetType.
            if (visualComponent.GetType() != typeof(Badge) && visualComponent.GetType() != typeof(Tile))
                throw new Exception("Illegal type");
            this.ComponentsList.Add(visualComponent);
        }
    }
}
