/*
 * Supplies a tab title for a page, either generated on each update or fixed by the caller. While
 * IsAutoTitle is true, the Updating handler replaces ViewTitle with the trimmed result of
 * GenerateTitle. Assigning Title turns automatic generation off and triggers an update only when
 * the value changes.
 */
using System;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    ///   <see cref="ITitleProvider"/>に対応したページの基底です。
    /// </summary>
    public abstract class TitleProviderResourcePageViewModel : GarvanexPageViewModel, ITitleProvider
    {
        /// <summary>
        ///   <see cref="GenerateTitle"/>を用いたタブの自動更新の有効状態を取得または設定します。
        /// </summary>
        protected bool IsAutoTitle;

        /// <summary>
        ///   タブのタイトルを取得または設定します。
        /// </summary>
        protected string ViewTitle;

        /// <summary>
        ///   <see cref="TitleProviderResourcePageViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        protected TitleProviderResourcePageViewModel()
        {
            Updating += TitleProviderResourcePageViewModelUpdating;
        }

        private void TitleProviderResourcePageViewModelUpdating(object sender, EventArgs e)
        {
            if (!IsAutoTitle)
            {
                return;
            }
            // A null from GenerateTitle becomes an empty title; for example "  Main " is stored as
            // "Main".
            var title = (GenerateTitle() ?? string.Empty).Trim();
            ViewTitle = title;
        }

        /// <summary>
        ///   タブのタイトルを取得または設定します。
        /// </summary>
        /// <remarks>
        ///   このプロパティを設定すると <see cref="GenerateTitle"/> を用いた自動更新は行われなくなります。
        /// </remarks>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return ViewTitle; }
            set
            {
                IsAutoTitle = false;
                // Update runs only when the stored value actually changed, although IsAutoTitle is
                // cleared either way.
                if (PropertyChangedNotifier.SetField(ref ViewTitle, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        ///   タブのタイトルを生成します。
        /// </summary>
        /// <returns>タブのタイトル。</returns>
        protected virtual string GenerateTitle()
        {
            return null;
        }
    }
}
