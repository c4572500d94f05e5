/*
 * Holds the state of one page in a detail view: its page type, enabled, visible, saveable,
 * loadable and changed flags, a caption, and the page's view model. Optional delegates recompute
 * the flags each time the inherited Updating event fires. A flag without a delegate keeps its last
 * value, except saveable, which falls back to visibility. Assigning a view model links the model
 * back to this info and copies the model's IsChanged into this object whenever the model raises
 * PropertyChanged.
 */
namespace Garvanex.Shell.Views.DetailViews
{
	using System;
	using Csc.Infrastructure.Annotations;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Utililities;

	public class PageViewModelInfo : CommandViewModel
	{
		private bool _isChanged;
		private bool _isEnabled = true;
		private bool _isLoadable = true;
		private bool _isSaveable = true;
		private bool _isVisible = true;
		private ICscPageViewModel _model;
		private string _text;

		public PageViewModelInfo(PageViewType resourceViewType)
		{
			PageViewType = resourceViewType;

			// The info subscribes to its own Updating event so that each update re-evaluates the
			// delegates.
			Updating += PageViewModelInfo_Updating;
		}

		public bool IsFeatureDisabled { get; set; }

		public bool IsChanged
		{
			get { return _isChanged; }
			[UsedImplicitly]
			private set { SetProperty(ref _isChanged, value); }
		}

		public bool IsEnabled
		{
			get { return _isEnabled; }
			[UsedImplicitly]
			private set { SetProperty(ref _isEnabled, value); }
		}

		public Func<bool> IsEnabledDelegate { get; set; }

		public bool IsVisible
		{
			get { return _isVisible; }
			[UsedImplicitly]
			private set { SetProperty(ref _isVisible, value); }
		}

		public bool IsSaveable
		{
			get { return _isSaveable; }
			[UsedImplicitly]
			private set { SetProperty(ref _isSaveable, value); }
		}

		public bool IsLoadable
		{
			get { return _isLoadable; }
			[UsedImplicitly]
			private set { SetProperty(ref _isLoadable, value); }
		}

		public string Text
		{
			get { return _text; }
			[UsedImplicitly]
			private set { SetProperty(ref _text, value); }
		}

		public Func<bool> IsVisibleDelegate { get; set; }

		public Func<bool> IsSaveableDelegate { get; set; }

		public Func<bool> IsLoadableDelegate { get; set; }

		public Func<string> GetTextDelegate { get; set; }

		public PageViewType PageViewType { get; private set; }

		public ICscPageViewModel ViewModel
		{
			get { return _model; }
			set
			{
				// The previous model is detached first, so it no longer points to this info or
				// pushes changes into it.
				if (_model != null)
				{
					_model.PageViewModelInfo = null;
					_model.PropertyChanged -= ViewModel_StateChanged;
				}

				_model = value;

				if (_model != null)
				{
					_model.PageViewModelInfo = this;
					_model.PropertyChanged += ViewModel_StateChanged;
				}
			}
		}

		private void PageViewModelInfo_Updating(object sender, EventArgs e)
		{
			if (IsLoadableDelegate != null)
			{
				IsLoadable = IsLoadableDelegate();
			}

			if (IsEnabledDelegate != null)
			{
				IsEnabled = IsEnabledDelegate();
			}

			if (IsVisibleDelegate != null)
			{
				IsVisible = IsVisibleDelegate();
			}

			// Runs after visibility is updated, so without a saveable delegate a page is saveable
			// exactly when visible; a hidden page with no delegate is not saveable.
			IsSaveable = IsSaveableDelegate?.Invoke() ?? IsVisible;

			// With no text delegate this sets Text to null and overwrites any earlier text.
			Text = GetTextDelegate?.Invoke();
		}

		private void ViewModel_StateChanged(object sender, EventArgs e)
		{
			// Any property change on the model triggers this, so IsChanged always tracks the
			// model's current value.
			IsChanged = _model.IsChanged;
		}
	}
}
