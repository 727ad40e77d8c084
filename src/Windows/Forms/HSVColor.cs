using System;
using System.Drawing;

namespace AlraLios.Windows.Forms
{
  // A hue, saturation and brightness value (HSVColor) and Alpha transparency quadruple.
  // H varies between 0.0 and 360.0, S and V between 0.0 and 1.0, and A between 0
  //    and 255.  It can be converted to System.Drawing.Color (ARGB) where Red, Green,
  //    and Blue vary from 0 to 255 inclusive.  Consult "Computer Graphics: Principles and
  //    Practice in C" by Foley, vanDam, Feiner, and Hughes, page 593 for Conversion Between HSV and RGB.

   struct HSVColor
   { 
      /// <summary>
      /// No range checks; values outside H 0-360, S and V 0-1 are stored as given.
      /// </summary>
      public HSVColor(byte alpha, float hue, float saturation, float value)
      {
        a = alpha;
        h = hue;
        s = saturation;
        v = value;
      }

      public HSVColor(Color color)
      {
        a = color.A;
        // Hue comes from Color.GetHue, which gives 0 for greys, so a grey maps to hue 0 with
        // saturation 0.
        h = color.GetHue();
        
        float r = (float)color.R / 255.0f;                  // Red, Green and Blue range from 0 ... 255.
        float g = (float)color.G / 255.0f;
        float b = (float)color.B / 255.0f;

        float maxColor = System.Math.Max(r, System.Math.Max(g, b));
        float minColor = System.Math.Min(r, System.Math.Min(g, b));
        // Black has maxColor 0, so saturation is forced to 0 instead of dividing by zero.
        s = maxColor == 0.0f ? 0.0f : (maxColor - minColor) / maxColor;
        v = maxColor;
      }
      
      public System.Drawing.Color ToARGBColor()
      {
        float r, g, b;        // Red, Green and Blue range from 0.0 ... 1.0.

        // Hue splits into six 60-degree sectors; e.g. H 150 gives hDash 2.5, sector i 2 and
        // fraction f 0.5.
        float hDash = (float)(H / 60.0f);
        int i = (int)(hDash);
        float f = (float)(hDash - i);
        float m = v * (1.0f - s);
        float n = v * (1.0f - s * f);
        float k = v * (1.0f - s * (1.0f - f));
        switch(i)
        {
          case 0:
            r = v;     g = k;    b = m;
          break;
          case 1:
            r = n;     g = v;    b = m;
          break;
          case 2:
            r = m;     g = v;    b = k;
          break;
          case 3:
            r = m;     g = n;    b = v;
          break;
          case 4:
            r = k;     g = m;    b = v;
          break;
          case 5:
            r = v;     g = m;    b = n;
          break;
          // Any sector outside 0-5, such as from a hue of 360 or more or below 0, yields black.
          default:
            r = 0.0f;    g = 0.0f;    b = 0.0f;
          break;
        }
        // Adding 0.5 before truncation rounds to nearest; e.g. 0.5 * 255 = 127.5 becomes 128.
        return Color.FromArgb(a, (int)(r * 255f + 0.5f), (int)(g * 255f + 0.5f), (int)(b * 255f + 0.5f));
      }
      
      public static explicit operator System.Drawing.Color(HSVColor color)
      {
        return color.ToARGBColor();
      }

      /// <summary>
      /// Moves V toward 1 by the given fraction of the remaining gap; e.g. V 0.4 with fraction 0.5
      /// becomes 0.7.
      /// </summary>
      public void Brighten(float fraction)
      {
        v = v + (1.0f - v) * fraction;
      }
      
      /// <summary>
      /// The struct is passed by value, so the caller's copy is unchanged and the adjusted copy is
      /// returned.
      /// </summary>
      public static HSVColor Brighten(HSVColor color, float fraction)
      {
        color.Brighten(fraction);
        return color;
      }

      /// <summary>
      /// Scales V toward 0; e.g. V 0.8 with fraction 0.25 becomes 0.6.
      /// </summary>
      public void Darken(float fraction)
      {
        v = v - v * fraction;
      }
      
      public static HSVColor Darken(HSVColor color, float fraction)
      {
        color.Darken(fraction);
        return color;
      }

      public void Saturate(float fraction)
      {
        s = s + (1.0f - s) * fraction;
      }
      
      public static HSVColor Saturate(HSVColor color, float fraction)
      {
        color.Saturate(fraction);
        return color;
      }

      public void Desaturate(float fraction)
      {
        s = s - s * fraction;
      }
      
      public static HSVColor Desaturate(HSVColor color, float fraction)
      {
        color.Desaturate(fraction);
        return color;
      }

      /// <summary>
      /// Wraps only once, so results stay in 0-360 when the start hue is in range and the angle
      /// lies within plus or minus 360.
      /// </summary>
      public void RotateHue(float angle)
      {
        float newHue = h + angle;
        if ( newHue >= 360.0f )
          newHue -= 360.0f;
        else if ( newHue < 0.0f )
          newHue += 360.0f;
        h = newHue;
      }
      
      public static HSVColor RotateHue(HSVColor color, float angle)
      {
        color.RotateHue(angle);
        return color;
      }
      
      public byte A{
        get{return a;}
        set{a = value;}
      }

      public float H{
        get{return h;}
        set{h = value;}
      }

      public float S{
        get{return s;}
        set{s = value;}
      }
      
      public float V{
        get{return v;}
        set{v = value;}
      }
      
    private byte  a;        // Alpha transparency 
    private float h;        // hue
    private float s;        // saturation          
    private float v;        // value 

  }
}
