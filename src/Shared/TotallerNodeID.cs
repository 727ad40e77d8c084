/*
 * Identifies a node by group level, group name, an integer group path and a group name path
 * string. It can be copied, written as XML attributes, and round-tripped through JSON under short
 * keys. Two IDs are matched by level and by the leading entries of their paths. The name path is
 * parsed on demand into qualifier and value pairs that callers read by index.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace AlraLios.Shared
{
	/// <summary>
	/// Description of TotallerNodeID.
	/// </summary>
	[CLSCompliant(true)]
	[XmlRoot]
	public class TotallerNodeID
	{
		private short m_GroupLevel = 0;
        private string m_GroupName = null;
		private int[] m_GroupPath = null;
        private string m_GroupNamePath = null;

		public TotallerNodeID()
		{}
		/// <summary>
		/// A null source leaves every field at its default. The path array is cloned so the two IDs
		/// never share it, while the strings are shared as they stand.
		/// </summary>
		public TotallerNodeID(TotallerNodeID totallerNodeID)
        {
            if (totallerNodeID == null) return;
			this.m_GroupLevel = totallerNodeID.GroupLevel;
			this.m_GroupName = totallerNodeID.GroupName;
			this.m_GroupNamePath = totallerNodeID.GroupNamePath;
			if(totallerNodeID.GroupPath != null)
                this.m_GroupPath = (int[])totallerNodeID.GroupPath.Clone();
		}

		[XmlAttribute]
		public short GroupLevel
		{
			get
			{
				return m_GroupLevel;
			}
			set
			{
				this.m_GroupLevel = value;
			}
		}

		[XmlAttribute]
        public string GroupName
        {
            get
            {
                return m_GroupName;
            }
            set
            {
                this.m_GroupName = value;
            }
        }

		[XmlAttribute]
        public string GroupNamePath
        {
            get
            {
                return m_GroupNamePath;
            }
            set
            {
                this.m_GroupNamePath = value;
            }
        }
		
		[XmlArray, XmlArrayItem(typeof(int))]
		public int[] GroupPath
		{
			get
			{
				return m_GroupPath;
			}
			set
			{
				this.m_GroupPath = value;
			}
		}

        /// <summary>
        /// Matches when both levels are equal and the first GroupLevel path entries agree. For
        /// example, level 2 with paths [3,1,7] and [3,1,9] match. Level 0 matches without reading
        /// either path. With a nonzero level, both paths must hold at least that many entries.
        /// </summary>
        public bool matchID(TotallerNodeID totallerID)
		{
			bool isSame = false;
			if(totallerID.GroupLevel == this.m_GroupLevel)
			{
				isSame = true;
				int[] groupPath = totallerID.GroupPath;
				for (int i = 0; i < this.m_GroupLevel; ++i)
				{
					if(groupPath[i] != this.m_GroupPath[i])
					{
						isSame = false;
						break;
					}
				}
			}
			return isSame;
		}

        /// <summary>
        /// Parses GroupNamePath again on every call. It returns null when there is no name path or
        /// the index is past the last pair, and otherwise returns element 1 (the value) or element
        /// 0 (the qualifier).
        /// </summary>
        private string GetItem(int index, bool isGetValue)
        {
            string groupNamePath = this.GroupNamePath;
            if (groupNamePath == null) return null;
            List<string[]> items = parseItems();
            if (items != null && index < items.Count)
            {
                if (isGetValue) return items[index][1]; else return items[index][0];
            }
            else return null;
        }
        /// <summary>
        /// Each '/' starts a pair. The qualifier is the text up to the next '[', and the value runs
        /// from there to the ']' that precedes a '/' or ends the string. For example,
        /// "/Region[East]/City[North]" yields ["Region","East"] and ["City","North"]. If no '['
        /// follows the '/', the qualifier is empty and the value runs to the next '/'.
        /// </summary>
        private List<string[]> parseItems()
        {
            List<string[]> items = new List<string[]>();
            for (int i = 0; i < this.GroupNamePath.Length; i++)
            {
                string[] str = new string[2];
                //Search for the sequence "/[".
                if (this.GroupNamePath[i] == '/')
                {
                    int pos2 = this.GroupNamePath.IndexOf('[', i + 1);
                    if (pos2 < 0)
                    {
                        str[0] = string.Empty;
                        int end = this.GroupNamePath.IndexOf('/', i + 1);
                        if (end < 0) end = this.GroupNamePath.Length;
                        str[1] = this.GroupNamePath.Substring(i + 1, end - (i + 1));
                        items.Add(str);
                        i = end - 1;
                        continue;
                    }
                    else
                        str[0] = this.GroupNamePath.Substring(i + 1, pos2 - (i + 1));
                    //Search for the sequence "]/"
                    int pos3 = this.GroupNamePath.IndexOf(']', pos2);
                    // Moves pos3 forward until the next character is '/' or pos3 reaches the last
                    // character. The value stops just before pos3, so the character at pos3 is
                    // left out.
                    while (pos3 < (this.GroupNamePath.Length - 1))
                    {
                        if (this.GroupNamePath[pos3 + 1] != '/')                        
                            pos3++;                        
                        else
                        {
                            break;
                        }
                    }

                    str[1] = this.GroupNamePath.Substring(pos2 + 1, pos3 - (pos2 + 1));
                    items.Add(str);
                    // Setting i to the closing position lets the loop's increment land on the
                    // following '/', which starts the next pair.
                    i = pos3;
                }
            }

            return items;
        }  

        public string GetValueItem(int index)
        {
            return GetItem(index, true);
        }

        public string GetQualifierItem(int index)
        {
            return GetItem(index, false);
        }

        //
        //CODE FOR FROM JSON()
        //

        public static TotallerNodeID FromJSON(Json.JsonObject json)
        {
            // GroupLevel is read without a presence check. The other three keys are read only when
            // present, so any absent key leaves its property null.
            TotallerNodeID totnid = new TotallerNodeID();

            //Assume that gl is a required json value
            totnid.GroupLevel = (short)json.GetInt(GROUP_LEVEL);

            if (json.ContainsKey(GROUP_NAME)) totnid.GroupName = json.GetString(GROUP_NAME);

            if (json.ContainsKey(GROUP_PATH)) totnid.GroupPath = SharedUtils.ConvertStringToIntArray(json.GetString(GROUP_PATH));

            if (json.ContainsKey(GROUP_NAME_PATH)) totnid.GroupNamePath = json.GetString(GROUP_NAME_PATH);

            return totnid;
        }

        //
        //CODE FOR TOJSON()
        //

        public Json.JsonObject TOJSON()
        {
            Json.JsonObject json = new Json.JsonObject();

            // The level is always written. Name, path and name path are skipped when null or
            // empty, so after FromJSON an empty value comes back as null.
            json.Set(GROUP_LEVEL, (int)this.GroupLevel);

            //Add GroupName if it is not null or empty
            if ((!(this.GroupName == null)) && (!this.GroupName.Equals(string.Empty))) json.Set(GROUP_NAME, this.GroupName);

            string str = SharedUtils.ConvertIntArrayToString(this.GroupPath);
            //Add GroupPath if it is not null or empty
            if ((!(str == null)) && (!str.Equals(string.Empty))) json.Set(GROUP_PATH, str);

            //Add GroupNamePath if it is not null or empty
            if ((!(this.GroupNamePath == null)) && (!this.GroupNamePath.Equals(string.Empty))) json.Set(GROUP_NAME_PATH, this.GroupNamePath);

            return json;
        }

        /// <summary>
        /// Short key names shared by FromJSON and TOJSON, so the two stay compatible only while
        /// both use these constants.
        /// </summary>
        private static readonly string GROUP_LEVEL = "gl";
        private static readonly string GROUP_NAME = "gn";
        private static readonly string GROUP_PATH = "gp";
        private static readonly string GROUP_NAME_PATH = "gnp";
	}
}
