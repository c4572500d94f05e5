/*
 * Shows the icon of a BitmapInfoUiProperties in a label, drawn in its color, and lets the user
 * pick another built-in icon by the button or a double-click. Setting EditValue only redraws. A
 * user pick changes IconId on the held object, redraws and raises EditValueChanged.
 */
using System.Diagnostics.CodeAnalysis;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Helpers.StyleControllers;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.Common;
using DevExpress.Utils;
using System.Drawing;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.Shared.Editors
{
	public partial class BitmapInfoEditor : CscXtraUserControl, IEditValue
	{
		public BitmapInfoEditor()
		{
			InitializeComponent();
			{
				var imageCollection = new ImageCollection
				{
					ImageSize = new Size(16, 16),
				};

				// Only cached 16x16 bitmaps are registered, keyed by their cache key, so an icon
				// id renders only when it matches a key of that size.
				foreach (var item in UiGlobals.BitmapCache.Where(x => x.Value.Size == imageCollection.ImageSize))
				{
					imageCollection.AddImage(item.Value, item.Key);
				}

				_label.HtmlImages = imageCollection;
			}

			_cscSimpleButton.Click += SimpleButton_Click;
			_label.DoubleClick += BitmapInfoEditor_DoubleClick;
			_table.DoubleClick += _table_DoubleClick;

			UpdateControl();
		}
		public object EditValue
		{
			get => _value;
			set
			{
				// Any value that is not a BitmapInfoUiProperties is stored as null, which blanks
				// the label.
				this._value = value as BitmapInfoUiProperties;
				UpdateControl();
			}
		}

		public event System.EventHandler EditValueChanged;

		protected virtual void OnEditValueChanged()
		{
			EditValueChanged?.Invoke(this, System.EventArgs.Empty);
		}

		private void _table_DoubleClick(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void BitmapInfoEditor_DoubleClick(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void Edit()
		{
			if (_value is null)
			{
				return;
			}

			var selection = _value.IconId;
			// When the picker returns false, IconId, the display and the event are all left as
			// they were.
			if (!Utils.SelectBuiltInIcon(ref selection))
			{
				return;
			}

			// Changes the held object itself; the caller's reference sees the new id without
			// reassigning EditValue.
			_value.IconId = selection;

			UpdateControl();
			OnEditValueChanged();
		}

		private void SimpleButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void UpdateControl()
		{
			if (_value is null)
			{
				// White on white with no text leaves the empty state blank.
				_label.BackColor = Color.White;
				_label.ForeColor = Color.White;
				_label.Text = null;
				return;
			}

			var b = _value.IconColor.GetPerceivedBrightness();
			// Icon colors brighter than 245 get a gray background so they stay visible; for
			// example, white is drawn on gray, and darker colors on white.
			_label.BackColor = b > 245 ? Color.FromArgb(110, 113, 114) : Color.White;
			_label.ForeColor = _value.IconColor;
			_label.Text = DxHtmlTools.AppendImageTag(null, _value.IconId, default, default);
		}

		private BitmapInfoUiProperties _value;
	}
}
