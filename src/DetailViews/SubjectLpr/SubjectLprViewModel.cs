using System;
using System.Drawing;
using CentralServer;
using Csc.Data;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.SubjectLpr
{
	/// <summary>
	/// Represents view model for SubjectLpr page.
	/// </summary>
	public class SubjectLprViewModel: ResourceViewModel<CentralServer.SubjectLpr>
	{
		/// <summary>
		///  Creates view model instance.
		/// </summary>
		public SubjectLprViewModel()
			: base(DatabaseType.Evidence)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Tags));
		}

		/// <summary>
		/// Creates new SubjectLpr resource.
		/// </summary>
		/// <returns>Returns new SubjectLpr.</returns>
		protected override CentralServer.SubjectLpr GetNewItem()
		{
			CentralServer.SubjectLpr subject = base.GetNewItem();
			// The Guid uses the hyphenated "D" format in upper case, e.g.
			// 3F2504E0-4F89-11D3-9A0C-0305E82C3301.
			subject.Guid = Guid.NewGuid().ToString("D").ToUpper();
			// New subjects default to opaque blue; ToArgb gives 0xFF0000FF, i.e. -16776961.
			subject.ArgbColor = Color.Blue.ToArgb();
			return subject;
		}
	}
}
