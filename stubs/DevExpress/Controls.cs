// Stand-in for DevExpress.XtraEditors.Controls (editor buttons and border styles), which no
// registry serves. Plain types holding the values the program sets; they draw nothing.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }

    public enum BorderStyles { Default, Flat }

    public enum PopupBorderStyles { Default, Flat }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Glyph) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) {
            foreach (EditorButton button in buttons)
                Add(button);
        }
    }
}
