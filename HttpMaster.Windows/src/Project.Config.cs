/*
 * Event handlers of the project form that copy edits from the parameter, header, validation,
 * manual value, certificate, authentication and OAuth controls into the selected project objects.
 * Almost every handler that stores a change ends by calling projectNameTextBox_TextChanged, so the
 * form reacts to these edits as it does to a project name edit. Text and selection handlers that
 * store values check that their control has focus first, so text set by code while another item is
 * shown is not written back. Passwords and client secrets are held encrypted in the data objects
 * and decrypted only to fill the controls.
 */
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace HttpMaster.Windows;

public partial class ProjectForm
{
    #region Parameter data type
    private void parameterRandomDataTypeControl_DataTypeChanged(object sender, EventArgs e)
    {
        // Values entered for the previous data type are cleared before the new type's formats are
        // filled.
        ClearParameterValuesUi();

        var unassignGenerator = false;

        // Only date, number and guid fill a format list; any other data type skips the switch and
        // keeps unassignGenerator false.
        switch (parameterRandomDataTypeControl.SelectedDataTypeValue)
        {
            case "date":
                parameterRandomDataTypeControl.FillDateFormats();
                parameterRandomDataTypeControl.SetDefaultDateFormat();
                break;
            case "number":
                parameterRandomDataTypeControl.FillNumberFormats(GlobalValues.ParameterSourceTypeEnum.List);
                parameterRandomDataTypeControl.SetDefaultNumberFormat();
                break;
            case "guid":
                parameterRandomDataTypeControl.FillGuidFormats();
                parameterRandomDataTypeControl.SetDefaultGuidFormat();
                // Guid is the only type that sets this flag, which is passed on to
                // ShowDynamicParameterPanel below.
                unassignGenerator = true;
                break;
        }
        ShowDynamicParameterPanel(parameterGenerateTypeComboBox.SelectedValue.ToString(), false, unassignGenerator);
        UpdateParameterData(true);
        // EventArgs.Empty is passed because the incoming arguments belong to the data type
        // control, not to a name edit.
        projectNameTextBox_TextChanged(sender, EventArgs.Empty);
    }

    private void parameterRandomDataTypeControl_DataFormatChanged(object sender, EventArgs e)
    {
        // A format change only refreshes the parameter data with false, while a type change above
        // refreshes with true after rebuilding the format list.
        projectNameTextBox_TextChanged(sender, e);
        UpdateParameterData(false);
    }
    #endregion

    #region Headers

    private void headersGrid_DataChange(object sender, EventArgs e)
    {
        // ActiveControl, not the grid, is passed on as the sender.
        projectNameTextBox_TextChanged(ActiveControl, e);
    }
    #endregion

