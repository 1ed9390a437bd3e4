namespace Presentation.Views
{
  partial class EventsUC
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
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsUC));
      lblDTCAndEvents = new System.Windows.Forms.Label();
      btnReset = new Syncfusion.WinForms.Controls.SfButton();
      btnUpdateList = new Syncfusion.WinForms.Controls.SfButton();
      dgvEvents = new System.Windows.Forms.DataGridView();
      dtcAndEventsBusinessLayerBindingSource = new System.Windows.Forms.BindingSource(components);
      ((System.ComponentModel.ISupportInitialize)dgvEvents).BeginInit();
      ((System.ComponentModel.ISupportInitialize)dtcAndEventsBusinessLayerBindingSource).BeginInit();
      SuspendLayout();
      // 
      // lblDTCAndEvents
      // 
      resources.ApplyResources(lblDTCAndEvents, "lblDTCAndEvents");
      lblDTCAndEvents.Name = "lblDTCAndEvents";
      // 
      // btnReset
      // 
      resources.ApplyResources(btnReset, "btnReset");
      btnReset.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
      btnReset.ForeColor = System.Drawing.Color.White;
      btnReset.Name = "btnReset";
      btnReset.Style.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
      btnReset.Style.ForeColor = System.Drawing.Color.White;
      btnReset.TabStop = false;
      btnReset.UseVisualStyleBackColor = false;
      btnReset.Click += new System.EventHandler(btnReset_Click);
      // 
      // btnUpdateList
      // 
      resources.ApplyResources(btnUpdateList, "btnUpdateList");
      btnUpdateList.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
      btnUpdateList.ForeColor = System.Drawing.Color.White;
      btnUpdateList.Name = "btnUpdateList";
      btnUpdateList.Style.BackColor = System.Drawing.Color.FromArgb(0, 140, 255);
      btnUpdateList.Style.ForeColor = System.Drawing.Color.White;
      btnUpdateList.TabStop = false;
      btnUpdateList.UseVisualStyleBackColor = false;
      btnUpdateList.Click += new System.EventHandler(btnUpdateList_Click);
      // 
      // dgvEvents
      // 
      resources.ApplyResources(dgvEvents, "dgvEvents");
      dgvEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dgvEvents.Name = "dgvEvents";
      // 
      // dtcAndEventsBusinessLayerBindingSource
      // 
      dtcAndEventsBusinessLayerBindingSource.DataSource = typeof(BusinessLayer.Implements.DtcAndEventsBusinessLayer);
      // 
      // EventsUC
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(dgvEvents);
      Controls.Add(btnUpdateList);
      Controls.Add(btnReset);
      Controls.Add(lblDTCAndEvents);
      Name = "EventsUC";
      ((System.ComponentModel.ISupportInitialize)dgvEvents).EndInit();
      ((System.ComponentModel.ISupportInitialize)dtcAndEventsBusinessLayerBindingSource).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Label lblDTCAndEvents;
    private Syncfusion.WinForms.Controls.SfButton btnReset;
    private Syncfusion.WinForms.Controls.SfButton btnUpdateList;
    private System.Windows.Forms.DataGridView dgvEvents;
    private System.Windows.Forms.BindingSource dtcAndEventsBusinessLayerBindingSource;
  }
}
