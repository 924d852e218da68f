/*
 * Base class for dashboard components, holding the shared header, listener and queue-selection
 * members. The virtual methods that build or unregister UI controls throw NotImplementedException
 * unless a derived class overrides them. SetCheckedQueueList gives an empty queue selection one
 * default call centre.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UnityDashboard
{
    /// <summary>
    /// Lets XmlSerializer write and read the three derived types wherever a member is declared as
    /// VisualComponent.
    /// </summary>
    [XmlInclude(typeof(MultiValueComponent))]
    [XmlInclude(typeof(SingleValueComponent))]
    [XmlInclude(typeof(HybridValueComponent))]

    public abstract class VisualComponent
    {
        public string Header { get; set; }

        public bool IsEnableListner { get; set; }

        public List<string> CheckedQueueList { get; set; }

        // changes made for using default datasource in library
        public bool IsUseDefaultDataSource { get; set; }

        // Introduced for DC
        public bool IsCCLayout { get; set; }

        public VisualComponent()
        {
            this.CheckedQueueList = new List<string>();
        }
        public virtual UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent)
        {
            throw new NotImplementedException();
        }

        public virtual UCVisualComponent ReturnVisualComponent(VisualComponent objVisualComponent, int height)
        {
            throw new NotImplementedException();
        }

        public virtual void UnRegisterVisualComponent(UCVisualComponent objVisualComponent)
        {
            throw new NotImplementedException();
        }

        public void SetCheckedQueueList()
        {
            try
            {
                if (CheckedQueueList.Count == 0)
                {
                    // If the call-centre dictionary is empty, the loop never runs and an empty
                    // string is added as the selected queue.
                    string firstqueueId = string.Empty;
                    foreach (KeyValuePair<string, CallCenter> kvp in WallBoardApp.Instance.BWCallCenterDictionary)
                    {
                        // Takes whichever key the dictionary enumerates first and stops there; a
                        // list that already has entries is never changed.
                        firstqueueId = kvp.Key;
                        break;
                    }
                    CheckedQueueList.Add(firstqueueId);
                }
            }
            catch (Exception ex)
            {
                WallBoardApp.LogException("VisualComponent", "SetCheckedQueueList", ex);
            }
        }

    }
}
