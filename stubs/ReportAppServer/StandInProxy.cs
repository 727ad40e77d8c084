// Stand-in plumbing for the report application server's controller coclasses: exposes a plain
// handler object as any controller interface the callers cast it to. A call goes to the handler's
// public member of the same name; a member the stand-in engine doesn't do throws NotSupportedException.
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace AlraLios.ReportAppServer.StandIn
{
    public sealed class StandInProxy : RealProxy, IRemotingTypeInfo
    {
        readonly object handler;

        StandInProxy(object handler) : base(typeof(MarshalByRefObject)) { this.handler = handler; }

        /// <summary>The handler as a transparent proxy that casts to any interface of the report application server.</summary>
        public static object Wrap(object handler) => new StandInProxy(handler).GetTransparentProxy();

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o) =>
            fromType.IsInterface && (fromType.Namespace ?? "").StartsWith("AlraLios.ReportAppServer", StringComparison.Ordinal) || fromType.IsInstanceOfType(handler);

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var sig = (Type[])call.MethodSignature;
            var m = handler.GetType().GetMethod(call.MethodName, BindingFlags.Public | BindingFlags.Instance, null, sig, null);
            if (m == null)
            {
                if (call.MethodName == "GetType") return new ReturnMessage(handler.GetType(), null, 0, call.LogicalCallContext, call);
                return new ReturnMessage(new NotSupportedException("The stand-in report engine does not do " + call.MethodBase.DeclaringType.Name + "." + call.MethodName + "."), call);
            }
            var args = call.Args;
            try
            {
                var ret = m.Invoke(handler, args);
                return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }
}
