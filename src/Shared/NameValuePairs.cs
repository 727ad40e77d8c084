using System;
using System.Collections;
using System.Text;

namespace AlraLios.Shared
{
  /// <summary>
  /// This class stores name-value pairs of strings, with a serialization proxy for
  /// serialzation support. An ArrayList is serialzied as a list or array of name-
  /// value pairs; so the default behavior for serialization is basically to convert
  /// the bag type.  
  /// </summary>
  [System.Xml.Serialization.XmlRoot]
  [CLSCompliant(true)]
	public class NameValuePairs : ArrayList, ICacheKeyBuilder
	{
    protected static char sm_chEquals = '=';

    protected static char sm_chAnd = '&';
        
    public NameValuePairs()
		{}
        
    public NameValuePairs(ICollection coll) : base(coll)
		{}

    public override Object this[int i]
    {
      get
      {
        return base[i];
      }
      set
      {
        base[i] = value;
      }
    }

    public int Add(string sName, string sValue)
    {
      NameValuePair pair = new NameValuePair(sName, sValue);
      return (base.Add(pair));
    }

    public void AddFrom(NameValuePairs pairs)
    {
      // The count is read before the loop, so if the argument is this same list, only its original
      // items are copied.
      int n = pairs.Count;
      for(int i=0 ; i<n ; i++)
      {
        this.Add(pairs[i]);
      }
    }

    /// <summary>
    /// Pairs from the argument whose Name already exists in this list are skipped. Duplicates
    /// inside the argument itself are all added, because the hash only records the names that were
    /// here first.
    /// </summary>
    public void AddUniqueFrom(NameValuePairs pairs)
    {
      Hashtable hash = new Hashtable();

      int n = this.Count;
      NameValuePair pair = null;

      //
      // record existing values
      //

      for (int x=0; x<n; ++x)
      {
        pair = (NameValuePair)this[x];
        // Hashtable.Add throws if this list already holds two pairs with the same Name, and it
        // also throws on a null Name.
        hash.Add(pair.Name, pair.Value);
      }

      //
      // must only add unique items into "this"
      //

      n = pairs.Count;

      for (int x=0; x<n; x++)
      {
        pair = (NameValuePair)pairs[x];
        if (hash.ContainsKey(pair.Name))
        {
          continue; // don't add dup
        }
        this.Add(pair.Name, pair.Value);
      }
    }
        
    public NameValuePair Lookup(string sKey)
    {
      int n = this.Count;
      NameValuePair pair = null;
            
      for (int i=0; i<n; ++i)
      {
        pair = (NameValuePair)this[i];
        // Throws if a stored pair has a null Name. Only the first match is returned, and the
        // comparison is ordinal and case-sensitive.
        if (pair.Name.Equals(sKey))
        {
          return pair;
        }
      }

      return null;
    }
        
    /// <summary>
    /// The pairs are joined in list order as name=value and separated by '&amp;', e.g. a=1&amp;b=2.
    /// Neither character is escaped inside names or values, so different lists can produce the same
    /// key. An empty list gives an empty string.
    /// </summary>
    public virtual string BuildCacheKey()
    {
      StringBuilder key = new StringBuilder();
      int n = this.Count;
      NameValuePair pair = null;

      for(int i=0 ; i<n ; ++i)
      {
        pair = (NameValuePair)this[i];
        if(i>0)
        {
          key.Append(sm_chAnd);
        }
        key.Append(pair.Name);
        key.Append(sm_chEquals);
        key.Append(pair.Value);
      }

      string sSessionKey = key.ToString();
      return sSessionKey;
    }

    public override object Clone()
    {
        return new NameValuePairs(this);
    }
  }
}
