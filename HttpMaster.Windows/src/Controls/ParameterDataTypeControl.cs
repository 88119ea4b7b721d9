/*
 * Lets the user choose a parameter data type and a matching format from two drop-down lists, and
 * reports each choice through paired Changing and Changed events. FillDataTypes loads the type
 * list for one source type; FillDateFormats, FillNumberFormats or FillGuidFormats load the format
 * list, and the SetDefault methods pick its starting entry. Both handlers compare the user's pick
 * against SelectedParameter, so the host must set it before the user can choose. Only
 * SelectionChangeCommitted is handled, so selections made in code raise no events.
 */
using System;
using System.Linq;
using HttpMaster.Data;
using HttpMaster.Global;

namespace HttpMaster.Windows.Controls
{
    public partial class ParameterDataTypeControl : HttpMaster.Windows.Components.ThemedUserControl
	{
		public event EventHandler? DataTypeChanging;
		public event EventHandler? DataTypeChanged;
		public event EventHandler? DataFormatChanging;
		public event EventHandler? DataFormatChanged;

		public ParameterDataTypeControl()
		{
			InitializeComponent();
		}

		public void FillDataTypes(GlobalValues.ParameterSourceTypeEnum parameterSourceType)
		{
			try
			{
				dynamicParameterDataTypeComboBox.BeginUpdate();
				// HasFlag keeps every data type whose source flags include the given one; a zero
				// value matches all entries, since HasFlag is true for a zero flag.
				dynamicParameterDataTypeComboBox.DataSource = GlobalValues.ParameterDataTypes.Where(x => x.ParameterSourceType.HasFlag(parameterSourceType)).ToList();
				dynamicParameterDataTypeComboBox.ValueMember = "Id";
				dynamicParameterDataTypeComboBox.DisplayMember = "Name";
				dynamicParameterDataTypeComboBox.SelectedIndex = -1;
				// The handler is attached after the selection is cleared so that filling raises no
				// change, and detached first so that filling again does not add it twice.
				dynamicParameterDataTypeComboBox.SelectionChangeCommitted -= dynamicParameterDataTypeComboBox_SelectedValueChanged;
				dynamicParameterDataTypeComboBox.SelectionChangeCommitted += dynamicParameterDataTypeComboBox_SelectedValueChanged;
			}
			finally
			{
				dynamicParameterDataTypeComboBox.EndUpdate();
			}
		}

		public bool IsDataTypeFocused
		{
			get
			{
				return dynamicParameterDataTypeComboBox.Focused;
			}
		}

		public string SelectedDataTypeValue
		{
			get
			{
				// Returns null when nothing is selected, for example right after FillDataTypes
				// clears the selection.
				return dynamicParameterDataTypeComboBox.SelectedValue?.ToString();
			}
			set
			{
				// A null value leaves the selection unchanged; set DataTypeSelectedIndex to -1 to
				// clear it.
				if (value != null)
				{
					dynamicParameterDataTypeComboBox.SelectedValue = value;
				}
			}
		}

		public int DataTypeSelectedIndex
		{
			set
			{
				dynamicParameterDataTypeComboBox.SelectedIndex = value;
			}
		}

		public string SelectedDataFormatValue
		{
			get
			{
				return dynamicParameterFormatComboBox.SelectedValue?.ToString();
			}
			set
			{
				if (value != null)
				{
					dynamicParameterFormatComboBox.SelectedValue = value;
				}
			}
		}

		public int DataFormatSelectedIndex
		{
			set
			{
				dynamicParameterFormatComboBox.SelectedIndex = value;
			}
		}

		/// <summary>
		/// Holds the stored values that the change handlers compare against; it and its DataType
		/// must be non-null before the user picks a type or format.
		/// </summary>
		public DynamicParameter SelectedParameter { get; set; }

		private void dynamicParameterDataTypeComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			// Only the user's choice (SelectionChangeCommitted) is passed to the host, not
			// selections set in code; under Mono the combo box has no focus after a name was
			// refused by a message box.
			// DataTypeChanging is always raised for the user's pick. DataTypeChanged is raised only
			// when the value differs from SelectedParameter, which must not be null here.
			DataTypeChanging?.Invoke(this, e);
			if (dynamicParameterDataTypeComboBox.SelectedValue.ToString() != SelectedParameter.DataType)
			{
				DataTypeChanged?.Invoke(this, e);
			}
		}

		private void dynamicParameterFormatComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			DataFormatChanging?.Invoke(this, e);
			string currentDataFormat = null;
			// Picks the stored format that matches the data type, ignoring case. For any other
			// type currentDataFormat stays null, so every pick raises DataFormatChanged. Example:
			// DataType "Date" with DateFormat equal to the picked Id raises only
			// DataFormatChanging.
			if (SelectedParameter.DataType.Equals("number", StringComparison.OrdinalIgnoreCase))
			{
				currentDataFormat = SelectedParameter.NumberType;
			}
			if (SelectedParameter.DataType.Equals("date", StringComparison.OrdinalIgnoreCase))
			{
				currentDataFormat = SelectedParameter.DateFormat;
			}
			if (SelectedParameter.DataType.Equals("guid", StringComparison.OrdinalIgnoreCase))
			{
				currentDataFormat = SelectedParameter.GuidFormat;
			}
			if (dynamicParameterFormatComboBox.SelectedValue.ToString() != currentDataFormat)
			{
				DataFormatChanged?.Invoke(this, e);
			}
		}

		public void FillDateFormats()
		{
			FillFormats(GlobalValues.ParameterDateTimeFormats);
		}

		public void FillNumberFormats(GlobalValues.ParameterSourceTypeEnum parameterSourceType)
		{
			// Obsolete number types and those not flagged for the source type are left out.
			FillFormats(GlobalValues.NumberTypes.Where(x => !x.Obsolete && x.ParameterSourceType.HasFlag(parameterSourceType)).ToList());
		}

		public void FillGuidFormats()
		{
			FillFormats(GlobalValues.GuidFormats);
		}

		public void SetDefaultDateFormat()
		{
			// Matches by display name against the system short date pattern, ignoring case; if
			// nothing matches, the first entry is used, so the list must not be empty.
			var defaultFormat = GlobalValues.ParameterDateTimeFormats.FirstOrDefault(x => x.Name.Equals(DateTimeUtils.GetSystemShortDateFormat(), StringComparison.OrdinalIgnoreCase));
			SelectedDataFormatValue = defaultFormat != null ? defaultFormat.Id : GlobalValues.ParameterDateTimeFormats[0].Id;
		}

		public void SetDefaultNumberFormat()
		{
			// First throws if no entry is marked default; the choice is made from the whole
			// NumberTypes list, not the filtered one.
			SelectedDataFormatValue = GlobalValues.NumberTypes.First(x => x.IsDefault).Id;
		}

		public void SetDefaultGuidFormat()
		{
			SelectedDataFormatValue = GlobalValues.GuidFormats.First(x => x.IsDefault).Id;
		}

		/// <summary>
		/// The list's items must expose Id and Name members; unlike FillDataTypes, the selection is
		/// not cleared, and the commit handler is already attached in the designer.
		/// </summary>
		private void FillFormats(object formatList)
		{
			try
			{
				dynamicParameterFormatComboBox.BeginUpdate();
				dynamicParameterFormatComboBox.DataSource = formatList;
				dynamicParameterFormatComboBox.ValueMember = "Id";
				dynamicParameterFormatComboBox.DisplayMember = "Name";
			}
			finally
			{
				dynamicParameterFormatComboBox.EndUpdate();
			}
		}
	}
}
