using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;

namespace HttpMaster.Windows
{
    partial class ProjectForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Clean up any resources being used.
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
        private ThemedPanel authenticationPanel;
        private ThemedComboBox credentialsComboBox;
        private ThemedComboBox parameterGenerateTypeComboBox;
        private ThemedRadioButton saveCredentialsRadioButton;
        private CredentialsControl credentialsControl;
        private ActionTextBox parameterManualValueTextBox;
        private ThemedPanel parameterManualValuePanel;
        private CheckBoxHelpControl authenticationCheckBox;
        private AuthorizationDataControl authorizationDataControl;
        private CheckBoxHelpControl authorizationCheckBox;
        private ParameterDataTypeControl parameterRandomDataTypeControl;
        private ThemedComboBox parameterListBehaviorComboBox;
        private ThemedComboBox jsonValidationFormComboBox;
        private ThemedComboBox parameterManualValueTypeComboBox;
        private ListValuesControl certificatesControl;
        private ThemedGroupBox certificateDataGroupBox;
        private ThemedTextBox certificatePathTextBox;
        private ThemedTextBox certificatePasswordTextBox;
        private ThemedLabel jsonSchemaValidationLabel;
        private PrettyDataEditor jsonSchemaValidationTextBox;
        private ThemedLabel xmlSchemaValidationLabel;
        private PrettyDataEditor xmlSchemaValidationTextBox;
        private ThemedComboBox xmlValidationFormComboBox;
        private ActionButton xmlSchemaValidationActionButton;
        private ActionButton jsonSchemaValidationActionButton;
        private FormatButton formatJsonSchemaButton;
        private FormatButton formatXmlSchemaButton;
        private readonly Engine.ProjectManager _projectManager;
    }
}
