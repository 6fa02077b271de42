/*
 * Compares two strings numerically when both parse as Int32 and with string.Compare otherwise,
 * negating the result for descending order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Windows
{
    class CDeviceItemComparer: System.Collections.IComparer
    {
        public object Object { get; private set; }
        public SortOrder Order { get; private set; }

        public CDeviceItemComparer(object objectInstance, SortOrder order)
        {
            this.Object = objectInstance;
            this.Order = order;
        }

        ~CDeviceItemComparer()
        {

        }

        public int Compare(object x, object y)
        {
            int flag = -1;
            int start = 0;
            int end = 0;

            // Both arguments are cast to string. For example, "9" against "10" parse to 9 and 10
            // and give -1, whereas the string comparison would put "10" first; with Descending the
            // result flips to 1.
            if (Int32.TryParse((string)x, out start) && Int32.TryParse((string)y, out end))
            {
                flag = (start < end) ? -1 : (start == end) ? 0 : 1;
                if (Order == SortOrder.Descending) return (flag *= -1);
            }
            else
            {
                //其他列排序  
                flag = string.Compare((string)x, (string)y);
                if (Order == SortOrder.Descending) return (flag *= -1);
            }
            return flag;
        }
    }
}
