/*
 * Describes one row of the access-control selection tree. AccessControlTreeListView keys rows by
 * Id, nests them by ParentId, shows DisplayText and writes VisibleIndex after each sort. Rows are
 * built in one of three ways: from explicit values, from a resource type as a virtual group row,
 * or from a raw security item whose title is worked out when it is read.
 */
using Csc.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using System;
using System.Windows.Forms;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Selectors;

public class AccessControlTreeGridItem
{
  private readonly string _text;

  public AccessControlTreeGridItem(
    string id,
    string text,
    ImageType imageType,
    string parentId,
    bool isSelectable,
    bool isVirtual)
  {
    this.Id = id;
    this.ParentId = parentId;
    this._text = text;
    this.ImageType = imageType;
    this.IsSelectable = isSelectable;
    this.IsVirtual = isVirtual;
  }

  /// <summary>
  /// Group row: ParentId stays null, so the row sits at the root. IsVirtual makes the view's sort
  /// keep it apart from real items.
  /// </summary>
  public AccessControlTreeGridItem(CentralServer.ResourceType resourceType)
  {
    CsObjectInfo csObjectInfo = ServerModelHelpers.GetCsObjectInfo(resourceType);
    this.Id = $"{csObjectInfo.CsObjectType}";
    this._text = csObjectInfo.TableName;
    this.ImageType = ImageType.Filter;
    this.IsSelectable = true;
    this.IsVirtual = true;
  }

  public AccessControlTreeGridItem(CentralServer.SecurityItemRaw item, string parentId, bool isSelectable)
  {
    // The key joins type and system id, so items of different types that share a system id still
    // get distinct tree keys.
    this.Id = $"{item.Type}:{item.SystemId}";
    CsObjectInfo csObjectInfo = ServerModelHelpers.GetCsObjectInfo(item.Type);
    this.ParentId = parentId;
    this.Source = item;
    this.ImageType = csObjectInfo.ImageType;
    this.IsSelectable = isSelectable;
  }

  public string Text
  {
    // Text given at construction wins; otherwise the title comes from Source.
    get => this._text ?? CsObjectHelpers.ComposeTitleWithId(this.Source.SystemId, this.Source.Title);
  }

  public CentralServer.SecurityItemRaw Source { get; }

  public int VisibleIndex { get; set; }

  public string Id { get; private set; }

  public bool IsVirtual { get; set; }

  public ImageType ImageType { get; }

  public bool IsSelectable { get; }

  public string ParentId { get; private set; }

  public string DisplayText => this.Text;

  public CheckState CheckState { get; set; }
}
