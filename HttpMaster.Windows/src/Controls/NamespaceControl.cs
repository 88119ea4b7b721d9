/*
 * Edits a namespace prefix and URI in two text boxes, both wired in the designer to one
 * TextChanged handler that reports user edits through OnChange.
 */
using System;

namespace HttpMaster.Windows.Controls
{
	public partial class NamespaceControl : HttpMaster.Windows.Components.ThemedUserControl
	{
		public event EventHandler? OnChange;

		public NamespaceControl()
		{
			InitializeComponent();
		}

		public string NamespacePrefix
		{
			// Reads are trimmed, but writes store the value as given.
			get => namespacePrefixTextBox.Text.Trim();
            set => namespacePrefixTextBox.Text = value;
        }

		public string NamespaceUri
		{
			get => namespaceUriTextBox.Text.Trim();
            set => namespaceUriTextBox.Text = value;
		}

		private void namespacePrefixTextBox_TextChanged(object sender, EventArgs e)
		{
			// Only a focused box counts as a user edit, so text set from code while unfocused
			// raises nothing.
			if (((Windows.Components.ThemedTextBox)sender).Focused)
			{
				OnChange?.Invoke(sender, new EventArgs());
			}
		}

    }
}
