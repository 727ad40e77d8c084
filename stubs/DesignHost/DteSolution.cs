// Stands in for the development environment's automation root (EnvDTE.DTE) and its solution
// (EnvDTE80.Solution2) as far as the designers go: the solution finds a project item template by
// name and language in a templates folder the host gives: <folder>/<language>/<template name
// without its extension>.rpt. Members nothing calls throw NotSupportedException.
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace AlraLios.DesignHost
{
    public class StandInDte : RealProxy, IRemotingTypeInfo
    {
        private readonly Type[] m_types;
        private readonly Func<string, object[], object> m_member;

        internal StandInDte(Func<string, object[], object> member, params Type[] types) : base(types[0])
        {
            m_types = types;
            m_member = member;
        }

        /// <summary>A DTE whose Solution finds item templates in the given folder.</summary>
        public static EnvDTE.DTE Create(string templateFolder)
        {
            object solution = new StandInDte((name, args) =>
            {
                if (name == "GetProjectItemTemplate")
                    return Path.Combine(Path.Combine(templateFolder, (string)args[1]), Path.GetFileNameWithoutExtension((string)args[0]) + ".rpt");
                throw new NotSupportedException(name);
            }, typeof(EnvDTE80.Solution2), typeof(EnvDTE.Solution)).GetTransparentProxy();
            return (EnvDTE.DTE)new StandInDte((name, args) =>
            {
                if (name == "get_Solution")
                    return solution;
                throw new NotSupportedException(name);
            }, typeof(EnvDTE.DTE), typeof(EnvDTE._DTE)).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            try
            {
                return new ReturnMessage(m_member(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }

        public string TypeName { get { return m_types[0].FullName; } set { } }

        public bool CanCastTo(Type fromType, object o)
        {
            return Array.IndexOf(m_types, fromType) >= 0;
        }
    }
}
