// Stand-in for the report application server's type library: the common behaviour of its model objects
// (Clone, CopyTo and ClassName, the pattern of 030's ISCRValue), done by copying the objects' fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace AlraLios.ReportAppServer.CommonObjectModel
{
    public abstract partial class ModelObject
    {
        public string ClassName => "CrystalReports." + GetType().Name.Replace("Class", "");

        protected object CloneModel(bool deep)
        {
            var copy = (ModelObject)MemberwiseClone();
            copy.AfterMemberwiseClone(deep);
            return copy;
        }

        protected virtual void AfterMemberwiseClone(bool deep)
        {
            foreach (var f in Fields(GetType()))
                f.SetValue(this, CopyValue(f.GetValue(this), deep));
        }

        protected void CopyModel(object target, bool deep)
        {
            if (target == null) throw new ArgumentNullException(nameof(target));
            foreach (var f in Fields(GetType()))
                if (f.DeclaringType.IsInstanceOfType(target))
                    f.SetValue(target, CopyValue(f.GetValue(this), deep));
        }

        internal static object CopyValue(object v, bool deep)
        {
            if (v is ModelObject m)
                return deep ? m.CloneModel(true) : v;
            if (v is IList l && v.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var i in l) copy.Add(CopyValue(i, deep));
                return copy;
            }
            return v;
        }

        static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (; t != null && t != typeof(ModelObject); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }
    }

    public abstract class ModelCollection<T> : ModelObject, IEnumerable
    {
        protected List<T> items = new List<T>();

        public T this[int Index] { get => items[Index]; set => items[Index] = value; }
        public int Count => items.Count;
        public void Add(T Item) => items.Add(Item);
        public void Remove(int Index) => items.RemoveAt(Index);
        public void Insert(int Index, T Item) => items.Insert(Index, Item);
        public void RemoveAll() => items.Clear();
        public void EnsureCapacity(int MaxCapacity) { if (items.Capacity < MaxCapacity) items.Capacity = MaxCapacity; }
        public int FindIndexOf(T Item) => items.IndexOf(Item);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
