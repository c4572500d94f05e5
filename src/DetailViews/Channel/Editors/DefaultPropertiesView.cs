/*
 * Shows a view model in a property grid. Binding gives the grid either the model itself or, if it
 * is an object array, its elements; unbinding detaches the grid. Through the editor interface, the
 * grid is refreshed or its open cell editor is closed.
 */
using System;
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using DevExpress.XtraVerticalGrid;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
	public partial class DefaultPropertiesView : CscXtraView, IEditor
	{
		#region Public Constructors

		public DefaultPropertiesView()
		{
			InitializeComponent();

			ViewModelBinding += DefaultPropertiesView_ViewModelBinding;
			ViewModelUnbinding += DefaultPropertiesView_ViewModelUnbinding;
			
			_propertyGrid.DefaultUi();
		}

		#endregion

		#region Private Methods		
		
		private void DefaultPropertiesView_ViewModelBinding(object sender, EventArgs e)
		{
			// A null ViewModel is not an object[], so it becomes a one-element array holding null.
			object[] objects = ViewModel as object[] ?? new object[] { ViewModel };

			_propertyGrid.SelectedObjects = objects;

			_propertyGrid.BestFit();
		}

		private void DefaultPropertiesView_ViewModelUnbinding(object sender, EventArgs e)
		{
			_propertyGrid.SelectedObjects = null;
		}

		#endregion


		#region Public Methods

		void IEditor.Refresh()
		{
			// Skipped while a cell editor is open, so reloading data does not replace a value the
			// user is still typing.
			if (_propertyGrid.ActiveEditor != null) return;

			_propertyGrid.UpdateData();
		}

		void IEditor.Accept()
		{
			_propertyGrid.CloseEditor();
		}

		#endregion

		#region Public Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CscPropertyGridControl CscPropertyGridControl
		{
			get { return _propertyGrid; }
		}

		#endregion
	}
}
