/*
 * Hosts a dialog that edits or views one object through page view models keyed by PageViewType,
 * and coordinates their validation, change tracking and saving. InitializePages must run first: it
 * attaches each page, subscribes to its StateChanged so a page change reaches UpdateState, and
 * picks the title source. Setting ActiveViewType activates the chosen page and refreshes
 * everything. StateChanged then revalidates the visible pages, and Updating2 rebuilds the caption.
 * OK and Apply both go through ApplyChanges(bool), which calls the subclass's ApplyChanges and
 * marks Result.IsApplied; OK closes the dialog afterwards, while Apply reloads the object instead.
 * The shared CancellationTokenSource is cancelled when the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    ///   対象を編集/参照するビューモデルを表します。
    /// </summary>
    public abstract class BaseObjectViewModel : DialogViewModel, ICscObjectViewModel
    {
        /// <summary>
        ///   ページビューモデル情報のコレクションを取得します。
        /// </summary>
        public PageViewModelInfos PageViewModelInfos { get; } = new PageViewModelInfos();

        /// <summary>
        ///   <see cref="BaseObjectViewModel"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        protected BaseObjectViewModel()
        {
            // Subscribed before any page is attached, so every loadable-state change reaches
            // LoadOrUnloadPage. That method does nothing unless a subclass overrides it.
            PageViewModelInfos.PageLoadableChanged += PageViewModelInfos_PageLoadableChanged;

            // The dialog counts as changed when any saveable page that has a view model reports
            // IsChanged; see GetIsChanged.
            RegisterGetIsChangedDelegate(GetIsChanged);

            // Apply is enabled only while GetHasChanges reports changes. OK and Cancel are always
            // enabled here unless CanExecuteOkCommand is overridden.
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            // Result must be a CsObjectViewDialogResult because the Result property casts
            // base.Result to that type, and ApplyChanges(bool) sets IsApplied on it.
            Result = new CsObjectViewDialogResult();
            Objects = new List<CentralServer.ICSObject>();

            // ボタン用の適用前アクションを初期化する。
            OnApply = new List<System.Action>();

            // ビューモデルの状態が変化したとき、それを通知する。
            StateChanged += (o, e) =>
                {
                    // ビューモデルを再検証する。
                    Validate();

                    // ビューモデル情報を更新する。
                    UpdateModelInfos();
                };

            // ビューモデルの状態が更新されたとき、それを通知する。
            Updating2 += (o, e) =>
                {
                    // 更新結果に応じて、ビューに通知を行う。
                    RespondUpdates();
                };

            // フォームが閉じられた場合、キャンセルトークンを取り消す。
            Closed += ViewModel_Closed;

            // キャンセルボタンの結果を保持する設定。
            KeepCancelButtonResult = true;
        }

        #region "抽象メソッド"

        /// <summary>
        ///   表示名を取得します。
        /// </summary>
        /// <returns>
        ///   表示名。
        /// </returns>
        public abstract string GetDisplayName();

        /// <summary>
        /// 指定されたオブジェクトを読み込む
        /// </summary>
        public abstract void LoadObject(object resource);

        /// <summary>
        /// 新しいオブジェクトを作成する
        /// </summary>
        public abstract void CreateObject();

        /// <summary>
        /// オブジェクトを再読み込みする
        /// </summary>
        public abstract void ReloadObject();

        /// <summary>
        /// ページを再読み込みする
        /// </summary>
        public abstract void ReloadPages();

        /// <summary>
        /// 変更を適用します。
        /// </summary>
        /// <returns>
        ///   成功した場合は true、それ以外は false。
        /// </returns>
        protected abstract bool ApplyChanges();

        #endregion

        private void PageViewModelInfos_PageLoadableChanged(object sender, PageViewModelInfoEventArgs e)
        {
            var pageViewModel = e.PageViewModelInfo;
            LoadOrUnloadPage(pageViewModel);
        }

        #region "仮想メソッド"

        /// <summary>
        ///   関連アイテムのアクションを取得します。
        /// </summary>
        public virtual IList<UserAction> GetRelatedItemsActions()
        {
            // Null means there are no related-item actions; subclasses override this to supply
            // them.
            return null;
        }

        /// <summary>
        /// ページの読み込み可能状態が変更された場合に、ページを読み込むか解放する
        /// </summary>
        /// <param name="pageViewModel"> <see cref="PageViewModelInfo"/> を取得します。 </param>
        protected virtual void LoadOrUnloadPage(PageViewModelInfo pageViewModel)
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        ///   ダイアログの戻り値を取得します。
        /// </summary>
        public new CsObjectViewDialogResult Result
        {
            get { return (CsObjectViewDialogResult)base.Result; }
            protected set { base.Result = value; }
        }

        /// <summary>
        ///   Update したときにUIを再構築するページのビューモデルを取得します。
        /// </summary>
        protected ICscPageViewModel ActiveViewModel { get; private set; }

        /// <summary>
        ///   Cancel用のトークンを取得します。
        /// </summary>
        public CancellationToken CancellationToken
        {
            get
            {
                // Falls back to CancellationToken.None when the source is null. A token read
                // before ResetCancellationTokenSource stays tied to the old, cancelled source, so
                // callers must read this property again to get the new token.
                return _cancellationTokenSource?.Token ?? CancellationToken.None;
            }

        }


        /// <summary>
        ///   関連アイテムを表示するかどうかを表す値を取得します。
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool ShowRelatedItems { get; protected set; }

        /// <summary>
        ///   適用時に発生するイベントです。
        /// </summary>
        public event EventHandler ChangesApplied;

        /// <summary>
        ///   適用前のアクション。
        /// </summary>
        public IList<System.Action> OnApply { get; }

        /// <summary>
        /// 変更を適用するコマンドを取得します。
        /// </summary>
        public ICommand ApplyCommand { get; protected set; }

        /// <summary>
        ///   コンテキストを取得または設定します。
        /// </summary>
        public ResourceContext Context { get; set; }

        /// <summary>
        /// OKボタンのコマンドを取得します。
        /// </summary>
        public ICommand OkCommand { get; }

        /// <summary>
        /// キャンセルボタンのコマンドを取得します。
        /// </summary>
        public ICommand CancelCommand { get; }
        #endregion

        #region "プロパティ(入力データ)"

        /// <summary>
        ///   有効なビューのタイプを取得または設定します。
        /// </summary>
        public PageViewType ActiveViewType
        {
            get
            {
                return _activeViewType;
            }
            set
            {
                // SetProperty returns false when the value is unchanged, so assigning the same
                // view type again skips activation and updating.
                if (!SetProperty(ref _activeViewType, value))
                {
                    return;
                }

                // アクティブなビューのViewModelを取得する。
                PageViewModelInfo pageViewModelInfo;
                // ActiveViewModel becomes null when the key is absent or the page has no view
                // model, which is why the calls below use null-conditional access.
                ActiveViewModel = PageViewModelInfos.TryGetValue(ActiveViewType, out pageViewModelInfo)
                    && pageViewModelInfo.ViewModel != null ? pageViewModelInfo.ViewModel : null;

                // The dialog itself wins as title provider if it implements ITitleProvider;
                // otherwise the newly active page is used. When neither qualifies, the previous
                // provider is kept rather than cleared.
                var titleProvider = (this as ITitleProvider) ?? (ActiveViewModel as ITitleProvider);
                if (titleProvider != null)
                {
                    _titleProvider = titleProvider;
                }

                // The order is fixed: ActiveViewChanged listeners are notified first, then the
                // page is activated, then the page and the dialog are updated so the caption picks
                // up the new tab title.
                OnActiveViewChanged();

                ActiveViewModel?.Activate();

                var model = ActiveViewModel as ISupportUpdate;
                model?.Update();

                Update();
            }
        }

        #endregion

        #region "初期化"

        /// <summary>
        /// ページにビューモデルを設定する
        /// </summary>
        /// <param name="pages"> ページ一覧 </param>
        public void InitializePages(IDictionary<PageViewType, ICscPageViewModel> pages)
        {
            // ビューモデルをページに割り当てる。
            foreach (var pair in pages)
            {
                // A null value is still stored for its key, but it is not parented, subscribed or
                // initialized.
                PageViewModelInfos[pair.Key].ViewModel = pair.Value;

                if (pair.Value != null)
                {
                    pair.Value.SetParent(this);

                    // 状態の変化を見るため、イベントを登録する。
                    pair.Value.StateChanged += viewModel_StateChanged;
                }
            }

            // 各ページを初期化する。
            foreach (var page in pages.Where(x => x.Value != null))
            {
                // Initialize runs in a second pass, so every page already has its parent and
                // StateChanged handler before any page initializes.
                page.Value.Initialize();
            }

            // このビューモデルが ITitleProvider でない場合、最初に見つかった ITitleProvider の ViewModel を割り当てる。
            _titleProvider = (this as ITitleProvider) ?? PageViewModelInfos.Select(x => x.Value.ViewModel).OfType<ITitleProvider>().FirstOrDefault();
        }
        #endregion

        #region "イベント処理"

        /// <summary>
        ///   アクティブなビューが変更された場合に発生するイベントです。
        /// </summary>
        public event EventHandler ActiveViewChanged;
        #endregion

        #region "公開メソッド"

        /// <summary>
        ///   オブジェクトの変更を適用します。
        /// </summary>
        /// <param name="reload">
        ///   適用後にオブジェクトを再読み込む場合は true、
        ///   適用後にオブジェクトを閉じる場合は false。
        /// </param>
        public bool ApplyChanges(bool reload)
        {
            // The subclass's ApplyChanges does the actual save. On false nothing else happens:
            // Result.IsApplied, ChangesApplied and the reload are all skipped.
            if (!ApplyChanges())
            {
                return false;
            }

            // Set only after a successful save, and before ChangesApplied listeners run.
            Result.IsApplied = true;

            OnChangesApplied();

            // Apply passes true so the saved object is reloaded; OK passes false because the
            // dialog closes right after.
            if (reload)
            {
                ReloadObject();
            }

            return true;
        }

        /// <summary>
        ///   管理対象オブジェクトのコレクションを取得します。
        /// </summary>
        public IList<CentralServer.ICSObject> Objects { get; }

        /// <summary>
        ///   <see cref="ICsObjectEditorProvider.CsObjectEditor" /> を取得します。
        /// </summary>
        public ICsObjectEditor CsObjectEditor => this;

        /// <summary>
        /// 変更を確定します。
        /// </summary>
        public virtual void AcceptChanges()
        {
            // Subclasses can override this to change what the Apply command does; the success flag
            // from ApplyChanges is discarded here.
            ApplyChanges(true);
        }

        /// <summary>
        ///   現在のビューに対応するビューモデルを取得します。
        /// </summary>
        /// <typeparam name="TPage">
        ///   ページの型。
        /// </typeparam>
        /// <param name="key">
        ///   要求するビューのキー。
        /// </param>
        /// <returns>
        ///   現在のビューと対応するビューモデル。
        /// </returns>
        public TPage GetViewModel<TPage>(PageViewType key) where TPage : class
        {
            PageViewModelInfo pageViewInfo;
            // Returns null both for an unknown key and for a page whose view model is missing or
            // is not a TPage.
            if (!PageViewModelInfos.TryGetValue(key, out pageViewInfo))
            {
                return null;
            }

            return pageViewInfo.ViewModel as TPage;
        }

        #endregion

        #region "保護対象メソッド"

        /// <summary>
        /// 変更を適用可能かどうかを表す値を取得する
        /// </summary>
        protected bool CanExecuteApplyCommand()
        {
            return GetHasChanges();
        }

        /// <summary>
        ///   OKコマンドが実行できるかの確認をします。
        /// </summary>
        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        /// <summary>
        ///   ビュー モデルの状態を検証します。
        /// </summary>
        /// <param name="force">
        ///   検証を強制する場合は true、それ以外の場合は false。
        /// </param>
        /// <returns>
        ///   検証成功の場合は true、それ以外の場合は false。
        /// </returns>
        protected override ValidationResult DoValidation(bool force)
        {
            // Starts from the base class result and appends page errors to it, so the returned
            // ValidationErrors holds both kinds.
            var result = base.DoValidation(force);

            
            // コレクションが不変だと期待して、コレクションに対して反復処理を行う。
            var lstViewModel = GetVisibleViewModels().ToList();

            // A page is validated again only when it has never been validated or force is true;
            // otherwise its previous LastValidationResult is reused. Pages with CanValidate false,
            // such as category wrappers, are skipped both here and in the aggregation below.
            foreach (var viewModel in lstViewModel)
            {
                // 各ビューモデルを検証する。
                if (viewModel.CanValidate && (viewModel.LastValidationResult == null || force))
                {
                    viewModel.Validate();
                }
            }

            // 検証エラーを集約する。
            var errors = lstViewModel
                .Where(x => x.CanValidate)
                .Select(x => x.LastValidationResult)
                .Where(x => x != null)
                .SelectMany(x => x.ValidationErrors);

            // Errors from hidden pages are not included, because only visible pages were
            // collected.
            foreach (var error in errors)
            {
                result.ValidationErrors.Add(error);
            }

            return result;
        }

        /// <summary>
        ///   変更を保存しているかを確認し、保存していない場合
        ///   保存するか保存しないかをユーザに確認します
        /// </summary>
        /// <returns>
        ///   保存する場合true、保存しない場合false
        /// </returns>
        public bool EnsureChangesApplied()
        {
            // Returns true when nothing needs saving, and false when the user declines or the save
            // fails.
            if (!IsChanged)
            {
                // 変更がないので、保存は不要。
                return true;
            }

            // Any answer other than Yes counts as not saved and returns false.
            if (DialogUtils.ShowApplyChanges() != System.Windows.Forms.DialogResult.Yes)
            {
                // ユーザが保存をキャンセルした。
                return false;
            }

            // Saves with reload, so the dialog stays open on the reloaded object.
            if (!ApplyChanges(true))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 変更を適用するコマンドが実行された場合に発生するアクションです。
        /// </summary>
        protected void ExecuteApplyCommand()
        {
            AcceptChanges();
        }

        /// <summary>
        /// 保存可能なページビューモデルを取得します。
        /// </summary>
        protected IEnumerable<ICscPageViewModel> GetSaveableViewModels()
        {
            return PageViewModelInfos.Values.Where(x => x.IsSaveable && x.ViewModel != null).Select(x => x.ViewModel);
        }

        /// <summary>
        ///   表示するページビューモデルを取得します。
        /// </summary>
        protected IEnumerable<ICscPageViewModel> GetVisibleViewModels()
        {
            return PageViewModelInfos.Values.Where(x => x.IsVisible && x.ViewModel != null).Select(x => x.ViewModel);
        }

        /// <summary>
        /// <see cref="ChangesApplied"/>を発生させます。
        /// </summary>
        protected virtual void OnChangesApplied()
        {
            ChangesApplied?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// <see cref="_cancellationTokenSource"/>を新しいものに作り替えます。
        /// </summary>
        protected void ResetCancellationTokenSource()
        {
            // The old source is cancelled before it is replaced, so work holding its token is
            // stopped. Work started afterwards must read CancellationToken again.
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// <see cref="PageViewModelInfos"/> のビューモデルを更新します。
        /// </summary>
        protected void UpdateModelInfos()
        {
            // Updates every page info, including hidden and unsaveable ones.
            foreach (var viewModel in PageViewModelInfos.Values)
            {
                viewModel.Update();
            }
        }

        #endregion

        #region "非公開メソッド"

        /// <summary>
        /// キャンセルボタンが実行できるかの確認をします。
        /// </summary>
        /// <returns>実行できる場合はtrue、そうでない場合はfalse</returns>
        private bool CanExecuteCancelCommand()
        {
            //常に実行可能
            return true;
        }

        /// <summary>
        ///   キャンセルボタンが押されたときの処理を行います。
        /// </summary>
        private void ExecuteCancelCommand()
        {
            // Closes without saving; pending changes are not applied.
            Close(false);
        }

        /// <summary>
        ///   OKボタンが押されたときの処理を行います。
        /// </summary>
        private void ExecuteOkCommand()
        {
            // A validation failure raises the error and leaves the dialog open.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            // With no changes, OK closes straight away without calling ApplyChanges. A failed save
            // returns early and keeps the dialog open.
            if (GetHasChanges())
            {
                if (!ApplyChanges(false))
                {
                    return;
                }
            }

            Close(true);
        }

        private bool GetIsChanged()
        {
            // Only saveable pages with a view model count, so a change in an unsaveable page does
            // not mark the dialog as changed.
            foreach (var model in GetSaveableViewModels())
            {
                if (model.IsChanged)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// <see cref="ActiveViewChanged"/>を発生させます。
        /// </summary>
        private void OnActiveViewChanged()
        {
            ActiveViewChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        ///   更新結果に応じて、ビューに通知を行います。
        /// </summary>
        private void RespondUpdates()
        {
            UpdateCaption();
            UpdateModelInfos();
        }

        /// <summary>
        /// ビューモデルのキャプションを更新する
        /// </summary>
        private void UpdateCaption()
        {
            // The format is chosen by IsChanged. Argument 0 is the display name and argument 1 is
            // the tab title, which is empty when no title provider is set.
            var captionFormat = IsChanged
                ? Resources.GarvanexObjectViewModel_Caption_Changed_Format
                : Resources.GarvanexObjectViewModel_Caption_NotChanged_Format;

            var tabTitle = _titleProvider != null ? _titleProvider.Title : string.Empty;

            Caption = string.Format(captionFormat, GetDisplayName(), tabTitle);
        }

        private void ViewModel_Closed(object sender, ClosedEventArgs e)
        {
            // Cancels the current source; after closing, CancellationToken returns this cancelled
            // token.
            _cancellationTokenSource.Cancel();
        }

        #region "イベント処理(viewModel)"

        /// <summary>
        ///   ページのビューモデルの状態が変更された場合に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">
        ///   イベントの送信元。
        /// </param>
        /// <param name="e">
        ///   イベントパラメータ。
        /// </param>
        private void viewModel_StateChanged(object sender, EventArgs e)
        {
            // A state change in any page triggers UpdateState on the dialog.
            UpdateState();
        }
        #endregion

        #region "明示的なインターフェイスの実装"

        /// <summary>
        /// The explicit implementations of IGarvanexObjectViewModel and IViewModelCategorySource
        /// both pass through to the same category check.
        /// </summary>
        bool ICscObjectViewModel.GetHasChanges(string category)
        {
            return GetHasChanges(category);
        }

        /// <summary>
        /// Forwards subscriptions straight to the inherited IsChangedChanged event, so a handler
        /// added through the interface is registered on that same event.
        /// </summary>
        event EventHandler ICscObjectViewModel.IsChangedChanged
        {
            add { IsChangedChanged += value; }
            remove { IsChangedChanged -= value; }
        }

        bool IViewModelCategorySource.GetHasChanges(string category)
        {
            return GetHasChanges(category);
        }
        #endregion
        #endregion

        #region clsMemberVariables

        /// <summary>
        /// 有効なビューのタイプ。
        /// </summary>
        private PageViewType _activeViewType;

        /// <summary>
        /// タイトルを提供するビューモデル
        /// </summary>
        private ITitleProvider _titleProvider;

        /// <summary>
        /// Created together with the instance, so a token is available before any page starts work.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        #endregion
    }
}
