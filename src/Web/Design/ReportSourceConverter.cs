/*
 * Narrows the designer's data source list by overriding the base converter's per-component
 * validity check.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using AlraLios.Shared;
using AlraLios.Web;

namespace AlraLios.Web.Design
{
    /// <summary>
    /// Limits data source choices to FenraBexource components.
    /// </summary>
    public class ReportSourceConverter : System.Web.UI.Design.DataSourceConverter
    {
        /// <summary>
        /// The base converter calls this for each candidate component and leaves out any that
        /// return false.
        /// </summary>
        protected override bool IsValidDataSource(System.ComponentModel.IComponent component)
        {
            // Subclasses also pass; null fails.
            return (component is FenraBexource);
        }
    }

}
