/*
 * Binds an ExternalServiceEventDetailViewModel to the designer-built editors for event type,
 * title, source, service group and target event. The constructor configures the target-event
 * lookup and hooks the view-model binding and unbinding events. The binding handler registers
 * every binding and the error manager on ControlBindings. The unbinding handler clears them and
 * detaches the lookup manager, so each binding is undone before the next one. The binding handler
 * casts ViewModel, and its ParentViewModel to EventViewModel; any other types make those casts
 * throw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    ///     Окно деталей для события типа срабатывания внешней службы.
    /// </summary>
    public partial class ExternalServiceDetailView : CscXtraView
    {
        /// <summary>
        ///     Управляет списком выбора целевого события.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _vcaManager;

        /// <summary>
        ///     Инициализируется новый экземпляр класса <c>ExternalServiceDetailView</c>.
        /// </summary>
        public ExternalServiceDetailView()
        {
            // This must run first, because the lines below use controls it creates.
            InitializeComponent();

            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            _targetEvent.LookUpEdit.Properties.FormatForLookupEntry();
            // A single manager is created for the view's lifetime. It is reused by every binding
            // and released only in the unbinding handler.
            _vcaManager = new RepositoryItemLookUpEditManager(_targetEvent.LookUpEdit.Properties);

            ViewModelBinding += ExternalServiceDetailView_ViewModelBinding;
            ViewModelUnbinding += ExternalServiceDetailView_ViewModelUnbinding;
        }

        private void ExternalServiceDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // This is a direct cast, so another view-model type throws InvalidCastException here.
            var model = (ExternalServiceEventDetailViewModel) ViewModel;

            // ---------------------------------------------------------------
            // Тип
            // ---------------------------------------------------------------

            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, ((EventViewModel)model.ParentViewModel), x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            // The event type and its selection command come from the parent EventViewModel, not
            // from this model.
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)model.ParentViewModel).SelectEventTypeCommand);

            // ---------------------------------------------------------------
            // Название
            // ---------------------------------------------------------------

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, model, x => x.Title);

            // ---------------------------------------------------------------
            // Источник
            // ---------------------------------------------------------------

            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue, model, x => x.SourceId,
                x => (x == 0) ? Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // The source is shown read-only. A SourceId of 0 means no source: for example, 0
            // yields the None text and no icon, while a nonzero id yields its display name and a
            // 16-pixel image looked up in the session cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.Image, model, x => x.SourceId,
                x => x != 0 ? CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache).GetImage16() : null);
            // The source changes only through this command.
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, model.ChangeSourceCommand);

            // ---------------------------------------------------------------
            // Группа сервисов
            // ---------------------------------------------------------------

            ControlBindings.BindResourceId(_serviceGroup.CscIconTextEditButton.IconTextEdit, model, x => x.GroupId);
            // The group editor is enabled only while IsGroupEnabled is true.
            ControlBindings.AddOneWayBinding(_serviceGroup.CscIconTextEditButton, x => x.Enabled, model, x => x.IsGroupEnabled);
            ControlBindings.AddCommandBinding(_serviceGroup.CscIconTextEditButton.SimpleButton, model.ChangeGroupCommand);

            // ---------------------------------------------------------------
            // Целевое событие
            // ---------------------------------------------------------------

            _vcaManager.BindLookupEditSource(model.Events);
            // An empty value shows None. A value missing from model.Events is displayed with the
            // model's EventTitle.
            _vcaManager
                .HandleEmpty(string.Empty, Properties.Resources.None)
                .HandleNotInList(model.EventTitle);

            // EventTitle can change after binding, so the not-in-list text is refreshed on every
            // change; otherwise it would keep the title captured above.
            ControlBindings.AddActionBinding(this, model, x => x.EventTitle, (view, md) =>
            {
                _vcaManager.HandleNotInList(md.EventTitle);
            });

            ControlBindings.AddBinding(_targetEvent.LookUpEdit, x => x.EditValue, model, x => x.EventId);

            // ---------------------------------------------------------------
            // Ошибки
            // ---------------------------------------------------------------

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            
            // These entries map property names to the editors' captions. The keys must match the
            // view-model property names exactly.
            model.FieldNames["GroupId"] = _serviceGroup.Caption;
            model.FieldNames["EventId"] = _targetEvent.Caption;
        }

        private void ExternalServiceDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // This removes every binding added in the binding handler, including the registered
            // error manager.
            ControlBindings.Clear();

            _vcaManager.Unsubscribe();
            // Clearing the source drops the reference to the last model's event list before
            // another model is bound.
            _vcaManager.BindLookupEditSource(null);
        }
    }
}
