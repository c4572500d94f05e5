using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    partial class DayItemView
    {
        private IContainer components;
        private CscTableLayoutPanel _tableLayout;
        private EditorWrapper _dateWrapper;
        private EditorWrapper _dayWrapper;
        private CscLookupEdit _day;
        private CscDateEdit _date;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DayItemView));
            this._tableLayout = new CscTableLayoutPanel();
            this._dateWrapper = new EditorWrapper();
            this._date = new CscDateEdit();
            this._dayWrapper = new EditorWrapper();
            this._day = new CscLookupEdit();
            this.Panel.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._dateWrapper.Panel.SuspendLayout();
            this._dateWrapper.SuspendLayout();
            ((ISupportInitialize)(this._date.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this._date.Properties)).BeginInit();
            this._dayWrapper.Panel.SuspendLayout();
            this._dayWrapper.SuspendLayout();
            ((ISupportInitialize)(this._day.Properties)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._tableLayout);
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this._dateWrapper, 0, 0);
            this._tableLayout.Controls.Add(this._dayWrapper, 0, 1);
            this._tableLayout.LineColor = Color.Empty;
            this._tableLayout.LineWidth = 0F;
            this._tableLayout.Name = "_tableLayout";
            resources.ApplyResources(this._dateWrapper, "_dateWrapper");
            this._dateWrapper.Name = "_dateWrapper";
            this._dateWrapper.Panel.Controls.Add(this._date);
            this._date.CscControlProperties.ControlStyle = ControlStyleKind.DateEdit;
            this._date.CscControlProperties.UiStyleConrtollerStyle = Style.Editor;
            resources.ApplyResources(this._date, "_date");
            this._date.Name = "_date";
            this._date.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("_date.Properties.Buttons"))))});
            this._date.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("_date.Properties.CalendarTimeProperties.Buttons"))))});
            resources.ApplyResources(this._dayWrapper, "_dayWrapper");
            this._dayWrapper.Name = "_dayWrapper";
            this._dayWrapper.Panel.Controls.Add(this._day);
            this._day.CscControlProperties.ControlStyle = ControlStyleKind.LookupEdit;
            this._day.CscControlProperties.UiStyleConrtollerStyle = Style.Editor;
            resources.ApplyResources(this._day, "_day");
            this._day.Name = "_day";
            this._day.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(((ButtonPredefines)(resources.GetObject("_day.Properties.Buttons"))))});
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "DayItemView";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._dateWrapper.Panel.ResumeLayout(false);
            this._dateWrapper.ResumeLayout(false);
            this._dateWrapper.PerformLayout();
            ((ISupportInitialize)(this._date.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this._date.Properties)).EndInit();
            this._dayWrapper.Panel.ResumeLayout(false);
            this._dayWrapper.ResumeLayout(false);
            this._dayWrapper.PerformLayout();
            ((ISupportInitialize)(this._day.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
