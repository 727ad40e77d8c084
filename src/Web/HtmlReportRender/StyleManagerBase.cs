using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Collections;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Web.HtmlReportRender
{
	/// <summary>
	/// Summary description for StyleManagerBase.
	/// </summary>
	public class StyleManagerBase
	{
		protected const string CSS_CLASSNAME_PREFIX="."; 
		protected const string CSS_CLASSNAME_SEPARATOR="-"; 

		protected Hashtable m_styleIndexLookupTable=new Hashtable();
        protected ArrayList m_styleArray=new ArrayList();	// all are style object
        protected ArrayList m_allStyleArray=new ArrayList();	// all are style object
		/// <summary>
		/// A new GUID per manager instance keeps its class names apart from those of other managers
		/// on the same page.
		/// </summary>
		protected string m_ClassName=Guid.NewGuid().ToString();
        protected int m_pageNumber = 0;
        public StyleManagerBase()
        {
        }

        /// <summary>
        /// Clear all the saved id but not touch the m_classname
        /// </summary>
        public virtual void Reset()
        {
            m_styleArray.Clear();
        }
        public int PageNumber
        {
            get
            {
                return m_pageNumber;
            }
            set
            {
                m_pageNumber = value;
            }
        }
        /// <summary>
        /// Get all the styles
        /// </summary>
        public virtual ArrayList GetStyleCollections()
        {
            return m_styleArray;
        }

        /// <summary>
        /// Find a unique string for styles, given the page number the style exists
        /// </summary>
        /// <param name="style">the style</param>
        /// <returns>a unique string representing the passed in style</returns>
        internal string GetContextHashCode(object style)
        {
            // The key is the page number followed by the hash code, so the same style gets a
            // separate entry on each page. Page 1 with hash 23 and page 12 with hash 3 both give
            // "123".
            return PageNumber.ToString() + style.GetHashCode().ToString();
        }

        /// <summary>
        /// Get the class name for the specified style
        /// </summary>
        /// <param name="style">Style object</param>
        public virtual string GetCSSClassName(object style)
        {
            // Throws if the style was never added for the current page, because the table then has
            // no entry to unbox.
            int nIndex=(int)m_styleIndexLookupTable[GetContextHashCode(style)];
            return generateClassName(nIndex);
        }

        /// <summary>
        /// Add a style to the manager and returns the index
        /// You can then access the style by the index by 
        /// @classname_index
        /// </summary>
        public virtual void AddStyle(object style)
        {
            // An equal style seen before reuses its old index through StyleIn; only a new one is
            // appended to both lists.
            if(!StyleIn(style))
            {
                if(! m_styleIndexLookupTable.ContainsKey(GetContextHashCode(style)))
               {
                    m_styleArray.Add(style);
                    m_allStyleArray.Add(style);
                    // The index points into m_allStyleArray, which is never cleared, so it stays
                    // stable across Reset calls.
                    m_styleIndexLookupTable.Add(GetContextHashCode(style),m_allStyleArray.Count-1);
                }
            }
        }//AddStyle

        /// <summary>
        /// Whether this style has been added
        /// </summary>
        protected bool StyleIn(object style)
        {
            // Linear search; on a match, the current page key is mapped to the index of the
            // existing style.
            for(int n=0;n<=m_allStyleArray.Count-1;n++)
            {
                if(IsSameStyle(style,m_allStyleArray[n]))
                {
                    if(! m_styleIndexLookupTable.ContainsKey(GetContextHashCode(style)))
                        m_styleIndexLookupTable.Add(GetContextHashCode(style),n);
                    return true;
                }
            }
            
            return false;
        }//
        
        /// <summary>
        /// Compare whether the two styles are equal
        /// </summary>
        protected bool IsSameStyle(object style1, object style2)
        {
            // Only FontColor and Adornment compare by field; any other pair, or a mix of the two,
            // is never the same.
            if (style1 is FontColor && style2 is FontColor)
            {
                FontColor fc1 = (FontColor)style1;
                FontColor fc2 = (FontColor)style2;
                if (fc1.FontSize != fc2.FontSize)
                    return false;
                if (fc1.ForeColor != fc2.ForeColor)
                    return false;
                if (fc1.FaceName != fc2.FaceName)
                    return false;
                if (fc1.Weight != fc2.Weight)
                    return false;
                if (fc1.Italic != fc2.Italic)
                    return false;
                if (fc1.Underlined != fc2.Underlined)
                    return false;
                if (fc1.StrikeOut != fc2.StrikeOut)
                    return false;
            }
            else if (style1 is Adornment && style2 is Adornment)
            {
                Adornment ad1 = (Adornment)style1;
                Adornment ad2 = (Adornment)style2;
                if (ad1.BackColor != ad2.BackColor)
                    return false;
                if (ad1.ForeColor != ad2.ForeColor)
                    return false;
                if (ad1.LineWidth != ad2.LineWidth)
                    return false;
                if (ad1.TopEdgeStyle != ad2.TopEdgeStyle)
                    return false;
                if (ad1.RightEdgeStyle != ad2.RightEdgeStyle)
                    return false;
                if (ad1.BottomEdgeStyle != ad2.BottomEdgeStyle)
                    return false;
                if (ad1.LeftEdgeStyle != ad2.LeftEdgeStyle)
                    return false;
                if (ad1.LineGap != ad2.LineGap)
                    return false;
                if (ad1.SingleLineBreadth != ad2.SingleLineBreadth)
                    return false;
                if (ad1.ThinPenWidth != ad2.ThinPenWidth)
                    return false;
                if (ad1.DoubleLineBreadth != ad2.DoubleLineBreadth)
                    return false;
                if (ad1.DoubleLineSpacing != ad2.DoubleLineSpacing)
                    return false;
            }
            else
            {
                return false;
            }
            return true;
        }
        public virtual void RenderStyleSheet(CrystalHtmlTextWriter writer)
        {
            // do nothing..
            // this is a base class method, specialized classes should
            // override this.
        }

		/// <summary>
		/// Gives prefix + GUID + "-" + index; for example index 3 gives "&lt;guid&gt;-3" with the
		/// empty default prefix.
		/// </summary>
		protected virtual string generateClassName(int nIndex)
		{
			StringBuilder sbClassName=new StringBuilder();
			sbClassName.Append(getStylePrefix());
			sbClassName.Append(m_ClassName);
			sbClassName.Append(CSS_CLASSNAME_SEPARATOR);
			sbClassName.Append(nIndex);

			return sbClassName.ToString();
		}

        /// <summary>
        /// Write the start tag for the style sheet
        /// </summary>
        protected virtual void writeBeginStyleSheet(string strCSSClassName,CrystalHtmlTextWriter writer)
        {
            writer.Write("\t");
            writer.Write(CSS_CLASSNAME_PREFIX+strCSSClassName);
            writer.Write(' ');
            writer.Write('{');
        }

        /// <summary>
        /// Write the end of the style sheet
        /// </summary>
        protected virtual void writeEndStyleSheet(CrystalHtmlTextWriter writer)
        {
            writer.Write('}');
            writer.WriteLine();

        }

		protected virtual string getStylePrefix() 
		{
			return string.Empty;
		}
    }//of class
}
