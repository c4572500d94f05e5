namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	partial class EventsActionRulesConfiguratorView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsActionRulesConfiguratorView));
            this._cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._cscTableLayoutPanel4 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._addAction = new Garvanex.Controls.Controls.CscSimpleButton();
            this._removeAction = new Garvanex.Controls.Controls.CscSimpleButton();
            this._replaceAction = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscLine2 = new Garvanex.Controls.UserControls.CscLine();
            this.cscLine3 = new Garvanex.Controls.UserControls.CscLine();
            this.cscLine4 = new Garvanex.Controls.UserControls.CscLine();
            this.cscLine5 = new Garvanex.Controls.UserControls.CscLine();
            this._cscTableLayoutPanel3 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._addEvent = new Garvanex.Controls.Controls.CscSimpleButton();
            this._removeEvent = new Garvanex.Controls.Controls.CscSimpleButton();
            this._eventsView = new Garvanex.Shell.Views.Wizards.EventActionRules.EventsView();
            this._actionsView = new Garvanex.Shell.Views.Wizards.EventActionRules.ActionsView();
            this._rulesView = new Garvanex.Shell.Views.Wizards.EventActionRules.RulesView();
            this._server = new Garvanex.Controls.Controls.CscIconTextEdit();
            this.cscSimpleButton1 = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscSimpleButton2 = new Garvanex.Controls.Controls.CscSimpleButton();
            this._headerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._serverLabel = new Garvanex.Controls.Controls.CscLabel();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this.Panel.SuspendLayout();
            this._cscTableLayoutPanel1.SuspendLayout();
            this._cscTableLayoutPanel4.SuspendLayout();
            this._cscTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._server.Properties)).BeginInit();
            this._headerTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.cscLine1);
            this.Panel.Controls.Add(this._cscTableLayoutPanel1);
            this.Panel.Controls.Add(this._headerTableLayout);
            // 
            // _cscTableLayoutPanel1
            // 
            resources.ApplyResources(this._cscTableLayoutPanel1, "_cscTableLayoutPanel1");
            this._cscTableLayoutPanel1.Controls.Add(this._cscTableLayoutPanel4, 6, 0);
            this._cscTableLayoutPanel1.Controls.Add(this.cscLine2, 1, 0);
            this._cscTableLayoutPanel1.Controls.Add(this.cscLine3, 3, 0);
            this._cscTableLayoutPanel1.Controls.Add(this.cscLine4, 5, 0);
            this._cscTableLayoutPanel1.Controls.Add(this.cscLine5, 7, 0);
            this._cscTableLayoutPanel1.Controls.Add(this._cscTableLayoutPanel3, 2, 0);
            this._cscTableLayoutPanel1.Controls.Add(this._eventsView, 0, 0);
            this._cscTableLayoutPanel1.Controls.Add(this._actionsView, 8, 0);
            this._cscTableLayoutPanel1.Controls.Add(this._rulesView, 4, 0);
            this._cscTableLayoutPanel1.Name = "_cscTableLayoutPanel1";
            // 
            // _cscTableLayoutPanel4
            // 
            resources.ApplyResources(this._cscTableLayoutPanel4, "_cscTableLayoutPanel4");
            this._cscTableLayoutPanel4.Controls.Add(this._addAction, 0, 1);
            this._cscTableLayoutPanel4.Controls.Add(this._removeAction, 0, 3);
            this._cscTableLayoutPanel4.Controls.Add(this._replaceAction, 0, 2);
            this._cscTableLayoutPanel4.Name = "_cscTableLayoutPanel4";
            // 
            // _addAction
            // 
            this._addAction.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlatButton;
            this._addAction.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonStyle;
            resources.ApplyResources(this._addAction, "_addAction");
            this._addAction.Name = "_addAction";
            this._addAction.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _removeAction
            // 
            this._removeAction.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlatButton;
            this._removeAction.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonStyle;
            resources.ApplyResources(this._removeAction, "_removeAction");
            this._removeAction.Name = "_removeAction";
            this._removeAction.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _replaceAction
            // 
            this._replaceAction.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlatButton;
            this._replaceAction.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonStyle;
            resources.ApplyResources(this._replaceAction, "_replaceAction");
            this._replaceAction.Name = "_replaceAction";
            this._replaceAction.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // cscLine2
            // 
            resources.ApplyResources(this.cscLine2, "cscLine2");
            this.cscLine2.LineWidth = 1;
            this.cscLine2.Name = "cscLine2";
            this.cscLine2.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // cscLine3
            // 
            resources.ApplyResources(this.cscLine3, "cscLine3");
            this.cscLine3.LineWidth = 1;
            this.cscLine3.Name = "cscLine3";
            this.cscLine3.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // cscLine4
            // 
            resources.ApplyResources(this.cscLine4, "cscLine4");
            this.cscLine4.LineWidth = 1;
            this.cscLine4.Name = "cscLine4";
            this.cscLine4.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // cscLine5
            // 
            resources.ApplyResources(this.cscLine5, "cscLine5");
            this.cscLine5.LineWidth = 1;
            this.cscLine5.Name = "cscLine5";
            this.cscLine5.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _cscTableLayoutPanel3
            // 
            resources.ApplyResources(this._cscTableLayoutPanel3, "_cscTableLayoutPanel3");
            this._cscTableLayoutPanel3.Controls.Add(this._addEvent, 0, 2);
            this._cscTableLayoutPanel3.Controls.Add(this._removeEvent, 0, 3);
            this._cscTableLayoutPanel3.Name = "_cscTableLayoutPanel3";
            // 
            // _addEvent
            // 
            this._addEvent.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlatButton;
            this._addEvent.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonStyle;
            resources.ApplyResources(this._addEvent, "_addEvent");
            this._addEvent.Name = "_addEvent";
            this._addEvent.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _removeEvent
            // 
            this._removeEvent.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlatButton;
            this._removeEvent.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonStyle;
            resources.ApplyResources(this._removeEvent, "_removeEvent");
            this._removeEvent.Name = "_removeEvent";
            this._removeEvent.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _eventsView
            // 
            resources.ApplyResources(this._eventsView, "_eventsView");
            this._eventsView.Name = "_eventsView";
            // 
            // _actionsView
            // 
            resources.ApplyResources(this._actionsView, "_actionsView");
            this._actionsView.Name = "_actionsView";
            // 
            // _rulesView
            // 
            resources.ApplyResources(this._rulesView, "_rulesView");
            this._rulesView.Name = "_rulesView";
            // 
            // _server
            // 
            this._server.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextEdit;
            this._server.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextEditStyle;
            resources.ApplyResources(this._server, "_server");
            this._server.Name = "_server";
            this._server.Properties.AutoHeight = ((bool)(resources.GetObject("_server.Properties.AutoHeight")));
            this._server.Properties.Image = null;
            this._server.Properties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._server.Properties.ReadOnly = true;
            // 
            // cscSimpleButton1
            // 
            resources.ApplyResources(this.cscSimpleButton1, "cscSimpleButton1");
            this.cscSimpleButton1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.IconButton;
            this.cscSimpleButton1.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonStyle;
            this.cscSimpleButton1.Name = "cscSimpleButton1";
            this.cscSimpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // cscSimpleButton2
            // 
            resources.ApplyResources(this.cscSimpleButton2, "cscSimpleButton2");
            this.cscSimpleButton2.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.IconButton;
            this.cscSimpleButton2.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonStyle;
            this.cscSimpleButton2.Name = "cscSimpleButton2";
            this.cscSimpleButton2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _headerTableLayout
            // 
            resources.ApplyResources(this._headerTableLayout, "_headerTableLayout");
            this._headerTableLayout.Controls.Add(this.cscSimpleButton2, 3, 0);
            this._headerTableLayout.Controls.Add(this._server, 1, 0);
            this._headerTableLayout.Controls.Add(this.cscSimpleButton1, 2, 0);
            this._headerTableLayout.Controls.Add(this._serverLabel, 0, 0);
            this._headerTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BackgroundOnlyControl;
            this._headerTableLayout.Name = "_headerTableLayout";
            // 
            // _serverLabel
            // 
            this._serverLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextEdit;
            this._serverLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelStyle;
            resources.ApplyResources(this._serverLabel, "_serverLabel");
            this._serverLabel.Name = "_serverLabel";
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // EventsActionRulesConfiguratorView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EventsActionRulesConfiguratorView";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this._cscTableLayoutPanel1.ResumeLayout(false);
            this._cscTableLayoutPanel1.PerformLayout();
            this._cscTableLayoutPanel4.ResumeLayout(false);
            this._cscTableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._server.Properties)).EndInit();
            this._headerTableLayout.ResumeLayout(false);
            this._headerTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private Controls.Layouts.CscTableLayoutPanel _cscTableLayoutPanel1;
        private Controls.UserControls.CscLine cscLine1;
        private Controls.Layouts.CscTableLayoutPanel _headerTableLayout;
        private Controls.Controls.CscSimpleButton cscSimpleButton2;
        private Controls.Controls.CscIconTextEdit _server;
        private Controls.Controls.CscSimpleButton cscSimpleButton1;
        private Controls.Layouts.CscTableLayoutPanel _cscTableLayoutPanel4;
        private Controls.UserControls.CscLine cscLine2;
        private Controls.UserControls.CscLine cscLine3;
        private Controls.UserControls.CscLine cscLine4;
        private Controls.UserControls.CscLine cscLine5;
        private Controls.Layouts.CscTableLayoutPanel _cscTableLayoutPanel3;
        private Controls.Controls.CscLabel _serverLabel;
        private EventsView _eventsView;
        private ActionsView _actionsView;
        private RulesView _rulesView;
        private Controls.Controls.CscSimpleButton _addAction;
        private Controls.Controls.CscSimpleButton _removeAction;
        private Controls.Controls.CscSimpleButton _addEvent;
        private Controls.Controls.CscSimpleButton _removeEvent;
        private Controls.Controls.CscSimpleButton _replaceAction;
	}
}
