/*
 * Exposes one named page of an IViewModelCategorySource as a page view model of its own. At
 * construction it collects the source's public properties whose Page attribute carries this page
 * name. It reports changes for the page by asking the source with that name. It relays the
 * source's change detection and state notifications, and after each source validation it keeps
 * only the errors that belong to this page. It never validates itself and is left out of the
 * parent's validation pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// IViewModelCategorySourceの指定したページを表すViewModelCategoryWrapper
    /// </summary>
    public sealed class GarvanexPageViewModelCategoryWrapper : GarvanexPageViewModel
    {
        public GarvanexPageViewModelCategoryWrapper(IViewModelCategorySource source, string page)
        {
            _source = source;
            _page = page;
            // IsChanged reflects only the source's changes for this page, not any state held by
            // the wrapper.
            RegisterGetIsChangedDelegate(() => _source != null && _source.GetHasChanges(page));
            _source.StateChanged += Source_IsChangedChanged;
            _source.DetectingChanges += Source_DetectingChanges;
            _source.Validated += Source_Validated;

            // プロパティのリフレクション。
            var properties = _source?.GetType().GetProperties();
            _pageProperties = new List<PropertyInfo>();
            // A property matches when any of its Page attributes, inherited ones included, has
            // this page name; unmarked properties are ignored.
            foreach (var property in properties)
            {
                // Page属性を取得します。
                var pageAttributes = property.GetCustomAttributes(typeof(PageAttribute), true)
                    .OfType<PageAttribute>();
                // Page属性から_pageのプロパティを取得します。
                var result = pageAttributes.Any(x => x.Name == _page);
                if (result)
                {
                    _pageProperties.Add(property);
                }
            }
        }

        #region 公開メソッド

        /// <summary>
        ///   このビューモデルが親の検証に含まれるかどうかを取得します。常に false を返します。
        /// </summary>
        public override bool CanValidate => false;

        /// <summary>
        ///   ビューモデルの状態検証を行う。
        /// </summary>
        /// <returns>
        ///   常に true。
        /// </returns>
        public override bool Validate()
        {
            return true;
        }

        #endregion

        private bool IsMyError(ValidationError error)
        {
            // ソースが一致し、_pageのプロパティのエラーである場合
            if (error.Source == _source && _pageProperties.Any(p => p.Name == error.PropertyName))
            {
                return true;
            }

            foreach (var property in _pageProperties)
            {
                // Otherwise the error may come from an object held by a page property; the value
                // read from ParentViewModel is compared with the error source by reference.
                var pageValue = property.GetValue(ParentViewModel);
                if (pageValue == error.Source)
                {
                    return true;
                }
            }

            return false;
        }

        #region イベント処理

        private void Source_DetectingChanges(object sender, EventArgs e)
        {
            DetectChanges();
        }

        private void Source_IsChangedChanged(object sender, EventArgs e)
        {
            NotifyProperties(false);
        }

        private void Source_Validated(object sender, EventArgs e)
        {
            // A fresh, empty result replaces the previous one on every source validation, so
            // errors from earlier runs do not accumulate.
            LastValidationResult = new ValidationResult(Array.Empty<ValidationError>());

            foreach (var error in _source.LastValidationResult.ValidationErrors.Where(IsMyError))
            {
                LastValidationResult.ValidationErrors.Add(error);
            }
        }

        #endregion

        private readonly string _page;
        private readonly List<PropertyInfo> _pageProperties;
        private readonly IViewModelCategorySource _source;
    }
}
