/*
 * Leaf Server Explorer node for one Enterprise report, labelled with the report's object name. The
 * node can be dragged onto a designer: both its drag component and its browse component are its
 * EnterpriseReport. Serialization writes and reads that report's data.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using AlraLios.Shared;
using AlraLios.Web.Services;

using Microsoft.VSDesigner.ServerExplorer;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace AlraLios.VSShell.ServerExplorer{

[Serializable()]
[UserContextAttribute("serveritem", "crystalservices")]
public class EnterpriseReportNode : Node, ISerializable{
    protected Image m_icon = null;
    protected EnterpriseReport m_entReport = null;

    public EnterpriseReportNode(EnterpriseReport rptInfo) {
        Init();
        this.EnterpriseReport = rptInfo;
    }

    public EnterpriseReportNode(SerializationInfo info, StreamingContext context) {
        // store off serialized report document
        Init();
        this.EnterpriseReport = new EnterpriseReport(info, context);
    }

	protected void Init(){
        m_icon = new System.Drawing.Icon( this.GetType(), "report.ico").ToBitmap();
    }

    public override System.Drawing.Image Icon {
        get{ return m_icon;}
    }

    public override String Label{
        get{return this.EnterpriseReport.ObjectName;}
        set{this.EnterpriseReport.ObjectName = value;}
    }

    public EnterpriseReport EnterpriseReport{
        get{
        	// Created lazily so that Label and serialization never see a null report.
        	if (m_entReport == null) m_entReport = new EnterpriseReport();
        	return m_entReport;}
        set {m_entReport = value;}
    }

    public override int CompareUnique(Node node) {
        // Orders nodes by label ignoring case, so two reports whose names differ only in case
        // count as the same node.
        return String.Compare(this.Label, node.Label, true);
    }

    public override Node[] CreateChildren() {
        return null;
    }

    public override IComponent[]  CreateDragComponents(IDesignerHost host) {
        // The as cast yields a null entry when the report object is not an IComponent.
        IComponent[] r = new IComponent[]{GetBrowseComponent() as IComponent};
        return r;
    }

    public override object GetBrowseComponent() {
        return EnterpriseReport;
    }

    public override ContextMenuItem[] GetContextMenuItems() {
        return null;
    }

    public override bool  HasDragComponents() {
        return true;
    }

    public override bool IsAlwaysLeaf() {
        return true;
    }

    public override void OnDoubleClick() {
    }

    public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
        // The serialization constructor reads this data back through new EnterpriseReport(info,
        // context).
        EnterpriseReport.GetObjectData(info, context);
    }

}
}
