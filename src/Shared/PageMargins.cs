/*
 * Holds four integer page margins as a value type. Equality and hashing go through
 * System.Drawing.Rectangle built from the same left, top, right and bottom values.
 */
using System;

namespace AlraLios.Shared
{
	[CLSCompliant(true)]
	public struct PageMargins
	{
		public int leftMargin;
		public int topMargin;
		public int rightMargin;
		public int bottomMargin;
		public PageMargins(int l, int t, int r, int b)
		{
			leftMargin = l; topMargin = t; rightMargin = r; bottomMargin = b;
		}

		public override bool Equals(object obj)
		{
			if(obj is PageMargins)
			{
				PageMargins pm = (PageMargins)obj;
				return this == pm;
			}
			else return false;
		}
        
		public override int GetHashCode()
		{
			return System.Drawing.Rectangle.FromLTRB(this.leftMargin, this.topMargin, this.rightMargin, this.bottomMargin).GetHashCode();
		}

		public static bool operator ==(PageMargins pm1, PageMargins pm2)
		{
			// Rectangle.FromLTRB keeps left and top as X and Y and turns right and bottom into a
			// width and a height. Two margin sets are therefore equal exactly when all four fields
			// match.
			return System.Drawing.Rectangle.FromLTRB(pm1.leftMargin, pm1.topMargin, pm1.rightMargin, pm1.bottomMargin) == System.Drawing.Rectangle.FromLTRB(pm2.leftMargin, pm2.topMargin, pm2.rightMargin, pm2.bottomMargin);
		}

		public static bool operator !=(PageMargins pm1, PageMargins pm2)
		{
			return !(pm1 == pm2);
		}

		public static readonly PageMargins Empty = new PageMargins();
	}

}
