// Stand-in for DevExpress.XtraEditors.Repository (the Properties objects of the DevExpress
// editors), which no registry serves. Only what the program calls: the designer's
// BeginInit/EndInit brackets (they hold the owner's layout) and the Buttons lists.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        private readonly Control owner;

        public RepositoryItem(Control owner) { this.owner = owner; }

        public void BeginInit() { owner.SuspendLayout(); }

        public void EndInit() { owner.ResumeLayout(false); }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public RepositoryItemButtonEdit(Control owner) : base(owner) { Buttons = new EditorButtonCollection(); }

        public EditorButtonCollection Buttons { get; private set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit(Control owner) : base(owner) { VistaTimeProperties = new RepositoryItemButtonEdit(owner); }

        /// <summary>Settings of the time part of the drop-down calendar.</summary>
        public RepositoryItemButtonEdit VistaTimeProperties { get; private set; }
    }
}
