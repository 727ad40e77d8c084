// Stands in for the property grid's editor service in Visual Studio: a type editor (the report
// source's data sources and parameters editors) shows its dialog through it, modally, over the
// designer; the context tells the editor which object's property it edits.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AlraLios.DesignHost
{
    public class WindowsFormsEditorService : IWindowsFormsEditorService, ITypeDescriptorContext
    {
        private readonly IServiceProvider m_host;

        /// <param name="instance">The object whose property is edited.</param>
        /// <param name="host">The designer's services, for those the editors ask beyond this one.</param>
        public WindowsFormsEditorService(object instance, IServiceProvider host)
        {
            Instance = instance;
            m_host = host;
        }

        public object Instance { get; private set; }

        public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
        public void DropDownControl(Control control) { throw new NotSupportedException(); }
        public void CloseDropDown() { }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IWindowsFormsEditorService))
                return this;
            return m_host == null ? null : m_host.GetService(serviceType);
        }

        public IContainer Container { get { return null; } }
        public PropertyDescriptor PropertyDescriptor { get { return null; } }
        public void OnComponentChanged() { }
        public bool OnComponentChanging() { return true; }
    }
}
