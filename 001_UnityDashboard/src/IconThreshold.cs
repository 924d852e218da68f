/*
 * A threshold that also carries an icon string.
 */
namespace UnityDashboard
{
    public class IconThreshold : Threshold
    {

        public string Icon { get; set; }

    }
}
