/*-----------------------------------------------------------------------------
 * CpcaList.cs - class CpcaList
 *
 * $Id:$
 *
 *---------------------------------------------------------------------------*/
using System;
using System.Collections.Generic;

namespace Selnevel.PelneNex.Protocol.Cpca.Data
{
  /// <summary>
  /// CpcaList - List of Elements
  /// <para>An array of objects represents a list of elements</para>
  /// <para>(CPCA Standard REV340.16 Data Code Reference Chapter)</para>
  /// </summary>
  public abstract class CpcaList : CpcaObject
  {
    /// <summary>
    /// Starts as an empty list rather than null; Count still returns 0 if a subclass later replaces
    /// it with null through ObjectList.
    /// </summary>
    private List<CpcaObject> m_objectList = new List<CpcaObject>();

    /// <summary>
    /// Null until a subclass assigns ObjectType, and while it is null the indexer setter refuses
    /// every write.
    /// </summary>
    private Type m_objectType;

    private bool m_isForListOpe;

    public CpcaObject this[int i_index]
    {
      get
      {
        return ObjectList[i_index];
      }
      // Accepts only a non-null element whose runtime type equals ObjectType or derives from it: a
      // CpcaTime can be stored in a list typed CpcaUnsignedLong, but a CpcaUnsignedShort cannot.
      // An index outside the list throws from List itself.
      set
      {
        if(null==value)
          throw new ArgumentNullException();
        
        if(null==ObjectType)
          throw new System.InvalidOperationException();
        
        if(!(value.GetType().Equals(ObjectType)) 
            && !(value.GetType().IsSubclassOf(ObjectType)))
          throw new ArgumentException();

        ObjectList[i_index] = value;
      }
    }

    /// <summary>
    /// Returns the live list, not a copy, so elements added through it skip the indexer's type
    /// check. The setter always throws; only subclasses can swap the list, through ObjectList.
    /// </summary>
    public List<CpcaObject> Value
    {
      get { return ObjectList; }
      set { throw new InvalidOperationException(); }
    }

    public int Count
    {
      get
      {
        if (null != ObjectList)
          return ObjectList.Count;
        else
          return 0;
      }
    }

    protected List<CpcaObject> ObjectList
    {
      get
      {
        return m_objectList;
      }
      set
      {
        m_objectList = value;
      }
    }

    protected Type ObjectType
    {
      get
      {
        return m_objectType;
      }
      set
      {
        // CpcaObject itself or any subclass is allowed as the element type.
        if ((!value.Equals(typeof(CpcaObject))) && (!value.IsSubclassOf(typeof(CpcaObject))))
          throw new ArgumentException();
        
        m_objectType = value;
      }
    }

    public bool IsForListOpe
    {
      get { return m_isForListOpe; }
      set { m_isForListOpe = value; }
    }
  }
}
