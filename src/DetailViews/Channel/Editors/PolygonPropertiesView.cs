using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using System.ComponentModel;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    /// <inheritdoc cref="GarvanexXtraView" />
    public partial class PolygonPropertiesView : CscXtraView, IEditor
    {
        /// <summary>Конструктор</summary>
        public PolygonPropertiesView()
        {
            // Инициализация компонентов визуальной среды
            this.InitializeComponent();

            //Связывание View с типом модели данных
            this.ViewModelType = typeof(CscPolygonUiProperties);

            //Привязка обработчика события ViewModelBinding (OnLoad по сути)
            this.ViewModelBinding += this.DeviceDetailView_ViewModelBinding;
            // Привязка к отвязке от вьюмодели
            this.ViewModelUnbinding += this.TcpConfigView_ViewModelUnbinding;
            // Привязка к событию проверки
            this.Validating += PolygonPropertiesView_Validating;

            // _header and _type allow HTML text, and images named in it are taken from this
            // collection.
            this._header.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
            this._type.HtmlImages = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;

            // Линии
            this._table.LineWidth = 0.2F;
            // The designer leaves the line colour empty and width 0, so the grid lines are set up
            // here.
            this._table.LineColor = Csc.Infrastructure.Utililities.ColorTools.ChangeColorBrightness(Garvanex.Controls.UiGlobals.DisabledTextColor, 0.9F);
            this._table.DrawLines = true;
        }

        /// <summary>Валидация представления</summary>
        private void PolygonPropertiesView_Validating(object sender, CancelEventArgs e)
        {
            // Если модель данных к представлению не привязана - выход
            if (!this.IsBound) return;

            // Получение текущей модели данных
            var dataContext = (CscPolygonUiProperties)this.ViewModel;
        }

        /// <summary>Обработчик срабатывания события связывания представления с моделью данных</summary>
        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            //Текущая модель данных
            var dataContext = (CscPolygonUiProperties)this.ViewModel;

            // Привязовывание всех контролов
            this.ControlBindings.AddOneWayBinding(_type, x => x.Text, dataContext, x => x.Type);
            // Title goes to the model on every change rather than only when the editor is
            // validated.
            this.ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, dataContext,
                x => x.Title, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, true);

            // The opacity trackbar runs 0 to 255 in steps of 51, giving ticks at 0, 51, 102, 153,
            // 204 and 255.
            this.ControlBindings.AddBinding(_opacity, x => x.EditValue, dataContext, x => x.BackOpacity,
                null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);
            this.ControlBindings.AddBinding(_color, x => x.EditValue, dataContext, x => x.BackColor,
                null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false);

            // Both time editors step by 0.5, stop at 60 and show one decimal place.
            this.ControlBindings.AddBinding(this._objectPresenceTime, x => x.EditValue, dataContext,
                x => x.ObjectPresenceTime);
            this.ControlBindings.AddBinding(this._objectAbsenseTime, x => x.EditValue, dataContext,
                x => x.ObjectAbsenceTime);
            // The threshold runs 1 to 100 with ticks every 25, so zero cannot be chosen.
            this.ControlBindings.AddBinding(this._objectIntersectionThreshold, x => x.EditValue, dataContext,
                x => x.ObjectIntersectionThreshold);

            // Привязка команд
            this.ControlBindings.AddCommandBinding(_delete, dataContext.DeleteCommand);
        }

        //Обработчик срабатывания события отвязки модели данных от представления
        private void TcpConfigView_ViewModelUnbinding(object sender, EventArgs e)
        {
            //Очищение всех привязок контролов
            this.ControlBindings.Clear();
        }

        #region IEditor members

        /// <summary>
        /// Implemented explicitly so it does not clash with Control.Refresh; it does nothing here.
        /// </summary>
        void IEditor.Refresh()
        {
        }

        /// <summary>
        /// Validate raises validation on the focused editor, so a binding that updates on
        /// validation writes its last value before the edit is accepted.
        /// </summary>
        void IEditor.Accept()
        {
            // Валидация
            this.Validate();
        }

        #endregion
    }
}
