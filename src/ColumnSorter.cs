/*
 * Orders ListView rows by the text of one column, for use as an IComparer. The caller sets
 * SortColumn and Order, and every Compare call reads both, compares the two rows' cell texts
 * case-insensitively, then keeps, negates or zeroes the result according to the order.
 */
using System;
using System.Collections;
using System.Windows.Forms ;

namespace NixManager
{
    class ColumnSorter : IComparer
    {
        public enum SortOrder
        {
            None = 0,
            Ascending = 1,
            Descending = 2
        }
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;
        
		// default constructor
		public ColumnSorter()
        {
            ColumnToSort=0;
            OrderOfSort=SortOrder.None;
            ObjectCompare=new CaseInsensitiveComparer();
        }
        
		// comparison method
		public int Compare(object x, object y)
        {
            int compareResult = 0;
            ListViewItem listViewX, listViewY;
            // Cast the objects to be compared to ListViewItem objects
            listViewX = (ListViewItem)x;
            listViewY = (ListViewItem)y;
            // Compare the two items
            try
            {
                // A column index past a row's SubItems count throws and is caught below, so that
                // row compares equal to anything. An argument that is not a ListViewItem fails at
                // the casts above, outside the try, and throws to the caller.
                compareResult = ObjectCompare.Compare(listViewX.SubItems[ColumnToSort].Text, listViewY.SubItems[ColumnToSort].Text);
			}
			catch
			{
				return 0;
			}

            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // For example, "apple" against "Banana" is negative when ascending and positive
                // here.
                return (-compareResult);
            }
            else
            {
                // SortOrder.None, the constructor's default, reports every pair as equal.
                return 0;
            }
        }
            
		private int NumberCompare(string a, string b)
		{
			float f1=0, f2=0;
			
			try
			{
				f1 = float.Parse(a.Trim());
				f2 = float.Parse(b.Trim());
			}
			catch
			{
			}
			
			if(f1==f2)
			{
				return 0;
			}
			else if(f1>f2)
			{
				return 1;
			}
			else
			{
				return -1;
			}
		}
			
        // column to sort property
		public int SortColumn
		{
			set 
			{
				ColumnToSort=value;
			}
			get 
			{
				return ColumnToSort;
			}
		}

		// order of sort
		public SortOrder Order
		{
			set 
			{
				OrderOfSort=value;
			}
			get
			{
				return OrderOfSort;
			}
		}
	}
}
