/*
 * Holds one editable query shared by a selection of Camio event items and writes it back to them.
 * Assigning Items calls Read, which shows the common query when every item agrees, null when they
 * differ and an empty string when there are no items, and then resets change tracking.
 * ApplyCommand validates, copies a non-null Query to every item, raises Saved with the list and
 * re-reads. CanceCommand only raises Cancelled and leaves the items untouched. ApplyCommand can
 * execute only while HasItem is true.
 */
namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Csc.Infrastructure.Bindings;
  using Csc.Infrastructure.Bindings.Commands;
  using CentralServer;
  using Csc.Infrastructure.Validation;

  /// <summary>
  /// ViewModel for the Camio events editor.
  /// </summary>
  public class CamioEventsEditorViewModel : ChangeableViewModel
  {

    #region Fields

    private IList<CamioEventTableItem> _items;

    private string _query; 

    #endregion /Fields
    #region Events

    public event EventHandler<EditItemEventArgs> Cancelled;

    public event EventHandler<EditItemEventArgs> Saved;

    #endregion /Events

    #region Constructors and destructor

    public CamioEventsEditorViewModel(CamioEventsPageViewModel parent)
    {
      this.Validation = ValidationType.Multiple;

      this.ApplyCommand = new HardCommand(this.ExecuteApplyCommand, this.CanExecuteApplyCommand);
      this.CanceCommand = new HardCommand(this.ExecuteCancelCommmand);
      this.Parent = parent;

      // Null (items with differing queries) passes, and so does any text with a non-whitespace
      // character. For example, "  " trims to "" and is rejected.
      this.AddValidationRule(() => this.Query, () => this, x => x.Query == null || x.Query.Trim() != "", x => string.Format(Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat));


      // Going through the Items setter rather than the field also runs Read, so a new editor
      // starts with an empty Query and reset changes.
      this.Items = new List<CamioEventTableItem>();
    }

    #endregion Constructors and destructor

    #region properties
    [NotifyPropertyChanged(false)]
    public IList<CamioEventTableItem> Items
    {
      get
      {
        return this._items;
      }      
      
      set
      {
        this._items = value;
        // Every assignment re-reads the query and resets change tracking, even when the same list
        // is assigned again.
        this.Read();
      }
    }

    [NotifyPropertyChanged(false)]
    [TrackChanges]
    public string Query
    {
      get
      {
        return this._query;
      }
      set
      {
        // SetField returns false when the value is unchanged, and in that case Update is skipped.
        if (!PropertyChangedNotifier.SetField(ref this._query, value))
        {
          return;
        }

        this.Update();
      }
    }

    public CamioEventsPageViewModel Parent
    {
      get; private set;
    }

    [NotifyPropertyChanged(false)]
    public bool HasItem
    {
      get
      {
        return this._items?.Any() == true;
      }
    }

    #endregion /properties

    #region Commands

    public ICommand ApplyCommand { get; }

    public ICommand CanceCommand { get; }

    [NotifyPropertyChanged(false)]
    public bool IsNew { get; private set; }

    #endregion /Commands

    #region Operations

    protected virtual void OnCancelled(EditItemEventArgs e)
    {
      EventHandler<EditItemEventArgs> handler = this.Cancelled;
      if (handler != null)
      {
        handler(this, e);
      }
    }

    protected virtual void OnSaved(EditItemEventArgs e)
    {
      EventHandler<EditItemEventArgs> handler = this.Saved;
      if (handler != null)
      {
        handler(this, e);
      }
    }

    /// <summary>
    /// Determines whether [can execute apply command].
    /// </summary>
    /// <returns>
    /// <c>true</c> if [can execute apply command]; otherwise, <c>false</c>.
    /// </returns>
    private bool CanExecuteApplyCommand()
    {
      return this.HasItem;
    }

    /// <summary>
    /// Applies this instance.
    /// </summary>
    private void ExecuteApplyCommand()
    {
      if (!this.HasItem)
      {
        return;
      }

      if (!this.Validate())
      {
        this.RaiseValidationError();
        return;
      }

      foreach (var item in this._items)
      {
        // A null Query leaves each item's own query as it is; any other value, already checked as
        // non-blank, overwrites every item.
        if(this.Query != null)
        {
          item.Query = this.Query;
        }
      }
    
      this.OnSaved(new EditItemEventArgs(this._items));
    
      // Re-reading after Saved makes the items' new queries the baseline again.
      this.Read();
      
    }

    /// <summary>
    /// Cancels this instance.
    /// </summary>
    private void ExecuteCancelCommmand()
    {
      this.OnCancelled(new EditItemEventArgs(this._items));
    }

    private void Read()
    {
      if (this.HasItem)
      {
        var first = this._items.First();
        // Queries "a","a" give "a"; "a","b" give null, which the memo shows as its null text.
        this.Query = this._items.Any(x => x.Query != first.Query) ? null : first.Query;
      }
      else
      {        
        this.Query = "";
      }

      // Runs after the Query assignment, so loading values does not count as a user edit.
      this.ResetChanges();
      this.Update();
      this.NotifyProperties(true);
    }

    #endregion /Operations

    #region nested classes

    /// <summary>
    /// Carries the view model's own list reference, so handlers see the items after Query was
    /// written to them.
    /// </summary>
    public class EditItemEventArgs : EventArgs
    {
      #region Constructors and destructor

      public EditItemEventArgs(IList<CamioEventTableItem> items)
      {
        this.Items = items;
      }

      #endregion Constructors and destructor

      #region properties

      public IList<CamioEventTableItem> Items { get; private set; }

      #endregion /properties
    }

    #endregion /nested classes
  }
}
