/*
 * Renders a group tree node whose children are not shown. Its link puts the node's own path
 * between the tree renderer's expand prefix and suffix. A node with children gets a plus image.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System.Text;
	using AlraLios.Shared;
	using AlraLios.Web;
	using System.Web;

	internal class NotOnDisplayGroupTreeNodeRender : GroupTreeNodeRender
	{
		internal NotOnDisplayGroupTreeNodeRender()
		{
		}

		protected override string getHyperLinkForNode(ReportGroupTreeRender treeRenderer)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(treeRenderer.NodeExpandPrefix);
			sb.Append(NodePath);
			sb.Append(treeRenderer.NodeExpandSuffix);

			return sb.ToString();
		}

		protected override string getImageName(AlraLios.FenraBex.ViewerObjectModel.TotallerTreeNode node)
		{
			string imageName;
			
			bool hasChildren = false;
			
			// A node has children if it has direct children or a non-empty SubGroupNodes list.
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
				// Without tree lines the plain box image is used. Otherwise the image follows the
				// node's place among its siblings, and a top-level node, whose parent path is
				// empty, gets the begin or single variant.
				if (CustomStyle!=null && !CustomStyle.ShowLines)
					imageName = "plusbox.gif";
				else
				{
					if (IsFirstNode && !IsLastNode)
					{
						if (findParentPath(NodePath)=="")
							imageName="beginplus.gif";
						else
							imageName="plus.gif";
					}
					else if (!IsFirstNode && !IsLastNode)
						imageName="plus.gif";
					else if (!IsFirstNode && IsLastNode)
						imageName="lastplus.gif";
					else
					{
						if (findParentPath(NodePath)=="")
							imageName="singleplus.gif";
						else
							imageName="lastplus.gif";
					}
				}
			}
			else
				imageName = base.getImageName(node);

			return imageName;
		}
	}
}