    #region Parameter list behavior
    private void parameterListBehaviorComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
        // Taken on the user's choice only (SelectionChangeCommitted), so programmatic selection
        // changes, such as showing another parameter, do not write back into the selected
        // parameter; under Mono the list has no focus after a name was refused by a message box.
        GetSelectedParameter().ListBehavior = (int)parameterListBehaviorComboBox.SelectedValue;
        projectNameTextBox_TextChanged(sender, e);
    }
    #endregion

    #region Response Validation
    private void jsonValidationFormComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
        HandleValidationFormChange(false, sender);
    }

    private void xmlValidationFormComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
        HandleValidationFormChange(true, sender);
    }

    private void HandleValidationFormChange(bool isXml, object sender)
    {
        var formComboBox = isXml ? xmlValidationFormComboBox : jsonValidationFormComboBox;
        var schemaLabel = isXml ? xmlSchemaValidationLabel : jsonSchemaValidationLabel;
        var schemaTextBox = isXml ? xmlSchemaValidationTextBox : jsonSchemaValidationTextBox;
        var actionButton = isXml ? xmlSchemaValidationActionButton : jsonSchemaValidationActionButton;
        var formatButton = isXml ? formatXmlSchemaButton : formatJsonSchemaButton;

        // Only the user's choice (SelectionChangeCommitted) is written back to the validation, so
        // a refresh by code never overwrites stored data; under Mono the combo box has no focus
        // after a name was refused by a message box.
        var controllerValue = (int)formComboBox.SelectedValue;
        // Form value 3 is the only value that shows the schema label, text box and buttons.
        var isSchema = controllerValue == 3;

        schemaLabel.Visible = isSchema;
        schemaTextBox.Visible = isSchema;
        actionButton.Visible = isSchema;
        formatButton.Visible = isSchema;
        // Leaving the schema form empties both the text box and the stored TextValue, so the
        // schema is dropped. Setting the text box here raises its TextChanged, but
        // HandleValidationSchemaChange returns early because the combo box, not the text box, has
        // focus.
        schemaTextBox.Text = isSchema ? schemaTextBox.Text : string.Empty;

        var selectedValidation = GetSelectedValidation();
        selectedValidation.Form = controllerValue;
        selectedValidation.TextValue = isSchema ? selectedValidation.TextValue : string.Empty;

        // EventArgs.Empty is passed because this helper serves both the JSON and the XML combo box
        // handlers.
        projectNameTextBox_TextChanged(sender, EventArgs.Empty);
    }

    private void jsonSchemaValidationTextBox_TextChanged(object sender, EventArgs e)
    {
        HandleValidationSchemaChange(false, sender);
    }

    private void xmlSchemaValidationTextBox_TextChanged(object sender, EventArgs e)
    {
        HandleValidationSchemaChange(true, sender);
    }

    /// <summary>
    /// Shared by the JSON and XML schema text boxes; the flag picks which text box is read.
    /// </summary>
    private void HandleValidationSchemaChange(bool isXml, object sender)
    {
        var textBox = isXml ? xmlSchemaValidationTextBox : jsonSchemaValidationTextBox;

        // Text set by code, such as when the form switch above clears the box or another
        // validation is shown, must not overwrite the stored schema.
        if (!textBox.Focused)
            return;

        GetSelectedValidation().TextValue = textBox.Text;
        projectNameTextBox_TextChanged(sender, EventArgs.Empty);
    }
    #endregion

    #region Global parameter manual value
    private void parameterManualValueTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The panel's enabled state follows the selection even when code changes it, so it stays
        // in step when another parameter is shown.
        parameterManualValuePanel.Enabled = parameterManualValueTypeComboBox.SelectedIndex == 0;

        // Only a change made while the combo box has focus is stored in the parameter.
        if (!parameterManualValueTypeComboBox.Focused)
            return;

        SetManualParameterValue();
        projectNameTextBox_TextChanged(sender, e);

        // Index 0 (use the following value) moves focus to the manual value text box so the value
        // can be typed straight away.
        if (parameterManualValueTypeComboBox.SelectedIndex == 0)
            parameterManualValueTextBox.Focus();
    }
    #endregion

    #region Certificates
    private void certificatesControl_AddClick(object sender, EventArgs e)
    {
        AddDynamicData(GlobalValues.DynamicDataTypeEnum.Certificate);
    }

    private void certificatesControl_AfterLabelEditList(object sender, LabelEditEventArgs e)
    {
        AfterLabelEdit(GlobalValues.DynamicDataTypeEnum.Certificate, e);
    }

    private void certificatesControl_CloneClick(object sender, EventArgs e)
    {
        var sourceCertificate = GetSelectedCertificate();
        // The project manager creates the copy; the list then gets an item with the copy's id and
        // name.
        var newCertificate = _projectManager.CloneCertificate(sourceCertificate);

        certificatesControl.AddItem(newCertificate.Id, newCertificate.Name, true);
        projectNameTextBox_TextChanged(certificatesControl, new EventArgs());
    }


    private void certificatesControl_DeleteClick(object sender, EventArgs e)
    {
        certificatesControl.FocusList();
        // The certificate is removed from the project by the selected item's tag before DeleteItem
        // removes that item from the list.
        _projectManager.DeleteCertificate(certificatesControl.SelectedItem.Tag.ToString());
        certificatesControl.DeleteItem();
        projectNameTextBox_TextChanged(certificatesControl, new EventArgs());
    }

    private void certificatesControl_SelectedIndexChangedList(object sender, EventArgs e)
    {
        // The group box is hidden and both fields cleared first, so nothing from the previous
        // certificate stays visible when nothing is selected.
        certificateDataGroupBox.Visible = false;
        certificatePathTextBox.Clear();
        certificatePasswordTextBox.Clear();

        if (certificatesControl.ItemsSelected)
        {
            var selectedCertificate = GetSelectedCertificate();
            certificatePathTextBox.Text = selectedCertificate.Filename;
            // An empty stored password is shown as empty without calling Decrypt.
            certificatePasswordTextBox.Text = string.IsNullOrEmpty(selectedCertificate.Password) ? string.Empty : EncryptionUtils.Decrypt(selectedCertificate.Password);
            // The id of the shown certificate is recorded in AppData.LastSelectedCertificate.
            AppData.LastSelectedCertificate = selectedCertificate.Id;
        }

        certificateDataGroupBox.Visible = certificatesControl.ItemsSelected;
    }

    private void certificatePathTextBox_TextChanged(object sender, EventArgs e)
    {
        // Filling the fields in certificatesControl_SelectedIndexChangedList raises this event
        // without focus, and that must not write back into the certificate.
        if (!((Control)sender).Focused)
            return;

        // The path is stored trimmed, so surrounding spaces typed by the user are not kept.
        GetSelectedCertificate().Filename = certificatePathTextBox.Text.Trim();
        projectNameTextBox_TextChanged(sender, e);
    }

    private void certificatePasswordTextBox_TextChanged(object sender, EventArgs e)
    {
        if (!((Control)sender).Focused)
            return;

        // Whitespace-only input is stored as an empty string; any other text is stored encrypted.
        GetSelectedCertificate().Password = string.IsNullOrWhiteSpace(certificatePasswordTextBox.Text) ? string.Empty : EncryptionUtils.Encrypt(certificatePasswordTextBox.Text);
        projectNameTextBox_TextChanged(sender, e);
    }


    private void browseCertificateFileButton_Click(object sender, EventArgs e)
    {
        using var openDialog = new OpenFileDialog();

        openDialog.Filter = GlobalValues.AllFilesDialogFilter;
        // The dialog opens in the folder used last for certificates, which is updated after a file
        // is chosen.
        openDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(AppData.ApplicationSettings.CertificateFolder);

        if (openDialog.ShowDialog() != DialogResult.OK)
            return;

        // Focus is moved to the path text box before setting its text, so
        // certificatePathTextBox_TextChanged passes its focus check and stores the chosen file in
        // the certificate.
        certificatePathTextBox.Focus();
        certificatePathTextBox.Text = openDialog.FileName;
        AppData.ApplicationSettings.CertificateFolder = Path.GetDirectoryName(openDialog.FileName);
    }

    private void certificateDetailsButton_ButtonClickEvent(object sender, EventArgs e)
    {
        var certificateItemTag = certificatesControl.SelectedItem.Tag.ToString();
        // The certificate is looked up by the list item's tag; if none matches, the button does
        // nothing.
        var certificate = _projectManager.CurrentProject.Certificates.FirstOrDefault(a => a.Id == certificateItemTag);

        if (certificate == null)
            return;

        // When the project has no file location yet, an empty base folder is passed to
        // CreateFullFilePath.
        var baseFolder = string.IsNullOrWhiteSpace(_projectManager.CurrentProject?.FileLocation)
            ? string.Empty
            : Path.GetDirectoryName(_projectManager.CurrentProject.FileLocation);

        var certificateFilename = InputOutputUtils.CreateFullFilePath(baseFolder, certificate.Filename);
        var certificatePassword = string.Empty;

        // Decrypt is called only when a password is stored; otherwise an empty password is used.
        if (!string.IsNullOrWhiteSpace(certificate.Password))
        {
            certificatePassword = EncryptionUtils.Decrypt(certificate.Password);
        }

        var certificateData = new CertificateManager().GetCertificateData(certificateFilename, certificatePassword);

        // When the certificate file cannot be found, an error naming the certificate is shown and
        // no details window opens.
        if (!certificateData.CertificateExists)
        {
            MessageBox.Show(string.Format(Messages.certificateDoesNotExist, certificate.Name), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        var stringBuilder = new System.Text.StringBuilder();

        // Each detail is one label and value pair separated by a tab; version and dates are
        // formatted with the current culture.
        stringBuilder.AppendLine($"{FormStrings.subject}\t{certificateData.CertificateSubject}");
        stringBuilder.AppendLine($"{FormStrings.issuer}\t{certificateData.CertificateIssuer}");
        stringBuilder.AppendLine($"{FormStrings.version2}\t{certificateData.CertificateVersion.ToString(CultureInfo.CurrentCulture)}");
        stringBuilder.AppendLine($"{FormStrings.validOn}\t{certificateData.CertificateValidDate.ToString(CultureInfo.CurrentCulture)}");
        stringBuilder.AppendLine($"{FormStrings.expiresOn}\t{certificateData.CertificateExpiryDate.ToString(CultureInfo.CurrentCulture)}");
        stringBuilder.AppendLine($"{FormStrings.thumbprint}\t{certificateData.CertificateThumbprint}");
        stringBuilder.AppendLine($"{FormStrings.serialNumber}\t{certificateData.CertificateSerialNumber}");
        stringBuilder.AppendLine($"{FormStrings.signatureAlgorithm}\t{certificateData.CertificateSignatureAlgorithm}");

        using var textDataForm = new TextDataForm();

        textDataForm.Text = FormStrings.certificateDetails;
        textDataForm.TextData = stringBuilder.ToString();
        textDataForm.ShowDialog();
    }
    #endregion

    #region Authentication/Oauth
    private void useCurrentAuthenticationButton_ButtonClickEvent(object sender, EventArgs e)
    {
        // Copies the project's current execution authentication into this dialog's controls.
        var executionAuthentication = _projectManager.CurrentProject.ExecutionAuthenticationData;
        authenticationCheckBox.Checked = executionAuthentication.IsEnabled;
        authenticationPanel.Visible = executionAuthentication.IsEnabled;

        if (executionAuthentication.IsEnabled)
        {
            // The credentials text is copied whenever authentication is enabled, but the user
            // name, password and domain only when CredentialsSpecified is set.
            credentialsComboBox.Text = executionAuthentication.AuthenticationCredentials;

            if (executionAuthentication.CredentialsSpecified)
            {
                saveCredentialsRadioButton.Checked = true;
                credentialsControl.AuthenticationUserName = executionAuthentication.AuthenticationUserName;
                // The stored password is decrypted before it is put into the credentials control.
                credentialsControl.AuthenticationPassword = EncryptionUtils.Decrypt(executionAuthentication.AuthenticationPassword);
                credentialsControl.AuthenticationDomain = executionAuthentication.AuthenticationDomain;
            }
        }

        // The OK button is enabled after copying, even when authentication is disabled and only
        // the check box and panel changed.
        okButton.Enabled = true;
    }

    private void useCurrentOauthButton_ButtonClickEvent(object sender, EventArgs e)
    {
        // Copies the project's current execution OAuth settings into the authorization control.
        var executionOauth = _projectManager.CurrentProject.ExecutionOauthData;
        authorizationCheckBox.Checked = executionOauth.IsEnabled;
        authorizationDataControl.Visible = executionOauth.IsEnabled;

        if (executionOauth.IsEnabled)
        {
            authorizationDataControl.AuthorizationUrl = executionOauth.AuthorizationUrl;
            authorizationDataControl.AuthorizationScope = executionOauth.AuthorizationScope;
            authorizationDataControl.AuthorizationRedirectUrl = executionOauth.AuthorizationRedirectUrl;
            authorizationDataControl.AuthorizationClientId = executionOauth.AuthorizationClientId;
            // Only the client secret is decrypted; the other OAuth values are copied as stored.
            authorizationDataControl.AuthorizationClientSecret = EncryptionUtils.Decrypt(executionOauth.AuthorizationClientSecret);
            authorizationDataControl.AuthorizationExchangeUrl = executionOauth.AuthorizationExchangeUrl;
            authorizationDataControl.AuthorizationClientAuthenticationMethod = executionOauth.AuthorizationClientAuthenticationMethod;
            authorizationDataControl.AuthorizationValidateState = executionOauth.AuthorizationValidateState;
            authorizationDataControl.AuthorizationUsePkce = executionOauth.AuthorizationUsePkce;
        }

        // As with authentication, OK is enabled whether or not OAuth was enabled in the current
        // data.
        okButton.Enabled = true;
    }
    #endregion
}
