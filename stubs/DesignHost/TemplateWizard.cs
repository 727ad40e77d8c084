// Stands in for Visual Studio's template wizard interface (Microsoft.VisualStudio.TemplateWizard,
// TemplateWizardInterface.dll), which no package serves: the host calls these members while it
// adds an item from a .vstemplate.
using System.Collections.Generic;
using EnvDTE;

namespace Microsoft.VisualStudio.TemplateWizard
{
    public enum WizardRunKind
    {
        AsNewProject = 1,
        AsMultiProject = 2,
        AsNewItem = 4
    }

    public interface IWizard
    {
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);
        void ProjectFinishedGenerating(Project project);
        void ProjectItemFinishedGenerating(ProjectItem projectItem);
        bool ShouldAddProjectItem(string filePath);
        void BeforeOpeningFile(ProjectItem projectItem);
        void RunFinished();
    }
}
