namespace Garvanex.Shell.Views.DetailViews.Channel
{
	partial class EventsDetailView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsDetailView));
			this._events = new Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.UserEventsTableView();
			this.SuspendLayout();
			// 
			// _events
			// 
			resources.ApplyResources(this._events, "_events");
			this._events.Name = "_events";
			// 
			// EventsDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._events);
			this.Name = "EventsDetailView";
			this.ResumeLayout(false);

		}

		#endregion

		private Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.UserEventsTableView _events;
	}
}
