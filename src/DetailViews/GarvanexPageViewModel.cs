using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    ///   オブジェクト編集画面のページを表現するビューモデルの基底クラスを表します。
    /// </summary>
    public abstract class GarvanexPageViewModel : ChangeableViewModel, ICscPageViewModel
    {
        /// <summary>
        /// コンテナビューモデルを取得する。
        /// </summary>
        public ICscObjectViewModel ParentViewModel { get; private set; }

        /// <summary>
        /// ロードが完了しているかどうか
        /// </summary>
        public bool IsLoaded { get; set; }

        /// <summary>
        /// 初期化した内容をアンロードする必要があるかどうか
        /// </summary>
        public bool IsUnloadRequired { get; protected set; }

        /// <summary>
        /// ページビューモデル情報
        /// </summary>
        public PageViewModelInfo PageViewModelInfo { get; set; }

        /// <summary>
        /// 親のビューモデルを設定する。
        /// </summary>
        /// <param name="viewModel">
        /// 親のビューモデル。
        /// </param>
        public void SetParent(ICscObjectViewModel viewModel)
        {
            // The parent must be in place before OnParent runs, so overrides can already use
            // ParentViewModel.
            ParentViewModel = viewModel;

            OnParent(viewModel);
        }

        /// <summary>
        ///   ビューモデルの初期化を行います。
        /// </summary>
        public virtual void Initialize()
        {

        }

        /// <summary>
        /// リクエストに必要な情報を入力する。
        /// </summary>
        /// <param name="request">リクエスト。</param>
        public virtual void FillObjectRequest(CentralServer.ObjectRequestEx request)
        {
        }

        /// <summary>
        /// リクエスト作成前に呼び出される
        /// </summary>
        /// <returns>リクエスト作成処理を続ける場合はtrue</returns>
        public virtual bool BeforeCreateUpdateRequest()
        {
            // Returning false stops the update request from being built.
            return true;
        }

        /// <summary>
        /// 検証を行っているかどうか。
        /// </summary>
        /// <remarks>
        ///   継承先では false を返すようにオーバーライドすることで、
        ///   親の検証から除外することができます。
        /// </remarks>
        public virtual bool CanValidate => true;

        /// <summary>
        ///   ページが現在のビューに表示される場合のアクションを実行します。
        /// </summary>
        public void Activate()
        {
            // The owning dialog calls this each time the page becomes the active view, after
            // ActiveViewChanged has been raised.
            OnActivated();
        }

        /// <summary>
        ///   現在のビューに表示する場合のアクションを呼び出します。
        /// </summary>
        protected virtual void OnActivated()
        {
        }

        /// <summary>
        ///   親のビューモデルが設定された場合のアクションを呼び出します。
        /// </summary>
        /// <param name="viewModel">
        ///   親のビューモデル。
        /// </param>
        protected virtual void OnParent(ICscObjectViewModel viewModel)
        {
        }

        /// <summary>
        ///   <see cref="GarvanexPageViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        protected GarvanexPageViewModel()
        {
        }
    }
}
