/*
 * Describes one page of a detail view and builds its view and view model on demand from generator
 * delegates. Initialize must run before any view model exists and records the view kind; regular
 * pages create their view model right away. InitView builds the view only while none exists.
 * Regular pages use ViewGenerator, falling back to an empty CscXtraView, and banner pages use
 * BannerViewGenerator.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews
{
	public class ViewInfo
	{
		private bool _isViewModelCreated;
		private string _text;

		public Image Image { get; set; }

		public string Text
		{
			// Falls back to DefaultText when no text was set; the first text ever assigned also
			// becomes the default.
			get => _text ?? DefaultText;
			set
			{
				_text = value;

				if (DefaultText == null)
				{
					DefaultText = value;
				}
			}
		}

		public string DefaultText { get; set; }

		public Func<object, IView> ViewGenerator { get; set; }

		public Func<IViewModel> ViewModelGenerator { get; set; }

		public Action<IView, string> TextGenerator { get; set; }


		public void CreateView()
		{
			CreateViewModel();

			View = ViewGenerator?.Invoke(ViewModel) ?? new CscXtraView();
		}

		private void CreateViewModel()
		{
			// The view model is created at most once, even if CreateView runs several times.
			if (_isViewModelCreated)
			{
				return;
			}

			_isViewModelCreated = true;
			ViewModel = ViewModelGenerator?.Invoke();
		}

		public object ViewModel { get; private set; }

		public Func<IView> BannerViewGenerator { get; set; }

		private void CreateBannerView()
		{
			View = BannerViewGenerator() ?? new CscXtraView();
		}

		public IView View { get; private set; }

		public Func<bool> IsVisibleDelegate { get; set; }

		public Func<bool> IsEnabledDelegate { get; set; }

		public void Initialize(ViewKind viewKind)
		{
			// Throws once a view model exists, so Initialize must come first and can run only once
			// for regular pages.
			if (_isViewModelCreated)
			{
				throw new InvalidOperationException();
			}

			ViewKind = viewKind;

			switch (ViewKind)
			{
				case ViewKind.Regular:
				{
					CreateViewModel();
					break;
				}
			}
		}

		public void InitView()
		{
			if (View != null)
			{
				return;
			}

			var stopwatch = Stopwatch.StartNew();

			switch (ViewKind)
			{
				case ViewKind.Regular:
				{
					CreateView();

					return;
				}
				case ViewKind.Banner:
				{
					CreateBannerView();

					break;
				}
			}
		}

		public ViewKind ViewKind { get; private set; }
	}
}
