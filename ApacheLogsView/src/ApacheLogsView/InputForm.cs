/*
 * Shows a small modal prompt with one, two or three label-and-text rows and hands the typed text
 * back to the caller. Each static helper builds a fresh form, fills in the caption, labels and
 * starting texts, hides the rows it does not use and trims the form height, then blocks on
 * ShowDialog. Text is copied out only on an OK result, which comes from the first button or from
 * the Enter key through AcceptButton. Cancel or Escape leaves the caller's values as they were.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace ApacheLogsView
{
    /// <summary>
    /// Summary description for InputForm.
    /// </summary>
    public sealed class InputForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private DevExpress.XtraEditors.TextEdit tBox1;
        private DevExpress.XtraEditors.TextEdit tBox2;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit tBox3;
        private System.Windows.Forms.Label label3;

        public InputForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// Returns the entered text on OK and an empty string on cancel, so a caller cannot tell a
        /// cancelled prompt from an accepted empty entry.
        /// </summary>
        public static string GetTaskName(string cap, string msg, string def)
        {
            InputForm fm = new InputForm();
            fm.Text = cap;
            fm.tBox1.Text = def;
            fm.label1.Text = msg;
            // Ends the window just below the first row. For example, a box bottom of 60 and a
            // button height of 23 give a form height of 163.
            fm.Height = fm.tBox1.Bottom + fm.button1.Height + 80;
            fm.tBox2.Visible = false;
            fm.label2.Visible = false;
            fm.tBox3.Visible = false;
            fm.label3.Visible = false;

            if (fm.ShowDialog() != DialogResult.OK)
            {
                return string.Empty;
            }
            else
            {
                return fm.tBox1.Text;
            }
        }

        /// <summary>
        /// Two-row variant. The ref values are overwritten only when the user presses OK, and the
        /// return value says whether that happened.
        /// </summary>
        public static bool EditTwo(string captionText, string label, ref string value1, string label2, ref string value2)
        {
            InputForm fm = new InputForm();
            fm.Text = captionText;
            fm.label1.Text = label;
            fm.tBox1.Text = value1;
            fm.label2.Text = label2;

            fm.tBox2.Text = value2;
            // Measures the height from the second box, so the space of the hidden third row is
            // dropped.
            fm.Height = fm.tBox2.Bottom + fm.button1.Height + 80;
            fm.tBox3.Visible = false;
            fm.label3.Visible = false;

            if (fm.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            else
            {
                value1 = fm.tBox1.Text;
                value2 = fm.tBox2.Text;

                return true;
            }
        }

        /// <summary>
        /// Uses all three rows, so no row is hidden and the form keeps the height from its
        /// resources.
        /// </summary>
        public static bool EditThree(string captionText, string label, ref string value1, string label2, ref string value2,
            string label3, ref string value3)
        {
            InputForm fm = new InputForm();
            fm.Text = captionText;
            fm.label1.Text = label;
            fm.tBox1.Text = value1;
            fm.label2.Text = label2;
            fm.tBox2.Text = value2;
            fm.label3.Text = label3;
            fm.tBox3.Text = value3;

            if (fm.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            else
            {
                value1 = fm.tBox1.Text;
                value2 = fm.tBox2.Text;
                value3 = fm.tBox3.Text;

                return true;
            }
        }

        /// <summary>
        /// Edit a single input text
        /// </summary>
        public static bool Edit(string captionText, string label, ref string value)
        {
            // Same flow as GetTaskName, but it reports cancel through the bool result instead of
            // an empty string and leaves value untouched in that case.
            InputForm fm = new InputForm();
            fm.label1.Text = label;
            fm.Text = captionText;
            fm.tBox1.Text = value;
            fm.tBox2.Visible = false;
            fm.label2.Visible = false;
            fm.tBox3.Visible = false;
            fm.label3.Visible = false;
            fm.Height = fm.tBox1.Bottom + fm.button1.Height + 80;

            if (fm.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            else
            {
                value = fm.tBox1.Text;

                return true;

            }
        }

        /// <summary>
        /// Setting DialogResult is what makes ShowDialog in the helpers return OK, and closing the
        /// modal form ends that call.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Reports Cancel, so the helpers skip copying any text out.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputForm));
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tBox1 = new DevExpress.XtraEditors.TextEdit();
            this.tBox2 = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.tBox3 = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBox2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBox3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tBox1
            // 
            resources.ApplyResources(this.tBox1, "tBox1");
            this.tBox1.Name = "tBox1";
            // 
            // tBox2
            // 
            resources.ApplyResources(this.tBox2, "tBox2");
            this.tBox2.Name = "tBox2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tBox3
            // 
            resources.ApplyResources(this.tBox3, "tBox3");
            this.tBox3.Name = "tBox3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // InputForm
            // 
            this.AcceptButton = this.button1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.Controls.Add(this.tBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InputForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.tBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBox2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBox3.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
