using System.Xml.Serialization;
using System;
using System.Drawing;

namespace AlraLios.Shared
{
	/// <summary>
	/// Specifies a size based on Twips.  ( A twip is defined as 1/20 point )
	/// 1/20 Point = 1 Twip
	/// </summary>    
	[CLSCompliant(true)]
	public struct TwipSize
	{
		/// <summary>
		/// Sizes are in twips, 20 per point; 1440 twips make one inch.
		/// </summary>
		[XmlAttribute]
		public int  Width;  
		[XmlAttribute]
		public int Height;  

		/// <summary>
		/// Initialize the Size
		/// </summary>
		/// <param name="width">Width in twips</param>
		/// <param name="height">Height in twips</param>
		public TwipSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
		/// <summary>
		/// Copy ctor
		/// </summary>
		public TwipSize(TwipSize ts)
		{
			Width = ts.Width;
			Height = ts.Height;
		}        
		/// <summary>
		///Empty structure
		/// </summary>
		public static readonly TwipSize Empty = new TwipSize();

		/// <summary>
		/// Check for equality
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			if(!(obj is TwipSize)) return false;
			TwipSize ts2 = ((TwipSize)obj); 
			return this == ts2;
		}
		/// <summary>
		/// Return a hash code 
		/// </summary>
		public override int GetHashCode()
		{
			// Hashing and equality go through System.Drawing.Size so that equal widths and heights
			// give equal results.
			return (new System.Drawing.Size(this.Width, this.Height)).GetHashCode();
		}
		public static bool operator ==(TwipSize sz1, TwipSize sz2)
		{
			return new System.Drawing.Size(sz1.Width, sz1.Height) == new System.Drawing.Size(sz2.Width, sz2.Height);
		}        
		public static bool operator !=(TwipSize sz1, TwipSize sz2) 
		{
			return !(sz1 == sz2);
		}  		
        
		/// <summary>
		/// Adds and subtracts each dimension on its own without checking for overflow, so negative
		/// results are possible.
		/// </summary>
		public static TwipSize operator +(TwipSize sz1, TwipSize sz2) 
		{
			return new TwipSize(sz1.Width + sz2.Width, sz1.Height + sz2.Height);
		}
        
		public static TwipSize operator -(TwipSize sz1, TwipSize sz2) 
		{
			return new TwipSize(sz1.Width - sz2.Width, sz1.Height - sz2.Height );
		}      
	}
}
