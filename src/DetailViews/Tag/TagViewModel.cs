/*
 * Manages Tag resources from the configuration database and registers a Details page and a
 * Subjects page. New tags get a fresh identifier.
 */
namespace Garvanex.Shell.Views.DetailViews.Tag
{
    using System;

    using CentralServer;

    using Csc.Data;

    public class TagViewModel : ResourceViewModel<Tag>
    {
        public TagViewModel()
            : base(DatabaseType.Configuration)
        {
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Subjects));
        }

        protected override Tag GetNewItem()
        {
            var tag = base.GetNewItem();
            // The "D" format gives 32 hex digits in hyphenated groups, which ToUpper then makes
            // upper case.
            tag.Guid = Guid.NewGuid().ToString("D").ToUpper();

            return tag;
        }
    }
}
