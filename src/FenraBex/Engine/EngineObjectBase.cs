using System;
using System.Collections;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// The base of the engine's object model: each object wraps one object of the report
	/// application server's model and reaches the document that holds it through its factory.
	/// </summary>
	[CLSCompliant(true)]
	public abstract class EngineObjectBase
	{
		private EngineObjectFactory m_Factory;
		private ISCDReportClientDocument m_RasDocument;
		private object m_RasObject;

		internal EngineObjectBase()
		{
		}

		internal virtual void Init(EngineObjectFactory factory, ISCDReportClientDocument doc, object rasObject)
		{
			m_Factory = factory;
			m_RasDocument = doc;
			m_RasObject = rasObject;
		}

		internal EngineObjectFactory EngineObjectFactory
		{
			get { return m_Factory; }
		}

		internal ISCDReportClientDocument RasDocument
		{
			get { return m_RasDocument; }
		}

		internal object RasObject
		{
			get { return m_RasObject; }
			set { m_RasObject = value; }
		}
	}

	/// <summary>
	/// The base of the engine's collections: wraps each element of the model's collection on demand,
	/// and enumerates itself.
	/// </summary>
	[CLSCompliant(true)]
	public abstract class SCRCollection : EngineObjectBase, ICollection, IEnumerable, IEnumerator
	{
		private int m_Position = -1;

		internal SCRCollection()
		{
		}

		public abstract int Count { get; }

		/// <summary>Returns the engine object for an element of the wrapped collection.</summary>
		protected abstract object GetElementEngineObject(object rasObject);

		/// <summary>The element at an index, or with a name, wrapped.</summary>
		protected virtual object InternalGetItem(object key)
		{
			if (key is string)
			{
				foreach (object element in (IEnumerable)RasObject)
				{
					object engineObject = GetElementEngineObject(element);
					System.Reflection.PropertyInfo name = engineObject.GetType().GetProperty("Name", typeof(string));
					if (name != null && (string)name.GetValue(engineObject, null) == (string)key)
						return engineObject;
				}
				throw new ArgumentException();
			}
			int index = Convert.ToInt32(key);
			int i = 0;
			foreach (object element in (IEnumerable)RasObject)
				if (i++ == index)
					return GetElementEngineObject(element);
			throw new ArgumentOutOfRangeException("key");
		}

		public virtual IEnumerator GetEnumerator()
		{
			SCRCollection enumerator = (SCRCollection)MemberwiseClone();
			enumerator.m_Position = -1;
			return enumerator;
		}

		public virtual bool MoveNext()
		{
			return ++m_Position < Count;
		}

		public virtual object Current
		{
			get { return InternalGetItem(m_Position); }
		}

		public virtual void Reset()
		{
			m_Position = -1;
		}

		public virtual void CopyTo(Array array, int index)
		{
			for (int i = 0; i < Count; i++)
				array.SetValue(InternalGetItem(i), index + i);
		}

		public virtual bool IsSynchronized
		{
			get { return false; }
		}

		public virtual object SyncRoot
		{
			get { return this; }
		}
	}

	/// <summary>
	/// The base of the objects that are properties of a report object (its format, border, field
	/// formats): a change clones the whole report object and replaces it through the controller.
	/// </summary>
	[CLSCompliant(true)]
	public abstract class ReportObjectProperty : EngineObjectBase
	{
		private ISCRReportObject m_RasReportObject;

		internal ReportObjectProperty()
		{
		}

		/// <summary>The report object this property belongs to.</summary>
		internal ISCRReportObject RasReportObject
		{
			get { return m_RasReportObject; }
			set { m_RasReportObject = value; }
		}

		/// <summary>This property as the report object now holds it.</summary>
		protected abstract object RasProperty { get; }

		/// <summary>
		/// Replaces the report object by the changed copy, then wraps the property of the object
		/// as it now stands.
		/// </summary>
		protected virtual void Modify(ISCRReportObject newReportObject)
		{
			object oldRasObject = RasObject;
			ISCRReportObjectController controller = (ISCRReportObjectController)((ISCRReportDefController2)RasDocument.ReportDefController).ReportObjectController;
			controller.Modify(RasReportObject, newReportObject);
			RasObject = RasProperty;
			EngineObjectFactory.UpdateEngineObject(GetType(), oldRasObject, RasObject);
		}
	}

	/// <summary>
	/// The base of the drawn objects (lines and boxes).
	/// </summary>
	[CLSCompliant(true)]
	public class DrawingObject : ReportObject
	{
		internal DrawingObject() : base()
		{
		}
	}
}
