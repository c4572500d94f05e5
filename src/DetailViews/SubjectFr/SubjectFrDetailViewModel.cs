using System;
using System.Drawing;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.SubjectFr
{
	/// <summary>
	/// Represents detail view model of SubjectFr resource
	/// </summary>
	public class SubjectFrDetailViewModel: GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		private Color _color;
		private bool _mask;
		private string _pattern;
		private ICSObject _resource;
		private string _title;

		/// <summary>
		/// Detail view model of <see cref="SubjectFr"/> resource.
		/// </summary>
		public SubjectFrDetailViewModel()
		{
			// Title and Pattern both need a non-whitespace character; null, "" and "  " fail.
			AddValidationRule(() => Title,
				() => this,
				x => !String.IsNullOrWhiteSpace(x.Title),
				x => String.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
			AddValidationRule(() => Pattern,
				() => this,
				x => !String.IsNullOrWhiteSpace(x.Pattern),
				x => String.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
		}

		/// <summary>
		/// Gets whether the resource is new or not.
		/// </summary>
		[NotifyPropertyChanged(false), TrackChanges]
		public bool IsNew { get; private set; }

		/// <summary>
		/// Gets/Sets Mask.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public bool Mask
		{
			get
			{
				return _mask;
			}
			set
			{
				// Update runs only when SetField reports a changed value, so assigning the same
				// value does nothing.
				if(SetField(ref _mask, value))
					Update();
			}
		}

		/// <summary>
		/// Gets/Sets Pattern.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public string Pattern
		{
			get
			{
				return _pattern;
			}
			set
			{
				if(SetField(ref _pattern, value))
					Update();
			}
		}

		/// <summary>
		/// Gets/Sets Color.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public Color Color
		{
			get { return _color; }
			set
			{
				if(SetField(ref _color, value))
					Update();
			}
		}

		/// <summary>
		/// Loads resource into view model
		/// </summary>
		/// <param name="resource">SubjectFr resource used to load into view model</param>
		/// <param name="response">Response of the resource.</param>
		public void Load(ICSObject resource, CentralServer.ObjectResult response)
		{
			_resource = resource;
			// Throws InvalidCastException unless the resource is a SubjectFr.
			var v = (CentralServer.SubjectFr)_resource;
			Title = v.Title;

			IsNew = _resource.IsNew();
			Pattern = v.Pattern;
			// Only the Mask bit is read from Flags.
			Mask = (v.Flags & SubjectFlags.Mask) != CentralServer.SubjectFlags.None;
			// FromArgb keeps the alpha byte, so 0xFF0000FF loads as opaque blue and ToArgb in Save
			// restores the same integer.
			Color = Color.FromArgb(v.ArgbColor);
			// Runs after every field is assigned, so the loaded values become the baseline rather
			// than tracked changes.
			ResetChanges();
			UpdateState();
		}

		/// <summary>
		/// Saves data from view model into resource.
		/// </summary>
		/// <param name="resource">Resource updated with values from view model.</param>
		/// <param name="request">Update request.</param>
		public void Save(ICSObject resource, UpdateRequest request)
		{
			var resFaceSubject = (CentralServer.SubjectFr)resource;
			resFaceSubject.Title = Title;
			resFaceSubject.Pattern = Pattern;
			resFaceSubject.ArgbColor = Color.ToArgb();
			// Flags is overwritten with Mask or None alone.
			resFaceSubject.Flags = Mask
				? CentralServer.SubjectFlags.Mask
				: CentralServer.SubjectFlags.None;
		}

		/// <summary>
		/// Gets/Sets Title.
		/// </summary>
		[TrackChanges, NotifyPropertyChanged(false)]
		public string Title
		{
			get { return _title; }
			set
			{
				if(SetField(ref _title, value))
					Update();
			}
		}
	}
}
