/*
 * Edits a list of highlight color rules in a modal dialog. ShowHighlightEditor fills the list view
 * from a caller's HighlightColorCriteriaList, and each row keeps its criteria object in Tag so
 * BuildCriteriaList can rebuild the list in row order. Toolbar handlers add, edit, remove and
 * clear rows, and save them to or load them from XML, with the isUnlocked flag limiting how many
 * rules may be added or loaded. The dialog result starts as Cancel and only Apply sets OK, which
 * is the one case where the caller's list is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using GARVEDEX.Parser;


namespace ApacheLogsView
{
	public sealed class LogLineColors : Form
	{
		private IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripBtnAdd;
		private ToolStripButton toolStripBtnEdit;
		private ToolStripButton toolStripBtnRemove;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripBtnApply;
		private ToolStripButton toolStripBtnClose;
		private ListView listView1;
		private ColumnHeader columnHeaderType;
		private ColumnHeader columnHeaderColumn;
		private ColumnHeader columnHeaderCriteria;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripBtnSave;
		private ToolStripButton toolStripBtnLoad;
		private ToolStripButton toolStripBtnClear;

        /// <summary>
        /// Set by ShowHighlightEditor after construction. When false, Add stops at three rows and
        /// Load filters the rules it reads. The flag is also passed on to the criteria editor.
        /// </summary>
        private bool isUnlocked = true;
		public LogLineColors()
		{
			InitializeComponent();
			// Starts as Cancel so that closing the window by its frame reports no change to the
			// caller.
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Row text comes from Describe, one string per column, with the first string as the item
		/// text and the rest as subitems. The criteria object is kept in Tag for editing and for
		/// rebuilding the list.
		/// </summary>
		private void AddCriteriaItem(HighlightColorCriteria criteria)
		{
			ListViewItem listViewItem = new ListViewItem(criteria.Describe());
			listViewItem.BackColor = criteria.ColorCode;
			listViewItem.Tag = criteria;
			this.listView1.Items.Add(listViewItem);
		}

		private void toolStripBtnAdd_Click(object sender, EventArgs e)
		{
            // In locked mode, once three rows are present a fourth add is refused with a message
            // and no editor opens.
            if (!isUnlocked)
                if (listView1.Items.Count >= 3)
                {
                    MessageBox.Show(this, "Only a maximum of 3 highlight are allowed in the free version. Full highlighting including for request, useragent and referrer available in unlocked version.");
                    return;
                }

			HighlightColorCriteria highlightColorCriteria = new HighlightColorCriteria();
			// The row is added only when the editor returns OK; cancelling the editor leaves the
			// list unchanged.
			if (LogLineColor.EditCriteria(ref highlightColorCriteria, isUnlocked) == DialogResult.OK)
			{
				this.AddCriteriaItem(highlightColorCriteria);
			}
		}

		private void toolStripBtnClose_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
            Close();
        }

		private void toolStripBtnEdit_Click(object sender, EventArgs e)
		{
			ListViewItem listViewItem = null;
			HighlightColorCriteria highlightColorCriteria = null;
			if (listView1.SelectedItems.Count > 0)
			{
				listViewItem = listView1.SelectedItems[0];
				highlightColorCriteria = (listViewItem.Tag as HighlightColorCriteria);
			}
			// With nothing selected, or a selected row whose Tag is not a criteria object, this
			// handler does nothing.
			if (highlightColorCriteria == null)
			{
				return;
			}
			if (LogLineColor.EditCriteria(ref highlightColorCriteria, isUnlocked) == DialogResult.OK)
			{
				listViewItem.BackColor = highlightColorCriteria.ColorCode;
				string[] array = highlightColorCriteria.Describe();
				// Texts are rewritten by index from a fresh Describe result, so it must return at
				// least as many strings as the row has subitems, matching the layout
				// AddCriteriaItem created.
				for (int i = 0; i < listViewItem.SubItems.Count; i++)
				{
					listViewItem.SubItems[i].Text = array[i];
				}
			}
		}

		private void toolStripBtnRemove_Click(object sender, EventArgs e)
		{
			if (listView1.SelectedItems.Count > 0)
			{
				listView1.Items.Remove(listView1.SelectedItems[0]);
			}
		}

		private void toolStripBtnApply_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
            Close();
        }

		private HighlightColorCriteriaList BuildCriteriaList()
		{
			HighlightColorCriteriaList highlightColorCriteriaList = new HighlightColorCriteriaList();
			foreach (ListViewItem listViewItem in this.listView1.Items)
			{
				// Tags are cast directly, so each row must have been added through
				// AddCriteriaItem.
				highlightColorCriteriaList.HighlightCriteria.Add((HighlightColorCriteria)listViewItem.Tag);
			}
			return highlightColorCriteriaList;
		}

		public static DialogResult ShowHighlightEditor(ref HighlightColorCriteriaList criteriaList, bool unlocked)
		{
			LogLineColors logLineColors = new LogLineColors();
            logLineColors.isUnlocked = unlocked;
			foreach (HighlightColorCriteria highlightColorCriteria in criteriaList.HighlightCriteria)
			{
				logLineColors.AddCriteriaItem(highlightColorCriteria);
			}
			// Blocks until the form closes. The ref list is replaced with a new list only on OK,
			// so on Cancel the caller keeps its original object.
			DialogResult dialogResult = logLineColors.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				criteriaList = logLineColors.BuildCriteriaList();
			}
			return dialogResult;
		}

		private void LogLineColors_Shown(object sender, EventArgs e)
		{
			// If the editor is empty when first shown, the add dialog opens at once.
			if (listView1.Items.Count == 0)
			{
				toolStripBtnAdd_Click(sender, e);
			}
		}

		private void toolStripBtnSave_Click(object sender, EventArgs e)
		{
			if (listView1.SelectedItems.Count < 0)
			{
				return;
			}

			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = ".xml";
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.Filter = "XML File|*.xml";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Every row is saved, not only the selected one.
				HighlightColorCriteriaList.Save(saveFileDialog.FileName, BuildCriteriaList());
            }
        }

		private void toolStripBtnLoad_Click(object sender, EventArgs e)
		{			
			HighlightColorCriteriaList highlightColorCriteriaList;

			// Answering No or Cancel keeps the current rows. Yes clears them before the file
			// dialog opens, so cancelling that dialog afterwards leaves the list empty.
			if (listView1.Items.Count > 0)
			{
				if (MessageBox.Show(this, "Clear list and load new one?", "Open",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				else
				{
					listView1.Items.Clear();
				}
			}

			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.DefaultExt = ".xml";			
			openFileDialog.Filter = "XML File|*.xml";
			
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				highlightColorCriteriaList = HighlightColorCriteriaList.Load(openFileDialog.FileName);
                int no = 0;
				foreach (HighlightColorCriteria highlightColorCriteria in highlightColorCriteriaList.HighlightCriteria)
				{
                    // When locked, rules whose Column is not Referer are skipped, and only the
                    // first three Referer rules are added. For example, five Referer rules in the
                    // file give three rows.
                    if (!isUnlocked)
                        if (highlightColorCriteria.Column != LogLineCriteria.Referer)
                            continue;
                        else
                        {
                            no++;
                            if (no > 3)
                                continue; 
                        }

					this.AddCriteriaItem(highlightColorCriteria);
				}                
            }			
		}

        private void toolStripBtnClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Clear all highlight entries?", "Apache Logs Viewer",
               MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                listView1.Items.Clear();
		    }
        }

		/// <summary>
		/// Releases the designer components container together with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar, list view and status strip. The toolbar order is Add, Edit, Remove,
		/// Clear, Save, Open, Apply, Cancel, and each button's Click event is wired to its handler
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LogLineColors));
			this.toolStrip1 = new ToolStrip();
			this.toolStripBtnAdd = new ToolStripButton();
			this.toolStripBtnEdit = new ToolStripButton();
			this.toolStripBtnRemove = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripBtnSave = new ToolStripButton();
			this.toolStripBtnLoad = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripBtnApply = new ToolStripButton();
			this.toolStripBtnClose = new ToolStripButton();
			this.listView1 = new ListView();
			this.columnHeaderType = new ColumnHeader();
			this.columnHeaderColumn = new ColumnHeader();
			this.columnHeaderCriteria = new ColumnHeader();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.toolStripBtnClear = new ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolStripBtnAdd,
				this.toolStripBtnEdit,
				this.toolStripBtnRemove,
				this.toolStripBtnClear,
				this.toolStripSeparator2,
				this.toolStripBtnSave,
				this.toolStripBtnLoad,
				this.toolStripSeparator1,
				this.toolStripBtnApply,
				this.toolStripBtnClose});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(698, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripBtnAdd
			// 
			this.toolStripBtnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnAdd.Image = ((Image)(resources.GetObject("toolStripBtnAdd.Image")));
			this.toolStripBtnAdd.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnAdd.Name = "toolStripBtnAdd";
			this.toolStripBtnAdd.Size = new Size(23, 22);
			this.toolStripBtnAdd.Text = "Add";
			this.toolStripBtnAdd.Click += new EventHandler(this.toolStripBtnAdd_Click);
			// 
			// toolStripBtnEdit
			// 
			this.toolStripBtnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnEdit.Image = ((Image)(resources.GetObject("toolStripBtnEdit.Image")));
			this.toolStripBtnEdit.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnEdit.Name = "toolStripBtnEdit";
			this.toolStripBtnEdit.Size = new Size(23, 22);
			this.toolStripBtnEdit.Text = "Edit";
			this.toolStripBtnEdit.Click += new EventHandler(this.toolStripBtnEdit_Click);
			// 
			// toolStripBtnRemove
			// 
			this.toolStripBtnRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnRemove.Image = ((Image)(resources.GetObject("toolStripBtnRemove.Image")));
			this.toolStripBtnRemove.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnRemove.Name = "toolStripBtnRemove";
			this.toolStripBtnRemove.Size = new Size(23, 22);
			this.toolStripBtnRemove.Text = "Remove";
			this.toolStripBtnRemove.Click += new EventHandler(this.toolStripBtnRemove_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 25);
			// 
			// toolStripBtnSave
			// 
			this.toolStripBtnSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnSave.Image = ((Image)(resources.GetObject("toolStripBtnSave.Image")));
			this.toolStripBtnSave.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnSave.Name = "toolStripBtnSave";
			this.toolStripBtnSave.Size = new Size(23, 22);
			this.toolStripBtnSave.Text = "Save";
			this.toolStripBtnSave.Click += new EventHandler(this.toolStripBtnSave_Click);
			// 
			// toolStripBtnLoad
			// 
			this.toolStripBtnLoad.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnLoad.Image = ((Image)(resources.GetObject("toolStripBtnLoad.Image")));
			this.toolStripBtnLoad.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnLoad.Name = "toolStripBtnLoad";
			this.toolStripBtnLoad.Size = new Size(23, 22);
			this.toolStripBtnLoad.Text = "Open";
			this.toolStripBtnLoad.Click += new EventHandler(this.toolStripBtnLoad_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// toolStripBtnApply
			// 
			this.toolStripBtnApply.Image = ((Image)(resources.GetObject("toolStripBtnApply.Image")));
			this.toolStripBtnApply.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnApply.Name = "toolStripBtnApply";
			this.toolStripBtnApply.Size = new Size(58, 22);
			this.toolStripBtnApply.Text = "Apply";
			this.toolStripBtnApply.Click += new EventHandler(this.toolStripBtnApply_Click);
			// 
			// toolStripBtnClose
			// 
			this.toolStripBtnClose.Image = LocalizedResources.ResourceBitmap004();
			this.toolStripBtnClose.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnClose.Name = "toolStripBtnClose";
			this.toolStripBtnClose.Size = new Size(63, 22);
			this.toolStripBtnClose.Text = "Cancel";
			this.toolStripBtnClose.Click += new EventHandler(this.toolStripBtnClose_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new ColumnHeader[] {
				this.columnHeaderType,
				this.columnHeaderColumn,
				this.columnHeaderCriteria});
			this.listView1.Dock = DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new Point(0, 25);
			this.listView1.Name = "listView1";
			this.listView1.Size = new Size(698, 386);
			this.listView1.TabIndex = 1;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = View.Details;
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Type";
			this.columnHeaderType.Width = 80;
			// 
			// columnHeaderColumn
			// 
			this.columnHeaderColumn.Text = "Column";
			this.columnHeaderColumn.Width = 109;
			// 
			// columnHeaderCriteria
			// 
			this.columnHeaderCriteria.Text = "Criteria";
			this.columnHeaderCriteria.Width = 453;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolStripStatusLabel1});
			this.statusStrip1.Location = new Point(0, 389);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(698, 22);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new Size(0, 17);
			// 
			// toolStripBtnClear
			// 
			this.toolStripBtnClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnClear.Image = LocalizedResources.ResourceBitmap032();
			this.toolStripBtnClear.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnClear.Name = "toolStripBtnClear";
			this.toolStripBtnClear.Size = new Size(23, 22);
			this.toolStripBtnClear.Text = "Clear";
			this.toolStripBtnClear.ToolTipText = "Clear all";
			this.toolStripBtnClear.Click += new EventHandler(this.toolStripBtnClear_Click);
			// 
			// LogLineColors
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(698, 411);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.toolStrip1);
			this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "LogLineColors";
			this.Text = "Highlight";
			this.Shown += new EventHandler(this.LogLineColors_Shown);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
