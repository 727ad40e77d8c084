/*
 * Converts lists of total-tree group nodes to and from a JSON array of objects with "name",
 * "namePath" and "groupPath" properties. The integer group path is stored as a string through
 * SharedUtils, so the two methods are meant to round-trip.
 */
using System.Collections.Generic;

using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Web
{
        internal class SearchHelper
        {
            /// <summary>
            /// A null list gives an empty array, never null.
            /// </summary>
            public static JsonArray ConvertGroupPathsToJSONArray(List<TotallerTreeNode> nodes)
            {
                JsonArray paths = new JsonArray();
                if (nodes != null)
                {
                    foreach (TotallerTreeNode node in nodes)
                    {
                        JsonObject obj = new JsonObject();
                        obj.Set("name", node.GroupName);
                        obj.Set("namePath", node.GroupNamePath);
                        // A node without a group path has no "groupPath" property written at all.
                        if (node.GroupPath != null)
                            obj.Set("groupPath", SharedUtils.ConvertIntArrayToString(node.GroupPath));
                        paths.Add(obj);
                    }
                }
                return paths;
            }

            /// <summary>
            /// Each array element must be a JSON object; a missing "groupPath" is read as an
            /// optional string and passed to ConvertStringToIntArray.
            /// </summary>
            public static List<TotallerTreeNode> ConvertJSONArrayToGroupPathList(JsonArray paths)
            {
                List<TotallerTreeNode> ret = new List<TotallerTreeNode>();
                if (paths != null)
                {
                    for (int i = 0; i < paths.Length; i++)
                    {
                        JsonObject obj = paths.GetJsonObject(i);
                        TotallerTreeNode node = new TotallerTreeNode();
                        node.GroupName = obj.GetStringOptional("name");
                        node.GroupNamePath = obj.GetStringOptional("namePath");
                        node.GroupPath = SharedUtils.ConvertStringToIntArray(obj.GetStringOptional("groupPath"));
                        ret.Add(node);
                    }
                }
                return ret;
            }
        }
}
