/*
 * Accepts any visual component into the band except exact Badge or Tile instances, which throw.
 * Subclasses of Badge or Tile pass, because the check compares exact types.
 */
using System;

namespace UnityDashboard
{
    public class RootedBand : Band
    {
        public override void AddComponent(VisualComponent visualComponent)
        {
            if (visualComponent.GetType() == typeof(Badge) || visualComponent.GetType() == typeof(Tile))
                throw new System.Exception("Illegal type");
            ComponentsList.Add(visualComponent);
        }
    }
}
