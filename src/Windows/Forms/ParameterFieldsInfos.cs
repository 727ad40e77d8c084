using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Typed collection of report parameters; each entry added by the copying constructor is a
	/// ParameterFieldInfo, which the indexer below relies on.
	/// </summary>
	internal class ParameterFieldsInfos : ParameterFields
	{
    internal ParameterFieldsInfos()
    {
    }

		/// <summary>
		/// Constructor to create the custum Parameter Field collection
		/// from the Shared ParameterFields collection
		/// </summary>
		public ParameterFieldsInfos(ParameterFields paramFlds)
		{
			// Copies in source order, so indexes here match indexes in paramFlds; an empty source
			// gives an empty collection.
			for (int i=0;i<paramFlds.Count ; i++)
			{
				Add(new ParameterFieldInfo(paramFlds[i]));
			}
		}

		/// <summary>
		/// Indexer
		/// </summary>
		new public ParameterFieldInfo this[int index]
		{
			get
			{
				return (ParameterFieldInfo)base[index];
			}
		}
	}
}
