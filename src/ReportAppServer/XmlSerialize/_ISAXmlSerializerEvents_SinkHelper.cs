/*
 * Sink helper and event provider for the serializer's COM event interface. The provider keeps the
 * source object only through a weak reference. Init asks that object's connection point container
 * for the point matching a fixed IID, then creates an empty list for sink helpers. Each sink
 * helper carries a public cookie that starts at zero.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace AlraLios.ReportAppServer.XmlSerialize

{

    [ClassInterface(ClassInterfaceType.None)]

    [TypeLibType(TypeLibTypeFlags.FHidden)]

    public sealed class _ISAXmlSerializerEvents_SinkHelper : _ISAXmlSerializerEvents

    {

      public int m_dwCookie;

      internal _ISAXmlSerializerEvents_SinkHelper()

      {

        this.m_dwCookie = 0;

      }

    }



    internal sealed class _ISAXmlSerializerEvents_EventProvider :

    _ISAXmlSerializerEvents_Event, IDisposable

    {

      private WeakReference m_wkConnectionPointContainer;

      private ArrayList m_aEventSinkHelpers;

      private IConnectionPoint m_ConnectionPoint;

      private void Init()

      {

        IConnectionPoint connectionPoint = (IConnectionPoint) null;

        // FindConnectionPoint needs the outgoing interface's IID, built here from a 16-byte array
        // in Guid(byte[]) order.
        Guid guid = new Guid(new byte[16]

        {

          (byte) 52,

          (byte) 138,

          (byte) 20,

          (byte) 165,

          (byte) 64,

          (byte) 212,

          (byte) 247,

          (byte) 65,

          (byte) 132,

          (byte) 8,

          (byte) 78,

          (byte) 221,

          (byte) 90,

          (byte) 139,

          (byte) 3,

          (byte) 55

        });

        ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);

        this.m_ConnectionPoint = (IConnectionPoint) connectionPoint;

        this.m_aEventSinkHelpers = new ArrayList();

      }

      public _ISAXmlSerializerEvents_EventProvider(object A_1)

      {

        // The cast throws InvalidCastException here unless the object implements
        // IConnectionPointContainer. The weak reference does not keep the object alive.
        this.m_wkConnectionPointContainer = new WeakReference((object) (IConnectionPointContainer) A_1, false);

      }

      public void Dispose()

      {

        GC.SuppressFinalize((object) this);

      }

    }

}
