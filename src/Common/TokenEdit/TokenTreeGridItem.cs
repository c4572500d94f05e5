/*
 * Wraps a TokenItem as a tree grid row. Id, Color and IsEneabled read straight through to the
 * token, while IsSelected is kept on the row itself. Text is built once in the constructor and is
 * colored only when the token has a color.
 */
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common.TokenEdit
{
	public class TokenTreeGridItem : ValidatableGridItem
	{
		public TokenTreeGridItem(TokenItem token)
			: base((IValidator) null)
		{
			_token = token;

			// A null title becomes an empty string, so Text is never null and always has a space
			// on each side; for example, title "Red  " gives " Red ".
			var title = " " + (token.Title ?? "").Trim() + " ";
			// With a color, that color becomes the background and the text is drawn in black or
			// white, whichever contrasts with it.
			Text = token.Color != null
			       	? DxHtmlTools.Color(DxHtmlTools.BackColor(title, token.Color.Value),
			       	                    ColorTools.CalculateContrastingBlackOrWhiteColor(token.Color.Value))
			       	: title;
		}

		public System.Drawing.Color? Color
		{
			get { return _token.Color; }
		}

		public object Id
		{
			get { return _token.Id; }
		}

		public bool IsEneabled
		{
			get { return _token.IsEnabled; }
		}

		public bool IsSelected { get; set; }

		public object ParentId
		{
			get { return _parentId; }
		}

		public string Text { get; private set; }
		public TokenItem TokenItem
		{
			get { return _token; }
		}


		/// <summary>
		/// Static, so every item returns this same object as its ParentId.
		/// </summary>
		private static readonly object _parentId = new object();
		private readonly TokenItem _token;
	}
}
