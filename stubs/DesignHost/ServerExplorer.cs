// Stands in for Visual Studio's private Server Explorer node API (Microsoft.VSDesigner.ServerExplorer):
// the Node base the product's nodes derive from, the INodeSite the tree gives each node, the
// machine-level ServerNode, context-menu items and the UserContext registration attribute.
// NodeSite does the tree's part: it builds a node's children through CreateChildren, sites them,
// refreshes and resets them, and answers the machine name and services of the host. What
// CreateChildren throws is shown in a message box and leaves the node empty until it is expanded again.
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;

namespace Microsoft.VSDesigner.ServerExplorer
{
    public interface INodeSite
    {
        string GetMachineName();
        void StartRefresh();
        void WaitForRefreshCompletion();
        void ResetChildren();
        void Expand();
        Node GetParentNode();
        Node[] GetChildNodes();
        object GetService(Type serviceType);
    }

    public abstract class Node : IDisposable
    {
        private INodeSite m_site;

        public virtual Image Icon { get { return null; } }
        public virtual string Label { get { return GetType().Name; } set { } }

        /// <summary>0 when the node stands for the same thing as the given one.</summary>
        public virtual int CompareUnique(Node node) { return ReferenceEquals(this, node) ? 0 : -1; }
        public virtual Node[] CreateChildren() { return null; }
        public virtual bool IsAlwaysLeaf() { return false; }
        public virtual ContextMenuItem[] GetContextMenuItems() { return null; }
        public virtual object GetBrowseComponent() { return null; }
        public virtual bool HasDragComponents() { return false; }
        public virtual IComponent[] CreateDragComponents(IDesignerHost host) { return null; }
        public virtual void OnDoubleClick() { }
        public virtual void SetNodeSite(INodeSite site) { m_site = site; }
        public INodeSite GetNodeSite() { return m_site; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    /// <summary>
    /// The machine node. Its children are the node classes whose static field parentType names
    /// ServerNode, as registered node kinds are attached under a server in the tree.
    /// </summary>
    public class ServerNode : Node
    {
        private readonly string m_machineName;
        private readonly Assembly[] m_assemblies;

        public ServerNode(string machineName, params Assembly[] nodeAssemblies)
        {
            m_machineName = machineName;
            m_assemblies = nodeAssemblies;
        }

        public string MachineName { get { return m_machineName; } }
        public override string Label { get { return m_machineName; } set { } }

        public override Node[] CreateChildren()
        {
            ArrayList children = new ArrayList();
            foreach (Assembly assembly in m_assemblies)
            {
                // Types that do not load on this runtime (013's mobile controls under Mono) are no nodes.
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type type in types)
                {
                    if (type == null || !typeof(Node).IsAssignableFrom(type) || type.IsAbstract || !type.IsDefined(typeof(UserContextAttribute), false))
                        continue;
                    FieldInfo parentType = type.GetField("parentType", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                    if (parentType != null && (Type)parentType.GetValue(null) == typeof(ServerNode))
                        children.Add(Activator.CreateInstance(type));
                }
            }
            return (Node[])children.ToArray(typeof(Node));
        }
    }

    public class ContextMenuItem
    {
        private readonly string m_text;
        private readonly EventHandler m_handler;
        private bool m_enabled;

        public ContextMenuItem(string text, EventHandler handler, bool enabled)
        {
            m_text = text;
            m_handler = handler;
            m_enabled = enabled;
        }

        public string Text { get { return m_text; } }
        public bool Enabled { get { return m_enabled; } set { m_enabled = value; } }

        /// <summary>What the tree does when the user picks the item.</summary>
        public void Click(object sender)
        {
            if (m_enabled && m_handler != null)
                m_handler(sender, EventArgs.Empty);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class UserContextAttribute : Attribute
    {
        private readonly string m_name;
        private readonly string m_value;

        public UserContextAttribute(string name, string value)
        {
            m_name = name;
            m_value = value;
        }

        public string Name { get { return m_name; } }
        public string Value { get { return m_value; } }
    }

    /// <summary>
    /// The tree's site for one node. Children are built by the node's CreateChildren the first
    /// time the node is expanded, and each gets a site of its own below this one.
    /// </summary>
    public class NodeSite : INodeSite
    {
        private readonly Node m_node;
        private readonly NodeSite m_parent;
        private readonly string m_machineName;
        private readonly IServiceProvider m_services;
        private NodeSite[] m_children;

        public NodeSite(Node node, string machineName, IServiceProvider services) : this(node, null, machineName, services) { }

        private NodeSite(Node node, NodeSite parent, string machineName, IServiceProvider services)
        {
            m_node = node;
            m_parent = parent;
            m_machineName = machineName;
            m_services = services;
            node.SetNodeSite(this);
        }

        public Node Node { get { return m_node; } }

        public string GetMachineName() { return m_machineName; }

        public Node GetParentNode() { return m_parent == null ? null : m_parent.m_node; }

        public Node[] GetChildNodes()
        {
            if (m_children == null)
                return new Node[0];
            Node[] nodes = new Node[m_children.Length];
            for (int i = 0; i < nodes.Length; i++)
                nodes[i] = m_children[i].m_node;
            return nodes;
        }

        /// <summary>The sites of the children, building them first if the node was never expanded.</summary>
        public NodeSite[] GetChildSites()
        {
            Expand();
            return m_children ?? new NodeSite[0];
        }

        public void Expand()
        {
            if (m_children == null && !m_node.IsAlwaysLeaf())
                Build();
        }

        public void ResetChildren()
        {
            if (m_children != null)
                foreach (NodeSite child in m_children)
                    child.m_node.Dispose();
            m_children = null;
        }

        /// <summary>
        /// Builds the children anew, here and now; the old ones stay readable while CreateChildren
        /// runs, and children that come back as the same objects keep their sites.
        /// </summary>
        public void StartRefresh()
        {
            lock (this)
                Build();
        }

        /// <summary>A refresh is done when StartRefresh returns.</summary>
        public void WaitForRefreshCompletion()
        {
            lock (this) { }
        }

        private void Build()
        {
            Node[] nodes;
            try
            {
                nodes = m_node.CreateChildren();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, m_node.Label);
                return;
            }
            ArrayList sites = new ArrayList();
            if (nodes != null)
            {
                foreach (Node child in nodes)
                {
                    if (child == null)
                        continue;
                    NodeSite existing = Find(child);
                    sites.Add(existing ?? new NodeSite(child, this, m_machineName, m_services));
                }
            }
            m_children = (NodeSite[])sites.ToArray(typeof(NodeSite));
        }

        private NodeSite Find(Node node)
        {
            if (m_children != null)
                foreach (NodeSite site in m_children)
                    if (ReferenceEquals(site.m_node, node))
                        return site;
            return null;
        }

        public object GetService(Type serviceType)
        {
            return m_services == null ? null : m_services.GetService(serviceType);
        }
    }
}
