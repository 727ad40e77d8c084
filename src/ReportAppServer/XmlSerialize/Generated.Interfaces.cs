// The COM declarations that this part's type-library import names but lacks: coclass interfaces
// (one per XClass), event interfaces with their _Event interfaces and handler delegates (as the
// SinkHelpers call them), and default interfaces (as their classes implement them).
namespace AlraLios.ReportAppServer.XmlSerialize
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    public interface XmlSerializationContext : ISAXmlSerializationContext { }
}

namespace AlraLios.ReportAppServer.XmlSerialize
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using AlraLios.ReportAppServer.CommonControls;

    public interface XmlSerializer : ISAXmlSerializerEx, _ISAXmlSerializerEvents_Event { }
}

namespace AlraLios.ReportAppServer.XmlSerialize
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public interface _ISAXmlSerializerEvents
    {
    }
    public interface _ISAXmlSerializerEvents_Event { }
}
