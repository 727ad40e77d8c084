/*
 * Renders a group tree node whose children are shown. Its link puts the parent's path, not the
 * node's own, between the tree renderer's expand prefix and suffix. A node with children gets a
 * minus image.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System.Text;
	using AlraLios.Shared;
	using AlraLios.Web;
	using System.Web;

	internal class OnDisplayGroupTreeNodeRender : GroupTreeNodeRender
	{
		internal OnDisplayGroupTreeNodeRender()
		{
		}

		protected override string getHyperLinkForNode(ReportGroupTreeRender treeRenderer)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(treeRenderer.NodeExpandPrefix);

			// The link carries the parent path found by findParentPath, not this node's path.
			sb.Append(findParentPath(NodePath));

			sb.Append(treeRenderer.NodeExpandSuffix);

			return sb.ToString();
		}

		protected override string getImageName(AlraLios.FenraBex.ViewerObjectModel.TotallerTreeNode node)
		{
			string imageName;
			
			bool hasChildren = false;
			
			if (node.NumberOfChildren>0)
				hasChildren = true;
			else
			{
				AlraLios.FenraBex.ViewerObjectModel.TotallerTreeNodes subGroups = node.SubGroupNodes;
				if (subGroups!=null && subGroups.Count>0)
					hasChildren = true;
			}

			if (hasChildren)
			{
				if (CustomStyle!=null && !CustomStyle.ShowLines)
					imageName = "minusbox.gif";
				else
				{
				
					// With tree lines shown, a first node that is not last gets the begin image
					// only at the top level, and middle nodes get the plain image. Last nodes get
					// the last image, and a sole node gets the single image only at the top level.
					if (IsFirstNode && !IsLastNode)
					{
						if (findParentPath(NodePath)=="")
							imageName="beginminus.gif";
						else
							imageName="minus.gif";
					}
					else if (!IsFirstNode && !IsLastNode)
						imageName="minus.gif";
					else if (!IsFirstNode && IsLastNode)
						imageName="lastminus.gif";
					else
					{
						if (findParentPath(NodePath)=="")
							imageName="singleminus.gif";
						else
							imageName="lastminus.gif";
					}
				}
			}
			else
				imageName = base.getImageName(node);

			return imageName;
		}
	}
}
