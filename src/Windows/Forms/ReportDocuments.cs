/*
 * Keeps an ordered list of report documents in an untyped ArrayList, with an indexer that casts
 * items back to ReportDocumentBase, plus enumeration, append and removal.
 */
using System.Collections;
using System.Windows.Forms;
using AlraLios.FenraBex.ViewerObjectModel;


namespace AlraLios.Windows.Forms
{
    public class ReportDocuments
    {
        ArrayList documents = new ArrayList();

        public ReportDocuments() 
        {

        }

        /// <summary>
        /// Returns the Count of how many ReportDocuments there are in the collection
        /// </summary>
        public int Count
        {
            get
            {
                return documents.Count;
            }
        }

        public ReportDocumentBase this[int index]
        {
            get
            {
                return (ReportDocumentBase)documents[index];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return documents.GetEnumerator();
        }

        /// <summary>
        /// Duplicates and null are accepted, and items keep insertion order.
        /// </summary>
        public void Add(ReportDocumentBase doc)
        {
            documents.Add(doc);
        }

        public void RemoveAll()
        {
            if (documents.Count > 0)
                documents.Clear();
        }

        public void RemoveAt(int index)
        {
            // Out-of-range indexes are ignored here instead of throwing, whereas the indexer
            // throws for them.
            if (index >= documents.Count || index < 0)
                return;
            documents.RemoveAt(index);
        }
    }
}
