/*
 * An integer X and Y point written as XML attributes. It can be built from coordinates, another
 * point or a TwipSize, and moved by adding or subtracting a size.
 */
using System.Xml.Serialization;
using System;

namespace AlraLios.Shared
{
	[CLSCompliant(true)]
	public struct TwipPoint 
	{
		[XmlAttribute]
		public int X;
		[XmlAttribute]
		public int Y;

		public TwipPoint(int xCor, int yCor)
		{
			X = xCor;
			Y = yCor;
		}
		public TwipPoint(TwipPoint tp)
		{
			this.X = tp.X;
			this.Y = tp.Y;
		}        
		public TwipPoint(TwipSize ts)
		{
			this.X = ts.Width;
			this.Y = ts.Height;
		}

		public static TwipPoint operator +(TwipPoint pt, TwipSize sz)
		{
			return new TwipPoint(pt.X + sz.Width, pt.Y + sz.Height);
		}
		public static TwipPoint operator -(TwipPoint pt, TwipSize sz)
		{
			return new TwipPoint(pt.X - sz.Width, pt.Y - sz.Height);
		}
		/// <summary>
		/// Offset changes this value in place, unlike + and -, which return new points.
		/// </summary>
		public void Offset(int dx, int dy)
		{
			this.X += dx;
			this.Y += dy;
		}		
	}
}
