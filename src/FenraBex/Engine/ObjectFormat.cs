/*
 * Exposes the general format of any report object (CSS class, can-grow, close-at-page-break,
 * keep-together, suppress and horizontal alignment) as properties. Getters read the current
 * Format. Setters deep-clone the report object, set the value on the clone's Format and apply the
 * clone through Modify. Setting horizontal alignment also rewrites the paragraph alignment of text
 * objects, so the object level and the paragraph level agree.
 */
using System;

using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.FenraBex.Engine.Migration;

using ISCRObjectFormat = AlraLios.ReportAppServer.ReportDefModel.ISCRObjectFormat;
using ISCRReportObject = AlraLios.ReportAppServer.ReportDefModel.ISCRReportObject;
using ISCRTextObject = AlraLios.ReportAppServer.ReportDefModel.ISCRTextObject;
using Paragraphs = AlraLios.ReportAppServer.ReportDefModel.Paragraphs;
using ISCRParagraph = AlraLios.ReportAppServer.ReportDefModel.ISCRParagraph;
using System.Web;
using System.Security.Permissions;

namespace AlraLios.FenraBex.Engine
{
    /// <summary>
    /// Callers and subclasses must hold at least Minimal ASP.NET hosting permission, checked at
    /// link time and on inheritance.
    /// </summary>
    [AspNetHostingPermission(SecurityAction.LinkDemand,
        Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand,
        Level = AspNetHostingPermissionLevel.Minimal)]
    [System.CLSCompliant(true)]
    public class ObjectFormat : ReportObjectProperty
    {   
        #region ReportObjectProperty Members

        protected override object RasProperty
        {
            get
            {
                // Reads Format from the base report object, so no cast is needed and it applies to
                // every object type.
                return RasReportObject.Format;
            }
        }

        #endregion

        internal ObjectFormat()
		{
		}

        private ISCRObjectFormat RasObjectFormat
        {
            get 
            { 
                return (ISCRObjectFormat)this.RasObject; 
            }
        }
        
        public virtual string CssClass
        {
            get 
            { 
                return this.RasObjectFormat.CssClass;
            }

            set 
            { 
                // Clone(true) gives a deep copy; the setting is changed on the copy, and the whole
                // copy goes to Modify.
                ISCRReportObject clone = this.RasReportObject.Clone(true);
                clone.Format.CssClass = value;
                this.Modify(clone);
            }
        }

        public virtual bool EnableCanGrow
        {
            get 
            { 
                return this.RasObjectFormat.EnableCanGrow;
            }

            set 
            { 
                ISCRReportObject clone = this.RasReportObject.Clone(true);
                clone.Format.EnableCanGrow = value;
                this.Modify(clone);
            }
        }


        public virtual bool EnableCloseAtPageBreak
        {
            get 
            { 
                return this.RasObjectFormat.EnableCloseAtPageBreak;
            }

            set 
            { 
                ISCRReportObject clone = this.RasReportObject.Clone(true);
                clone.Format.EnableCloseAtPageBreak = value;
                this.Modify(clone);
            }
        }
        
        public virtual bool EnableKeepTogether
        {
            get 
            { 
                return this.RasObjectFormat.EnableKeepTogether;
            }

            set 
            { 
                ISCRReportObject clone = this.RasReportObject.Clone(true);
                clone.Format.EnableKeepTogether = value;
                this.Modify(clone);
            }
        }
        
        public virtual bool EnableSuppress
        {
            get 
            { 
                return this.RasObjectFormat.EnableSuppress;
            }

            set 
            { 
                ISCRReportObject clone = this.RasReportObject.Clone(true);
                clone.Format.EnableSuppress = value;
                this.Modify(clone);
            }
        }

        public virtual AlraLios.Shared.Alignment HorizontalAlignment
        {
            get 
            { 
                return FormatConverter.EROMAlignmentToDNETAlignment(this.RasObjectFormat.HorizontalAlignment);
            }

            set 
            { 
                ISCRReportObject clone = this.RasReportObject.Clone(true);
                clone.Format.HorizontalAlignment = FormatConverter.DNETAlignmentToEROMAlignment(value);

                // Text objects keep their own alignment for each paragraph, so each paragraph is
                // set to the same value. For a text object with three paragraphs, that makes four
                // assignments before the single Modify call. Other objects get only the
                // object-level value.
                if (clone is ISCRTextObject)
                {
                    ISCRTextObject textObject = (ISCRTextObject) clone;
                    Paragraphs paragraphs = textObject.Paragraphs;

                    // An empty Paragraphs collection skips the loop and leaves only the
                    // object-level change.
                    for (int i = 0; i < paragraphs.Count; i++)
                    {
                        ISCRParagraph paragraph = paragraphs[i];
                        paragraph.Alignment = FormatConverter.DNETAlignmentToEROMAlignment(value);
                    }
                }

                this.Modify(clone);
            }
        }        
    }
}
