// Stands in for Visual Studio's toolbox service: the toolbox's tabs (categories), each a list of
// toolbox items that packages add and remove. Only what a package calls is answered.
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace AlraLios.DesignHost
{
    public class ToolboxService : IToolboxService
    {
        private readonly Hashtable m_tabs = new Hashtable();

        /// <summary>The items of a tab, in the order they were added.</summary>
        public ToolboxItemCollection GetToolboxItems(string category)
        {
            ArrayList items = (ArrayList)m_tabs[category];
            return new ToolboxItemCollection(items == null ? new ToolboxItem[0] : (ToolboxItem[])items.ToArray(typeof(ToolboxItem)));
        }

        public void AddToolboxItem(ToolboxItem toolboxItem, string category)
        {
            ArrayList items = (ArrayList)m_tabs[category];
            if (items == null)
                m_tabs[category] = items = new ArrayList();
            items.Add(toolboxItem);
        }

        public void RemoveToolboxItem(ToolboxItem toolboxItem, string category)
        {
            // An item is matched by the component it makes, not by reference (Mono's
            // ToolboxItem.Equals does not hold for two items of one type).
            ArrayList items = (ArrayList)m_tabs[category];
            if (items != null)
                foreach (ToolboxItem item in items)
                    if (item.GetType() == toolboxItem.GetType() && item.TypeName == toolboxItem.TypeName
                        && Equals(item.AssemblyName?.FullName, toolboxItem.AssemblyName?.FullName))
                    {
                        items.Remove(item);
                        return;
                    }
        }

        public CategoryNameCollection CategoryNames
        {
            get { return new CategoryNameCollection((string[])new ArrayList(m_tabs.Keys).ToArray(typeof(string))); }
        }

        public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host) { return GetToolboxItems(category); }
        public string SelectedCategory { get; set; }
        /// <summary>
        /// Members from here down that throw NotSupportedException, or that do nothing, are ones
        /// the package never calls; Visual Studio's toolbox service carries them out.
        /// </summary>
        public void AddCreator(ToolboxItemCreatorCallback creator, string format) { throw new NotSupportedException(); }
        public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { throw new NotSupportedException(); }
        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host) { throw new NotSupportedException(); }
        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host) { throw new NotSupportedException(); }
        public void AddToolboxItem(ToolboxItem toolboxItem) { throw new NotSupportedException(); }
        public ToolboxItem DeserializeToolboxItem(object serializedObject) { throw new NotSupportedException(); }
        public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host) { throw new NotSupportedException(); }
        public ToolboxItem GetSelectedToolboxItem() { return null; }
        public ToolboxItem GetSelectedToolboxItem(IDesignerHost host) { return null; }
        public ToolboxItemCollection GetToolboxItems() { throw new NotSupportedException(); }
        public ToolboxItemCollection GetToolboxItems(IDesignerHost host) { throw new NotSupportedException(); }
        public bool IsSupported(object serializedObject, ICollection filterAttributes) { throw new NotSupportedException(); }
        public bool IsSupported(object serializedObject, IDesignerHost host) { throw new NotSupportedException(); }
        public bool IsToolboxItem(object serializedObject) { throw new NotSupportedException(); }
        public bool IsToolboxItem(object serializedObject, IDesignerHost host) { throw new NotSupportedException(); }
        public void Refresh() { }
        public void RemoveCreator(string format) { throw new NotSupportedException(); }
        public void RemoveCreator(string format, IDesignerHost host) { throw new NotSupportedException(); }
        public void RemoveToolboxItem(ToolboxItem toolboxItem) { throw new NotSupportedException(); }
        public void SelectedToolboxItemUsed() { }
        public object SerializeToolboxItem(ToolboxItem toolboxItem) { throw new NotSupportedException(); }
        public bool SetCursor() { return false; }
        public void SetSelectedToolboxItem(ToolboxItem toolboxItem) { }
    }
}
