namespace UnityDashboard
{
    /// <summary>
    /// Marks the visual components whose figures are drawn over time intervals (the charts).
    /// </summary>
    public interface TimeBasedComponent
    {
    }
}
