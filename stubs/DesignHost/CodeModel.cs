// Stands in for a project's code model (EnvDTE.CodeModel) as far as the designers walk it: the
// namespaces and classes declared in the project's C# code files, read from their text each time
// the model is asked for. A class has its nested classes as members, its full name, and derives
// from a class when the base it names (looked up through its namespaces and the file's using
// directives) is that class or a project class that derives from it. Members nothing calls throw
// NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using EnvDTE;

namespace AlraLios.DesignHost
{
    public static class StandInCodeModel
    {
        private class Element
        {
            public string Name, FullName, Base;
            public bool IsClass;
            public List<string> Lookup = new List<string>();
            public List<Element> Members = new List<Element>();
        }

        private static readonly Regex Noise = new Regex(@"//.*|/\*[\s\S]*?\*/|@""(?:""""|[^""])*""|""(?:\\.|[^""\\\n])*""|'(?:\\.|[^'\\\n])*'");
        private static readonly Regex Token = new Regex(@"\busing\s+([\w.]+)\s*;|\b(namespace|class)\s+@?([\w.]+)(?:\s*<[^>{]*>)?(?:\s*:\s*([\w.]+))?|[{}]");

        /// <summary>The code model of the given C# files.</summary>
        public static CodeModel Create(IEnumerable<string> codeFiles)
        {
            Element root = new Element();
            List<Element> classes = new List<Element>();
            foreach (string file in codeFiles)
                Read(File.ReadAllText(file), root, classes);
            return (CodeModel)Proxy((name, args) => name == "get_CodeElements" ? Elements(root.Members, classes) : null, typeof(CodeModel));
        }

        private static void Read(string text, Element root, List<Element> classes)
        {
            List<string> usings = new List<string>();
            Stack<Element> scopes = new Stack<Element>();
            scopes.Push(root);
            Element pending = null;
            foreach (Match m in Token.Matches(Noise.Replace(text, " ")))
            {
                if (m.Groups[1].Success)
                    usings.Add(m.Groups[1].Value);
                else if (m.Groups[2].Success)
                    pending = new Element { Name = m.Groups[3].Value, IsClass = m.Groups[2].Value == "class", Base = m.Groups[4].Success ? m.Groups[4].Value : null };
                else if (m.Value == "{")
                {
                    Element scope = scopes.Peek();
                    if (pending != null && scope != null)
                    {
                        pending.FullName = scope == root ? pending.Name : scope.FullName + "." + pending.Name;
                        Element same = pending.IsClass ? null : scope.Members.Find(e => !e.IsClass && e.FullName == pending.FullName);
                        if (same == null)
                        {
                            scope.Members.Add(pending);
                            if (pending.IsClass)
                            {
                                classes.Add(pending);
                                foreach (Element outer in scopes)
                                    if (outer != null && outer != root)
                                        pending.Lookup.Add(outer.FullName);
                                pending.Lookup.AddRange(usings);
                            }
                        }
                        scope = same ?? pending;
                    }
                    else
                        scope = null; // a method or other block: nothing declared in it is listed
                    scopes.Push(scope);
                    pending = null;
                }
                else if (scopes.Count > 1)
                    scopes.Pop();
            }
        }

        private static bool DerivesFrom(Element c, string fullName, List<Element> classes, int depth)
        {
            if (c.Base == null || depth > classes.Count)
                return false;
            List<string> candidates = new List<string> { c.Base };
            foreach (string ns in c.Lookup)
                candidates.Add(ns + "." + c.Base);
            foreach (string candidate in candidates)
            {
                if (candidate == fullName)
                    return true;
                Element b = classes.Find(e => e != c && e.FullName == candidate);
                if (b != null)
                    return DerivesFrom(b, fullName, classes, depth + 1);
            }
            return false;
        }

        private static object Elements(List<Element> elements, List<Element> classes)
        {
            return Proxy((name, args) =>
            {
                if (name == "get_Count")
                    return elements.Count;
                if (name == "Item")
                    return ElementProxy(elements[Convert.ToInt32(args[0]) - 1], classes);
                return null;
            }, typeof(CodeElements));
        }

        private static object ElementProxy(Element e, List<Element> classes)
        {
            Func<string, object[], object> member = (name, args) =>
            {
                switch (name)
                {
                    case "get_Name": return e.Name;
                    case "get_FullName": return e.FullName;
                    case "get_Kind": return e.IsClass ? vsCMElement.vsCMElementClass : vsCMElement.vsCMElementNamespace;
                    case "get_IsCodeType": return e.IsClass;
                    case "get_InfoLocation": return vsCMInfoLocation.vsCMInfoLocationProject;
                    case "get_Members": return Elements(e.Members, classes);
                    case "get_IsDerivedFrom": return DerivesFrom(e, (string)args[0], classes, 0);
                }
                return null;
            };
            return e.IsClass
                ? Proxy(member, typeof(CodeElement), typeof(CodeType), typeof(CodeClass))
                : Proxy(member, typeof(CodeElement), typeof(CodeNamespace));
        }

        /// <summary>An object of the given interfaces whose members answer through the given function; a member it gives no value throws.</summary>
        private static object Proxy(Func<string, object[], object> member, params Type[] types)
        {
            return new StandInDte((name, args) =>
            {
                object value = member(name, args);
                if (value == null)
                    throw new NotSupportedException(name);
                return value;
            }, types).GetTransparentProxy();
        }
    }
}
