/*
 * Carries one selectable entry: an id and name stored in the inherited SubID and SubName, extra
 * text fields that start empty, and ToString returning the name.
 */
using System.Data.OleDb;
using ValdaLor.Code;
using Common;

namespace Entries
{
	internal class SubItem : DBField
	{
		public string Line1 = "";
		public string Line2 = "";
		public string Line3 = "";
		public string Line4 = "";
		public string Line5 = "";
		public string SubCode = "";
		public string DisplayName = "";
		public string Details = "";
		public string Status = "";

		public SubItem()
		{
		}

		public SubItem(int a, string c)
		{
			this.SubID = a;
			this.SubName = c;
		}

		public override string ToString()
		{
			return this.SubName;
		}
	}
}
