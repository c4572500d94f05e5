/*
 * Wraps one OPC node as a tree row. The name comes from the node, and the details come from
 * OpcItemProperties, which can be set later. Every detail getter returns null while the properties
 * are unset. Id and ParentId return item objects, so the tree links each child to its parent by
 * reference.
 */
using CentralServer;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Opc
{
  public class OpcTableItem : ValidatableGridItem
  {
    #region Constructors

    /// <summary>
    /// A null parent makes this a root row.
    /// </summary>
    public OpcTableItem(OpcItemNode opcItemNode, OpcTableItem parent) : base(null)
    {
      OpcItemNode = opcItemNode;
      _parent = parent;
    }

    #endregion

    #region Properties

    public OpcItemAccessRightsFlags? AccessRights
    {
      get
      {
        if (OpcItemProperties == null)
        {
          return null;
        }

        return OpcItemProperties.AccessRights;
      }
    }

    public VariableValueTypes? DataType
    {
      get
      {
        if (OpcItemProperties == null)
        {
          return null;
        }

        // OpcTypeToVmsType converts the OPC type to the application's value type, while
        // OpcDataType shows the same type as a string.
        return OpcItemProperties.OpcTypeToVmsType(OpcItemProperties.DataType);
      }
    }

    public string Description
    {
      get
      {
        if (OpcItemProperties == null)
        {
          return null;
        }

        return OpcItemProperties.Description;
      }
    }

    /// <summary>
    /// The key is the item itself, so rows match by object reference.
    /// </summary>
    public object Id => this;

    public virtual ImageType ImageType => ImageType.Detector;

    public string OpcDataType
    {
      get
      {
        if (OpcItemProperties == null)
        {
          return null;
        }

        return OpcItemProperties.OpcTypeToString(OpcItemProperties.DataType);
      }
    }

    public OpcItemNode OpcItemNode { get; set; }

    public OpcItemProperties OpcItemProperties { get; set; }

    /// <summary>
    /// Null for root rows; otherwise the parent object, matching the parent's Id.
    /// </summary>
    public object ParentId => _parent is null ? null : _parent.Id;

    public OpcItemValueQuality? Quality
    {
      get
      {
        if (OpcItemProperties == null)
        {
          return null;
        }

        return OpcItemProperties.Quality;
      }
    }

    public string Title
    {
      // Unlike the other getters, this one has no null check, so OpcItemNode must be set.
      get { return OpcItemNode.Name; }
    }

    public string Units
    {
      get
      {
        if (OpcItemProperties == null)
        {
          return null;
        }
        return OpcItemProperties.Units;
      }
    }

    public object Value
    {
      get 
      {
        if (OpcItemProperties == null)
        {
          return null;
        }

        return OpcItemProperties.Value;
      }
    }

    #endregion

    #region Fields

    private readonly OpcTableItem _parent;

    #endregion

  }
}
