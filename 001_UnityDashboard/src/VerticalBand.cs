/*
 * Lets a vertical band hold only tiles and badges.
 */
using System;

namespace UnityDashboard
{
    public class VerticalBand : Band
    {
        public override void AddComponent(VisualComponent visualComponent)
        {
            // Compares exact runtime types, so a subclass of Tile or Badge is also rejected.
            if (visualComponent.GetType() != typeof(Tile) && visualComponent.GetType() != typeof(Badge))
            {
                throw new Exception("Illegal type");
            }
            ComponentsList.Add(visualComponent);
        }
    }
}
