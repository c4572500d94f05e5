/*
 * Hosts a header, the mapping editor docked on the left, a splitter and the mappings table.
 * Binding a MappingsViewModel hands its editor and table view models to the two child views, and
 * unbinding detaches them. Editor width changes are reported through EditorWidthChanged so the
 * width can be read back and restored through EditorWidth.
 */
using System;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
  public partial class MappingsView : CscXtraView
  {
    /// <summary>
    /// Last reported editor width, starting at 0. It lets height-only resizes pass without raising
    /// EditorWidthChanged.
    /// </summary>
    private int _editorWidth;

    public MappingsView()
    {
      InitializeComponent();
      ViewModelType = typeof(MappingsViewModel);
      ViewModelBinding += MappingsView_ViewModelBinding;
      ViewModelUnbinding += MappingsView_ViewModelUnbinding;
      _editor.SizeChanged += _editor_SizeChanged;
    }

    public int EditorWidth
    {
      get { return _editor.Width; }
      set { _editor.Width = value; }
    }

    public event EventHandler EditorWidthChanged;

    protected virtual void OnEditorWidthChanged()
    {
      EditorWidthChanged?.Invoke(this, EventArgs.Empty);
    }

    private void _editor_SizeChanged(object sender, EventArgs e)
    {
      if (_editorWidth != _editor.Width)
      {
        _editorWidth = _editor.Width;
        OnEditorWidthChanged();
      }
    }

    private void MappingsView_ViewModelBinding(object sender, EventArgs e)
    {
      var viewModel = (MappingsViewModel)ViewModel;
      _editor.ViewModel = viewModel.EditorViewModel;
      _table.ViewModel = viewModel.TableViewModel;
    }

    /// <summary>
    /// Clears this view's bindings before detaching the child view models.
    /// </summary>
    private void MappingsView_ViewModelUnbinding(object sender, EventArgs e)
    {
      ControlBindings.Clear();
      _editor.ViewModel = null;
      _table.ViewModel = null;
    }
  }
}
