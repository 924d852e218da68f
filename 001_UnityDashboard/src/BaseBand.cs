/*
 * Plain layout node holding its band type, split percentage and nested child bands.
 */
using System;
using System.Collections.Generic;

namespace UnityDashboard
{
    public class BaseBand
    {
        public List<BaseBand> BandList;
        public BandType Type;
        public float PercentageSplitDistance;

        public BaseBand()
        {
            BandList = new List<BaseBand>();
        }
    }
}
