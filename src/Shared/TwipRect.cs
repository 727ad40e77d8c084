using System.Drawing;
using System.Xml.Serialization;
using System;

namespace AlraLios.Shared
{
	/// <summary>
	/// A rectangle in twips given by its edges; right and bottom are exclusive, so width is right -
	/// left and nothing checks that right &gt;= left.
	/// </summary>
	[CLSCompliant(true)]
	public struct TwipRect 
	{
		[XmlAttribute]
		public int left;
		[XmlAttribute]
		public int top;
		[XmlAttribute]
		public int right;
		[XmlAttribute]
		public int bottom;

		public TwipRect(int l, int t, int r, int b)
		{
			left = l;
			top = t; 
			right = r;
			bottom = b;
		}

		public TwipRect(TwipRect tr)
		{
			this.left = tr.left;
			this.top = tr.top;
			this.right = tr.right;
			this.bottom = tr.bottom;
		}

		public TwipRect(TwipPoint topLeft, TwipPoint bottomRight)
		{
			this.left = topLeft.X;
			this.top = topLeft.Y;
			this.right = bottomRight.X;
			this.bottom = bottomRight.Y;
		}

		public TwipRect(TwipPoint topLeft, TwipSize size)
		{
			this.left = topLeft.X;
			this.top = topLeft.Y;
			// Right and bottom are worked out from the size, so a top-left of (100, 200) with size
			// (50, 30) gives right 150 and bottom 230.
			this.right = this.left + size.Width;
			this.bottom = this.top + size.Height;
		}

		public TwipPoint getTopLeft()
		{
			return new TwipPoint(left, top);
		}
		public TwipPoint getBottomLeft()
		{
			return new TwipPoint(left, bottom);
		}
		public TwipPoint getTopRight()
		{
			return new TwipPoint(right, top);
		}
		public TwipPoint getBottomRight()
		{
			return new TwipPoint(right, bottom);
		}

		public int getWidth()
		{
			return (right - left);
		}
		public int getHeight()
		{
			return (bottom - top);
		}

		public TwipSize getSize()
		{
			return new TwipSize(right-left, bottom-top);
		}

		/// <summary>
		/// Check if TwipPoint is contained by TwipRect
		/// </summary>
		/// <param name="pt">Point in question</param> 
		/// <returns>Returns true if the point is contained in the rectangle</returns>
		public bool containsPoint(TwipPoint pt)
		{
			// Left and top edges are inside, right and bottom are outside, so a point on the right
			// or bottom edge is not contained.
			return (pt.X >= left && pt.X < right
				&& pt.Y >= top && pt.Y < bottom);
		}

		/// <summary>
		/// Check if the TwipRect intersects with this rectangle
		/// </summary>
		public bool intersectsWith(TwipRect rect)
		{
			// rect is a copy passed by value, so reducing it leaves the caller's rectangle
			// unchanged.
			rect.intersectRect(this);
			// Rectangles that only touch reduce to zero width or height and count as not
			// intersecting.
			return (rect.getHeight() !=0  && rect.getWidth() != 0);
		}
        
		/// <summary>
		/// GetHashCode
		/// </summary>
		public override int GetHashCode()
		{
			return (left ^ top ^ bottom ^ right);
		}
		public static bool operator ==(TwipRect l, TwipRect r) 
		{
			return (l.left == r.left) && (l.top == r.top) && (l.right == r.right) && (l.bottom == r.bottom);
		}

		public static bool operator !=(TwipRect l, TwipRect r) 
		{
			return !(l == r);
		}

		public static TwipRect operator +(TwipRect rt, TwipSize sz)
		{
			return new TwipRect(rt.left + sz.Width, rt.top + sz.Height, rt.right + sz.Width, rt.bottom + sz.Height);
		}
		public static TwipRect operator -(TwipRect rt, TwipSize sz)
		{
			return new TwipRect(rt.left - sz.Width, rt.top - sz.Height, rt.right - sz.Width, rt.bottom - sz.Height);
		}
		/// <summary>
		/// Shrinks rt by margins given in rt1: left and top are added and right and bottom taken
		/// away, so (0, 0, 1000, 800) minus (10, 20, 30, 40) gives (10, 20, 970, 760).
		/// </summary>
		public static TwipRect operator -(TwipRect rt, TwipRect rt1)
		{
			return new TwipRect(rt.left + rt1.left, rt.top + rt1.top, rt.right - rt1.right , rt.bottom - rt1.bottom);
		}        

		/// <summary>
		/// Reduces this rectangle to its intersection with another rectangle
		/// </summary>
		/// <param name="other">The rectangle to intersect with</param> 
		public void intersectRect(TwipRect other)
		{
			this.bottom= (this.bottom < other.bottom) ? this.bottom : other.bottom ;
			this.top = (this.top > other.top) ? this.top : other.top ;
			this.right = (this.right < other.right) ? this.right : other.right;
			this.left = (this.left > other.left) ? this.left : other.left ;
			// Without overlap the edges are clamped so width and height become 0 rather than
			// negative.
			if(this.bottom < this.top) this.bottom = this.top;
			if(this.right < this.left) this.right = this.left;
		}

		/// <summary>
		/// Adjusts size of the rect
		/// </summary>
		/// <param name="width">The amount to adjust the width of the rect</param>
		/// <param name="height">The amount to adjust the height of the rect</param>
		public void inflate(int width, int height)
		{
			// Each side moves by the amount, so the width grows by 2 * width and the height by 2 *
			// height; negative amounts shrink it.
			left -= width;
			right += width;
			top -= height;
			bottom += height;
		}

		public static readonly TwipRect Empty = new TwipRect();
	}

}
