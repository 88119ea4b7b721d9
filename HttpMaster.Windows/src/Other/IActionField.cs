/*
 * Describes a text field that editing actions drive through one contract: focus, selection range,
 * text, inserting or replacing fragments, toggling word wrap, and including or excluding lines.
 */
using System.Windows.Forms;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Windows.Other
{
    public interface IActionField
    {
        public bool IsFocused { get; }
        public void SetFocus();
        public int SelectedLength { get; set; }
        public int SelectedStart { get; set; }
        public string TextValue { get; set; }
        public bool HideSelected { get; set; }
        public void InsertFragment(int position, string fragment);
        public void ReplaceFragment(string fragment);
        public void ChangeWordWrap();
        public bool IsWordWrap { get; }
        public void IncludeExcludeLines(bool include);
    }
}
