/*
 * Orders ListView items by the sub-item text at ColumnIndex. Column 2 is treated as dotted IPv4
 * addresses compared numerically, all other columns are compared as text, and the sign is reversed
 * for descending order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Windows
{
    class ListViewItemComparer : System.Collections.IComparer
    {
        public int ColumnIndex { get; private set; }
        public SortOrder Order { get; private set; }

        public ListViewItemComparer(int columnIndex, SortOrder order)
        {
            this.ColumnIndex = columnIndex;
            this.Order = order;
        }

        ~ListViewItemComparer()
        {

        }

        //IP地址数字化方法，用于排序  
        public long IpToInt(string ip)
        {
            char[] separator = new char[] { '.' };
            string[] items = ip.Split(separator);
            return long.Parse(items[0]) << 24
                    | long.Parse(items[1]) << 16
                    | long.Parse(items[2]) << 8
                    | long.Parse(items[3]);
        }  

        public int Compare(object x, object y)
        {
            int flag = -1;
            long start = 0;
            long end = 0;

            //IP地址排序  
            if (ColumnIndex == 2)
            {
                start = IpToInt(((ListViewItem)x).SubItems[ColumnIndex].Text);
                end = IpToInt(((ListViewItem)y).SubItems[ColumnIndex].Text);
                flag = (start < end) ? -1 : (start == end) ? 0 : 1;
                if (Order == SortOrder.Descending) return (flag *= -1);
            }
            else
            {
                //其他列排序  
                flag = string.Compare(((ListViewItem)x).SubItems[ColumnIndex].Text,
                    ((ListViewItem)y).SubItems[ColumnIndex].Text);

                if (Order == SortOrder.Descending) return (flag *= -1);
            }
            return flag;
        } 

    }
}
