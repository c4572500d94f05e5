using System;
using System.Drawing;
using CentralServer;
using Csc.Data;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.SubjectFr
{
	/// <summary>
	/// Represents view model for SubjectFr page.
	/// </summary>
	public class SubjectFrViewModel: ResourceViewModel<CentralServer.SubjectFr>
	{
		/// <summary>
		///  Creates view model instance.
		/// </summary>
		public SubjectFrViewModel()
			: base(DatabaseType.Evidence)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Tags));
		}

		/// <summary>
		/// Creates new SubjectFr resource.
		/// </summary>
		/// <returns>Returns new SubjectFr.</returns>
		protected override CentralServer.SubjectFr GetNewItem()
		{
			CentralServer.SubjectFr subject = base.GetNewItem();
			// The Guid uses the hyphenated "D" format in upper case, e.g.
			// 3F2504E0-4F89-11D3-9A0C-0305E82C3301.
			subject.Guid = Guid.NewGuid().ToString("D").ToUpper();
			// New subjects default to opaque blue; ToArgb gives 0xFF0000FF, i.e. -16776961.
			subject.ArgbColor = Color.Blue.ToArgb();
			return subject;
		}
	}
}
