using System;
using AlraLios.Web;
using AlraLios.Shared;
using AlraLios.Windows.Forms;
using BusinessObjects.Foundation.Logging;
using System.Web;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.VisualStudio.Shell.Interop;
using AlraLios.FenraBex.Design;
using AlraLios.FenraBex.Engine;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.VSDesigner.Util;

namespace AlraLios.VSDesigner.ServerExplorer
{
    /// <summary>
    /// Common base class for Node types that need to manage a local report doc instance
    /// for the sake of model management.
    /// </summary>
    [Microsoft.VSDesigner.ServerExplorer.UserContextAttribute("serveritem", "crystalservices"), Serializable()]
    public abstract class ReportAppServerNodeBase : Microsoft.VSDesigner.ServerExplorer.Node, IReportAppServerNodeBase
    {
    /// <summary>
    /// Read through the ReportDocument property.
    /// </summary>
    protected AlraLios.FenraBex.Engine.ReportDocument m_ReportDoc = null;
    /// <summary>
    /// exposes the ReportDocument wrapper object. If the internal object
    /// hasn't been initialized yet, this property triggers initialization of it 
    /// by its callers.
    /// </summary>
    public virtual ReportDocument ReportDocument
    {
      get	
      {
        // The document is created lazily on the first read, so a node that is never asked for its
        // document never builds one.
        if (m_ReportDoc == null)
        {
          m_ReportDoc = new ReportDocument();
          m_ReportDoc.UriIsUserEditable = false;
        }
        return m_ReportDoc;
      }
      // The setter also clears UriIsUserEditable, so a document assigned from outside follows the
      // same rule as one created by the getter. Assigning null is allowed and makes the next get
      // create a fresh document.
      set { m_ReportDoc = value; if (m_ReportDoc != null) { m_ReportDoc.UriIsUserEditable = false; }}
    }
  }
}
