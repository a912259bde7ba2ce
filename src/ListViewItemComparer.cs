using System.Collections;
using System.Windows.Forms;

namespace SyroRex
{
	/// <summary>
	/// Sorts list view rows by the text of one column, reversed when not ascending.
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int col;

		private bool ascending;

		public ListViewItemComparer(int column, bool ascending)
		{
			col = column;
			this.ascending = ascending;
		}

		public int Compare(object x, object y)
		{
			int result = string.Compare(ColumnText((ListViewItem)x), ColumnText((ListViewItem)y));
			return ascending ? result : -result;
		}

		/// <summary>
		/// A row that was filled only part-way has no text in the later columns.
		/// </summary>
		private string ColumnText(ListViewItem item)
		{
			return col < item.SubItems.Count ? item.SubItems[col].Text : "";
		}
	}
}
