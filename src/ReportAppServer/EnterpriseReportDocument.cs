using System.ComponentModel;

namespace AlraLios.ReportAppServer
{
	/// <summary>
	/// A report of the enterprise server as a component of a form: what the report toolbox item for
	/// enterprise reports drops onto the designer, and one of the report sources the Windows Forms
	/// viewer's ReportSource list offers.
	/// </summary>
	[ToolboxItem("AlraLios.VSDesigner.EromReportToolboxItem")]
	public class EnterpriseReportDocument : Component
	{
	}
}
