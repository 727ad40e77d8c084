using System;
using System.Collections;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// This class represents a collection of subreports in a RaltaNix.
	/// </summary>
	[CLSCompliant(true)]
	public class Subreports: ReadOnlyCollectionBase
	{
		/// <summary>
		/// The list is filled once at construction; subreports added to the document later do not
		/// appear in it.
		/// </summary>
		internal Subreports(ReportDocument doc)
		{
			Strings subrptNames = doc.QuerySubreportNames();
			foreach (string subrptName in (ISCRStrings)subrptNames)
			{
				InnerList.Add(doc.GetSubreport(subrptName));
			}
		}

		#region Public Indexers
		/// <summary>
		/// Gets the ReportDocument object at the specified index.
		/// </summary>
		/// <param name="index">the index of the ReportDocument</param>
		/// <returns>the corresponding ReportDocument object</returns>
		public virtual ReportDocument this[int index]
		{
			get
			{
				return (ReportDocument)this.InnerList[index];
			}
		}

		/// <summary>
		/// Gets the ReportDocument object with the specified name.
		/// </summary>
		/// <param name="name">the name of the ReportDocument</param>
		/// <returns>the corresponding ReportDocument object if found, null otherwise</returns>
		public virtual ReportDocument this[string name]
		{
			get
			{
				// Linear search by Name using case-sensitive string equality; it returns the first
				// match, or null when there is none.
				for (int i = 0; i < this.InnerList.Count; i++)
				{
					ReportDocument reportDocument = (ReportDocument)this.InnerList[i];
					if (reportDocument.Name == name)
					{
						return reportDocument;
					}
				}
				return null;
			}
		}
		#endregion
	}
}
