/*
 * Orders GroupPower items by ascending OrderID, returning first.OrderID minus second.OrderID;
 * equal ids compare as zero.
 */
using System.Collections.Generic;
using System.Collections;

namespace TORNEVIO.Common
{
    class PointComparer : IComparer<GroupPower>
    {
        public int Compare(GroupPower first, GroupPower second)
        {
            if (first.OrderID == second.OrderID)
            {
                return first.OrderID - second.OrderID;
            }
            return first.OrderID - second.OrderID;
        }
    }
}
