/*
 * Keeps entries in ArrayList order while maintaining a Hashtable from each NameValuePair2's Name
 * to the pair, so Lookup, LookupNameValuePair, ContainsKey and Set find a name without scanning
 * the list. The overridden mutators pair each base list change with the matching index update, and
 * Clone rebuilds the index through the collection constructor. Items that are not NameValuePair2
 * are stored in the list but never indexed; when two pairs share a name, the index points to the
 * one added or assigned last.
 */
using System;
using System.Collections;

namespace AlraLios.Shared
{
  /// <summary>
  /// This class stores name-value pairs of objects, with a serialization proxy for
  /// serialzation support. An ArrayList is serialized as a list or array of name-
  /// value pairs; so the default behavior for serialization is basically to convert
  /// the bag type.  
  /// </summary>
  [CLSCompliant(true)]
  public class NameValuePairs2 : ArrayList
	{
    /// <summary>
    /// Maps a name to the same pair object held in the list, so a pair changed through Set is
    /// changed in both places.
    /// </summary>
    protected Hashtable m_Hashtable = new Hashtable();

    public NameValuePairs2()
		{
    }

    public NameValuePairs2(int iCapacity) : base(iCapacity)
		{
    }

    public NameValuePairs2(ICollection coll) : base(coll)
		{
      AddCollectionToHashtable(coll);
    }

    public override Object this[int i]
    {
      get
      {
        return base[i];
      }
      set
      {
        // The old pair's name is dropped before the slot is overwritten, since base[i] no longer
        // reaches it afterwards.
        RemoveItemFromHashtable(base[i]);
        base[i] = value;
        AddItemToHashtable(value);
      }
    }

    public virtual object Lookup(object obj)
    {
      NameValuePair2 pair = m_Hashtable[obj] as NameValuePair2;
      // Returns null both when the name is absent and when the stored value is null; ContainsKey
      // tells these cases apart.
      return (pair != null) ? pair.Value : null;
    }

    public virtual NameValuePair2 LookupNameValuePair(object key)
    {
      Object o = m_Hashtable[key];
      NameValuePair2 NVPair = o as NameValuePair2;
      return NVPair;
    }

    public virtual bool ContainsKey(Object key)
    {
      return m_Hashtable.ContainsKey(key);
    }

    public override object Clone()
    {
      return new NameValuePairs2(this);
    }

    public override int Capacity
    {
      get
      {
        return base.Capacity;
      }
      set
      {
        base.Capacity = value;
      }
    }
              
    protected void AddItemToHashtable(Object obj)
    {
      if (obj is NameValuePair2)
      {
        NameValuePair2 pair = obj as NameValuePair2;
        m_Hashtable[pair.Name] = pair;
      }
    }

    protected void AddCollectionToHashtable(ICollection coll)
    {
      IEnumerator enumerator = coll.GetEnumerator();
      enumerator.Reset();

      while (enumerator.MoveNext())
      {
        Object obj = enumerator.Current;
        AddItemToHashtable(obj);
      }
    }

    protected void RemoveItemFromHashtable(Object obj)
    { 
      if (obj is NameValuePair2)
      {
        NameValuePair2 pair = obj as NameValuePair2;
        m_Hashtable.Remove(pair.Name);
      }
    }

    public virtual void Set(object key, object value)
    {
      // An existing pair is updated in place, and because the list and index share it, no
      // reindexing is needed; an unknown key appends a new pair at the end.
      NameValuePair2 pair = LookupNameValuePair(key);
      if(pair==null)
      {
        pair = new NameValuePair2(key,value);
        Add(pair);
      }
      else
      {
        pair.Value = value;
      }
    }

    public override int Add(Object value)
    {
      int i = base.Add (value);
      if (i >= 0)
      {
        AddItemToHashtable(value);
      }

      return(i);
    }

    public override void AddRange(ICollection c)
    {
      base.AddRange(c);
      AddCollectionToHashtable(c);
    }

    public override void Clear()
    {
      base.Clear();
      m_Hashtable.Clear();
    }

    public override void Insert(int index, Object value)
    {
      base.Insert(index, value);
      AddItemToHashtable(value);
    }

    public override void InsertRange (int index, ICollection c)
    {
      base.InsertRange(index, c);

      IEnumerator enumerator = c.GetEnumerator();
      enumerator.Reset();

      while (enumerator.MoveNext())
      {
        Object obj = enumerator.Current;
        AddItemToHashtable(obj);
      }
    }

    public override void Remove(Object obj)
    {
      base.Remove(obj);
      RemoveItemFromHashtable(obj);
    }

    public override void RemoveAt(int index)
    {
      // The item is read before removal because after base.RemoveAt the index no longer refers to
      // it.
      Object obj = this[index];
      base.RemoveAt(index);
      RemoveItemFromHashtable(obj);
    }
    
    public override void RemoveRange(int index, int count) 
    {
      // For index 2 and count 3, lastIndex is 4, so items 4, 3 and 2 are unindexed before
      // base.RemoveRange deletes them; a count of 0 skips the loop.
      int lastIndex = index + count - 1;
      for (int i=lastIndex; i>=index; i--)
        {
          Object obj = this[i];
          RemoveItemFromHashtable(obj);
        }
      
      base.RemoveRange(index, count);
    }

    public override void SetRange(int index, ICollection c) 
    {
      // incorrect implementation due to Hashtable semantics change.
      throw new FenraBexException();
    }
  }
}
