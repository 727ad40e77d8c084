/*
 * Root Server Explorer node for the Crystal services, with an icon, a localized label and two
 * fixed child nodes. Serialization stores no state, so both constructors rebuild the node through
 * Init.
 */
using System;
using System.Runtime.Serialization;
using AlraLios.Shared;
using AlraLios.Web.Services;
using Microsoft.VSDesigner.ServerExplorer;

namespace AlraLios.VSShell.ServerExplorer{
[Serializable()]
[UserContextAttribute("serveritem", "crystalservices")]
public class CrystalServicesNode : Node, ISerializable{
    public static readonly Type parentType = typeof(ServerNode);

    protected System.Drawing.Image m_icon = null;
    protected String m_sLabel = null;

    protected Node []m_childNodes = null;


    public CrystalServicesNode() {
        Init();
    }

    public CrystalServicesNode(SerializationInfo info, StreamingContext context) {
        Init();
    }

	protected void Init(){
        // Icon(Type, string) loads the icon from a manifest resource scoped to this type's
        // namespace.
        m_icon = new System.Drawing.Icon( this.GetType(), "crpe.ico").ToBitmap();
        m_sLabel = ResourceStrings.T("IDS_SERVEREXPLORER_ROOT");
    }

    public override System.Drawing.Image Icon {
        get{ return m_icon;}
    }

    public override String Label{
        get{return m_sLabel;}
        set{m_sLabel = value;}
    }

    public override int CompareUnique(Node node){
        // Any two nodes of this exact runtime type count as the same node.
        if (node.GetType() == GetType())
            return 0;
        return -1;
    }

    public override Node[] CreateChildren() {
    	// Children are built once and cached, so later calls return the same array and node
    	// instances.
    	if( m_childNodes == null )
    		m_childNodes = new Node[] { new WeltaRenNode(), new ServerFilesNode()};
        
        return m_childNodes;
    }

    public virtual void GetObjectData(SerializationInfo info, StreamingContext context){
    }
}}
