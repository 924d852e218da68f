using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace UnityDashboard
{
    /// <summary>
    /// A BindingList whose change notices always reach its bound controls on the thread that
    /// created it (the UI thread), even when the list is changed from an event thread.
    /// </summary>
    public class SafeBindingList<T> : BindingList<T>
    {
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public SafeBindingList()
        {
        }

        public SafeBindingList(IList<T> list)
            : base(list)
        {
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (context == null || context == SynchronizationContext.Current)
            {
                base.OnListChanged(e);
            }
            else
            {
                context.Send(state => base.OnListChanged(e), null);
            }
        }
    }
}
