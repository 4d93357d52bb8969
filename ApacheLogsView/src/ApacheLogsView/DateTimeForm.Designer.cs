using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ApacheLogsView
{
    public sealed partial class DateTimeForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MonthCalendar monthCalendar1;
        private Button button1;
        private Label label1;
        private MonthCalendar monthCalendar2;
        private Label label2;
        private System.Windows.Forms.CheckBox cBoxAllDates;
        private System.Windows.Forms.Label lbDTStart;
        private System.Windows.Forms.Label lbDTEnd;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TimeEdit timeEditStart;
        private CheckBox cBoxTimeStart;
        private CheckBox cBoxTimeEnd;
        private DevExpress.XtraEditors.TimeEdit timeEditEnd;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeForm));
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.monthCalendar2 = new System.Windows.Forms.MonthCalendar();
            this.label2 = new System.Windows.Forms.Label();
            this.cBoxAllDates = new System.Windows.Forms.CheckBox();
            this.lbDTStart = new System.Windows.Forms.Label();
            this.lbDTEnd = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.timeEditStart = new DevExpress.XtraEditors.TimeEdit();
            this.cBoxTimeStart = new System.Windows.Forms.CheckBox();
            this.cBoxTimeEnd = new System.Windows.Forms.CheckBox();
            this.timeEditEnd = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditEnd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // monthCalendar1
            // 
            resources.ApplyResources(this.monthCalendar1, "monthCalendar1");
            this.monthCalendar1.MaxSelectionCount = 1;
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar2_DateChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // monthCalendar2
            // 
            resources.ApplyResources(this.monthCalendar2, "monthCalendar2");
            this.monthCalendar2.MaxSelectionCount = 1;
            this.monthCalendar2.Name = "monthCalendar2";
            this.monthCalendar2.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar2_DateChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cBoxAllDates
            // 
            resources.ApplyResources(this.cBoxAllDates, "cBoxAllDates");
            this.cBoxAllDates.Name = "cBoxAllDates";
            this.cBoxAllDates.UseVisualStyleBackColor = true;
            this.cBoxAllDates.CheckedChanged += new System.EventHandler(this.cBoxAllDates_CheckedChanged);
            // 
            // lbDTStart
            // 
            resources.ApplyResources(this.lbDTStart, "lbDTStart");
            this.lbDTStart.Name = "lbDTStart";
            // 
            // lbDTEnd
            // 
            resources.ApplyResources(this.lbDTEnd, "lbDTEnd");
            this.lbDTEnd.Name = "lbDTEnd";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // timeEditStart
            // 
            resources.ApplyResources(this.timeEditStart, "timeEditStart");
            this.timeEditStart.Name = "timeEditStart";
            // 
            // cBoxTimeStart
            // 
            resources.ApplyResources(this.cBoxTimeStart, "cBoxTimeStart");
            this.cBoxTimeStart.Name = "cBoxTimeStart";
            this.cBoxTimeStart.UseVisualStyleBackColor = true;
            this.cBoxTimeStart.CheckedChanged += new System.EventHandler(this.cBoxTimeStart_CheckedChanged);
            // 
            // cBoxTimeEnd
            // 
            resources.ApplyResources(this.cBoxTimeEnd, "cBoxTimeEnd");
            this.cBoxTimeEnd.Name = "cBoxTimeEnd";
            this.cBoxTimeEnd.UseVisualStyleBackColor = true;
            this.cBoxTimeEnd.CheckedChanged += new System.EventHandler(this.cBoxTimeEnd_CheckedChanged);
            // 
            // timeEditEnd
            // 
            resources.ApplyResources(this.timeEditEnd, "timeEditEnd");
            this.timeEditEnd.Name = "timeEditEnd";
            // 
            // DateTimeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cBoxTimeEnd);
            this.Controls.Add(this.timeEditEnd);
            this.Controls.Add(this.cBoxTimeStart);
            this.Controls.Add(this.timeEditStart);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbDTEnd);
            this.Controls.Add(this.lbDTStart);
            this.Controls.Add(this.cBoxAllDates);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.monthCalendar2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.monthCalendar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DateTimeForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.timeEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditEnd.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
