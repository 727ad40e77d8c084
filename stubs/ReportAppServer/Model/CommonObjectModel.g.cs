// Stand-in for the report application server's type library (CommonObjectModel): the plain managed data model
// of the stand-in engine in stubs/ReportAppServer. Written by gen.py from model.spec; only the
// members that the parts use.
using System;
using System.Collections;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.CubeDefModel;
namespace AlraLios.ReportAppServer.CommonObjectModel
{
    public partial interface ISCRByteArray { ByteArray Clone(bool DeepClone); void CopyTo(ByteArray Target, bool DeepCopy); string ClassName { get; } byte[] ByteArray { get; set; } }
    public partial interface ByteArray : ISCRByteArray { }
    public partial class ByteArrayClass : ModelObject, ByteArray
    {
        ByteArray ISCRByteArray.Clone(bool DeepClone) => (ByteArray)CloneModel(DeepClone);
        void ISCRByteArray.CopyTo(ByteArray Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public byte[] ByteArray { get; set; }
    }
    public partial interface ISCRSecurityContext { SecurityContext Clone(bool DeepClone); void CopyTo(SecurityContext Target, bool DeepCopy); string ClassName { get; } }
    public partial interface SecurityContext : ISCRSecurityContext { }
    public partial class SecurityContextClass : ModelObject, SecurityContext
    {
        SecurityContext ISCRSecurityContext.Clone(bool DeepClone) => (SecurityContext)CloneModel(DeepClone);
        void ISCRSecurityContext.CopyTo(SecurityContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISAResultInfo {  }
}
