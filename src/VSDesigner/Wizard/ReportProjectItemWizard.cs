/*
 * A template wizard that adds a report file to a newly generated project and then opens it.
 * RunStarted keeps the DTE, and ProjectFinishedGenerating remembers the project and adds the
 * report. RunFinished then finds the item by name and opens it in its primary view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualStudio.TemplateWizard;
using EnvDTE;

namespace AlraLios.VSDesigner.Wizard

{
	internal class ReportProjectItemWizard : IWizard
	{
		/// <summary>
		/// Compared exactly, and so case-sensitively, with item names in RunFinished.
		/// </summary>
		private const string  rptName = "RaltaNix1.rpt";
	
		private _DTE dte  = null;
		private Project proj  = null;
		private ProjectItem rptItem  = null;

         private EnvDTE._DTE DTE
		{
			get { return this.dte; }
		}

		#region IWizard Members

		void IWizard.RunStarted(object application, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
		{
			try
			{
				// If application is not a _DTE, the cast throws, the exception text is shown and
				// dte stays null.
				dte = (_DTE) application;
			}
			catch (Exception exception)
			{ 
				MessageBox.Show(exception.ToString());
			}
		}

        void IWizard.ProjectFinishedGenerating(Project project)
		{
			proj = project;

			rptItem = DesignerUtils.AddNewReportFromTemplate(project, rptName);
		}

		void IWizard.RunFinished()
		{
			// Depends on proj having been set in ProjectFinishedGenerating, and searches only
			// top-level items.
			foreach (ProjectItem projItem in proj.ProjectItems)
			{
				if (projItem.Name.Equals(rptName))
				{
					Window window = projItem.Open(EnvDTE.Constants.vsViewKindPrimary);
					if (window != null)
						window.Activate();

					break;
				}
			}
		}

		void IWizard.BeforeOpeningFile(ProjectItem projectItem)
		{
		}

		void IWizard.ProjectItemFinishedGenerating(ProjectItem projectItem)
		{
		}

		/// <summary>
		/// Accepts every file the template offers.
		/// </summary>
		bool IWizard.ShouldAddProjectItem(string filePath)
		{
			return true;
		}

		#endregion
	}
}
