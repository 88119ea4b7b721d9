namespace HttpMaster.Windows
{
    partial class CommandLineWizardForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandLineWizardForm));
            authenticationPanel = new HttpMaster.Windows.Components.ThemedPanel();
            includeAuthenticationRadioButton = new HttpMaster.Windows.Components.ThemedRadioButton();
            excludeAuthenticationRadioButton = new HttpMaster.Windows.Components.ThemedRadioButton();
            includeAuthenticationPanel = new HttpMaster.Windows.Components.ThemedPanel();
            authenticationDomainTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label1 = new HttpMaster.Windows.Components.ThemedLabel();
            label3 = new HttpMaster.Windows.Components.ThemedLabel();
            authenticationUsernameTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label2 = new HttpMaster.Windows.Components.ThemedLabel();
            authenticationPasswordTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            optionsPanel = new HttpMaster.Windows.Components.ThemedPanel();
            encryptPasswordsCheckBox = new HttpMaster.Windows.Components.ThemedCheckBox();
            loggingCheckBox = new HttpMaster.Windows.Components.ThemedCheckBox();
            resultFilePanel = new HttpMaster.Windows.Components.ThemedPanel();
            label17 = new HttpMaster.Windows.Components.ThemedLabel();
            resultFormatComboBox = new HttpMaster.Windows.Components.ThemedComboBox();
            label15 = new HttpMaster.Windows.Components.ThemedLabel();
            label7 = new HttpMaster.Windows.Components.ThemedLabel();
            label8 = new HttpMaster.Windows.Components.ThemedLabel();
            resultFileTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            resultFolderButton = new HttpMaster.Windows.Components.BrowseButton();
            resultFolderTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label12 = new HttpMaster.Windows.Components.ThemedLabel();
            exportResultCheckBox = new HttpMaster.Windows.Components.ThemedCheckBox();
            outputPanel = new HttpMaster.Windows.Components.ThemedPanel();
            label13 = new HttpMaster.Windows.Components.ThemedLabel();
            outputFileTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            outputFolderButton = new HttpMaster.Windows.Components.BrowseButton();
            outputFolderTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label6 = new HttpMaster.Windows.Components.ThemedLabel();
            projectPanel = new HttpMaster.Windows.Components.ThemedPanel();
            projectFileButton = new HttpMaster.Windows.Components.BrowseButton();
            projectFileTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label4 = new HttpMaster.Windows.Components.ThemedLabel();
            executeGroupItemsRadioButton = new HttpMaster.Windows.Components.ThemedRadioButton();
            executeAllProjectItemsRadioButton = new HttpMaster.Windows.Components.ThemedRadioButton();
            executeGroupItemsPanel = new HttpMaster.Windows.Components.ThemedPanel();
            label16 = new HttpMaster.Windows.Components.ThemedLabel();
            executeGroupItemsTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            proxyPanel = new HttpMaster.Windows.Components.ThemedPanel();
            useProxyRadioButton = new HttpMaster.Windows.Components.ThemedRadioButton();
            noProxyRadioButton = new HttpMaster.Windows.Components.ThemedRadioButton();
            proxyDataPanel = new HttpMaster.Windows.Components.ThemedPanel();
            proxyAuthenticationCheckBox = new HttpMaster.Windows.Components.ThemedCheckBox();
            proxyAuthenticationPanel = new HttpMaster.Windows.Components.ThemedPanel();
            proxyDomainTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label9 = new HttpMaster.Windows.Components.ThemedLabel();
            label10 = new HttpMaster.Windows.Components.ThemedLabel();
            proxyUsernameTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label11 = new HttpMaster.Windows.Components.ThemedLabel();
            proxyPasswordTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label5 = new HttpMaster.Windows.Components.ThemedLabel();
            proxyAddressTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            commandPanel = new HttpMaster.Windows.Components.ThemedPanel();
            copyButton = new HttpMaster.Windows.Components.ThemedButton();
            commandTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            resultPanel = new HttpMaster.Windows.Components.ThemedPanel();
            reportPanel = new HttpMaster.Windows.Components.ThemedPanel();
            reportFilePanel = new HttpMaster.Windows.Components.ThemedPanel();
            label19 = new HttpMaster.Windows.Components.ThemedLabel();
            label20 = new HttpMaster.Windows.Components.ThemedLabel();
            reportFileTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            reportFolderButton = new HttpMaster.Windows.Components.BrowseButton();
            reportFolderTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label21 = new HttpMaster.Windows.Components.ThemedLabel();
            reportCheckBox = new HttpMaster.Windows.Components.ThemedCheckBox();
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            authenticationPanel.SuspendLayout();
            includeAuthenticationPanel.SuspendLayout();
            optionsPanel.SuspendLayout();
            resultFilePanel.SuspendLayout();
            outputPanel.SuspendLayout();
            projectPanel.SuspendLayout();
            executeGroupItemsPanel.SuspendLayout();
            proxyPanel.SuspendLayout();
            proxyDataPanel.SuspendLayout();
            proxyAuthenticationPanel.SuspendLayout();
            commandPanel.SuspendLayout();
            resultPanel.SuspendLayout();
            reportPanel.SuspendLayout();
            reportFilePanel.SuspendLayout();
            SuspendLayout();
            // 
            // previousButton
            // 
            previousButton.Location = new System.Drawing.Point(514, 0);
            previousButton.Size = new System.Drawing.Size(87, 29);
            // 
            // buttonPanel3
            // 
            buttonPanel3.Location = new System.Drawing.Point(601, 0);
            // 
            // okButton
            // 
            okButton.Location = new System.Drawing.Point(607, 0);
            okButton.Size = new System.Drawing.Size(87, 29);
            // 
            // cancelButton
            // 
            cancelButton.Location = new System.Drawing.Point(700, 0);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // headerLabel
            // 
            headerLabel.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            headerLabel.Size = new System.Drawing.Size(799, 40);
            // 
            // topPanel
            // 
            topPanel.Size = new System.Drawing.Size(799, 40);
            // 
            // bottomPanel2
            // 
            bottomPanel2.Location = new System.Drawing.Point(0, 287);
            bottomPanel2.Size = new System.Drawing.Size(799, 29);
            // 
            // middlePanel
            // 
            middlePanel.Size = new System.Drawing.Size(799, 235);
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(projectPanel);
            controlGroupBox.Controls.Add(outputPanel);
            controlGroupBox.Controls.Add(proxyPanel);
            controlGroupBox.Controls.Add(authenticationPanel);
            controlGroupBox.Controls.Add(commandPanel);
            controlGroupBox.Controls.Add(resultPanel);
            controlGroupBox.Controls.Add(reportPanel);
            controlGroupBox.Controls.Add(optionsPanel);
            controlGroupBox.Size = new System.Drawing.Size(799, 235);
            // 
            // bottomPanel1
            // 
            bottomPanel1.Location = new System.Drawing.Point(0, 275);
            bottomPanel1.Size = new System.Drawing.Size(799, 12);
            // 
            // bottomPanel3
            // 
            bottomPanel3.Location = new System.Drawing.Point(0, 316);
            bottomPanel3.Size = new System.Drawing.Size(799, 12);
            // 
            // buttonPanel2
            // 
            buttonPanel2.Location = new System.Drawing.Point(694, 0);
            // 
            // buttonPanel1
            // 
            buttonPanel1.Location = new System.Drawing.Point(787, 0);
            // 
            // helpButton
            // 
            helpButton.Visible = true;
            // 
            // authenticationPanel
            // 
            authenticationPanel.Controls.Add(includeAuthenticationRadioButton);
            authenticationPanel.Controls.Add(excludeAuthenticationRadioButton);
            authenticationPanel.Controls.Add(includeAuthenticationPanel);
            authenticationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            authenticationPanel.Location = new System.Drawing.Point(5, 19);
            authenticationPanel.Name = "authenticationPanel";
            authenticationPanel.Size = new System.Drawing.Size(789, 213);
            authenticationPanel.TabIndex = 0;
            authenticationPanel.Visible = false;
            // 
            // includeAuthenticationRadioButton
            // 
            includeAuthenticationRadioButton.AutoSize = true;
            includeAuthenticationRadioButton.Location = new System.Drawing.Point(6, 36);
            includeAuthenticationRadioButton.Name = "includeAuthenticationRadioButton";
            includeAuthenticationRadioButton.Size = new System.Drawing.Size(416, 19);
            includeAuthenticationRadioButton.TabIndex = 1;
            includeAuthenticationRadioButton.Text = "Use the following authentication credentials when executing project items";
            includeAuthenticationRadioButton.UseVisualStyleBackColor = true;
            includeAuthenticationRadioButton.CheckedChanged += includeAuthenticationRadioButton_CheckedChanged;
            // 
            // excludeAuthenticationRadioButton
            // 
            excludeAuthenticationRadioButton.AutoSize = true;
            excludeAuthenticationRadioButton.Checked = true;
            excludeAuthenticationRadioButton.Location = new System.Drawing.Point(6, 7);
            excludeAuthenticationRadioButton.Name = "excludeAuthenticationRadioButton";
            excludeAuthenticationRadioButton.Size = new System.Drawing.Size(392, 19);
            excludeAuthenticationRadioButton.TabIndex = 0;
            excludeAuthenticationRadioButton.TabStop = true;
            excludeAuthenticationRadioButton.Text = "Execution of project items does not require authentication credentials";
            excludeAuthenticationRadioButton.UseVisualStyleBackColor = true;
            // 
            // includeAuthenticationPanel
            // 
            includeAuthenticationPanel.Controls.Add(authenticationDomainTextBox);
            includeAuthenticationPanel.Controls.Add(label1);
            includeAuthenticationPanel.Controls.Add(label3);
            includeAuthenticationPanel.Controls.Add(authenticationUsernameTextBox);
            includeAuthenticationPanel.Controls.Add(label2);
            includeAuthenticationPanel.Controls.Add(authenticationPasswordTextBox);
            includeAuthenticationPanel.Location = new System.Drawing.Point(21, 61);
            includeAuthenticationPanel.Name = "includeAuthenticationPanel";
            includeAuthenticationPanel.Size = new System.Drawing.Size(768, 84);
            includeAuthenticationPanel.TabIndex = 2;
            includeAuthenticationPanel.Visible = false;
            // 
            // authenticationDomainTextBox
            // 
            authenticationDomainTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            authenticationDomainTextBox.Location = new System.Drawing.Point(155, 59);
            authenticationDomainTextBox.Name = "authenticationDomainTextBox";
            authenticationDomainTextBox.Size = new System.Drawing.Size(610, 23);
            authenticationDomainTextBox.TabIndex = 2;
            authenticationDomainTextBox.TextChanged += authenticationUsernameTextBox_TextChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 5);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(63, 15);
            label1.TabIndex = 0;
            label1.Text = "Username:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 33);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(60, 15);
            label3.TabIndex = 4;
            label3.Text = "Password:";
            // 
            // authenticationUsernameTextBox
            // 
            authenticationUsernameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            authenticationUsernameTextBox.Location = new System.Drawing.Point(155, 1);
            authenticationUsernameTextBox.Name = "authenticationUsernameTextBox";
            authenticationUsernameTextBox.Size = new System.Drawing.Size(610, 23);
            authenticationUsernameTextBox.TabIndex = 0;
            authenticationUsernameTextBox.TextChanged += authenticationUsernameTextBox_TextChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 62);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(107, 15);
            label2.TabIndex = 2;
            label2.Text = "Domain (optional):";
            // 
            // authenticationPasswordTextBox
            // 
            authenticationPasswordTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            authenticationPasswordTextBox.Location = new System.Drawing.Point(155, 30);
            authenticationPasswordTextBox.Name = "authenticationPasswordTextBox";
            authenticationPasswordTextBox.PasswordChar = '*';
            authenticationPasswordTextBox.Size = new System.Drawing.Size(610, 23);
            authenticationPasswordTextBox.TabIndex = 1;
            authenticationPasswordTextBox.TextChanged += authenticationUsernameTextBox_TextChanged;
            // 
            // optionsPanel
            // 
            optionsPanel.Controls.Add(encryptPasswordsCheckBox);
            optionsPanel.Controls.Add(loggingCheckBox);
            optionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            optionsPanel.Location = new System.Drawing.Point(5, 19);
            optionsPanel.Name = "optionsPanel";
            optionsPanel.Size = new System.Drawing.Size(789, 213);
            optionsPanel.TabIndex = 0;
            optionsPanel.Visible = false;
            // 
            // encryptPasswordsCheckBox
            // 
            encryptPasswordsCheckBox.AutoSize = true;
            encryptPasswordsCheckBox.Checked = true;
            encryptPasswordsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            encryptPasswordsCheckBox.Location = new System.Drawing.Point(6, 7);
            encryptPasswordsCheckBox.Name = "encryptPasswordsCheckBox";
            encryptPasswordsCheckBox.Size = new System.Drawing.Size(174, 19);
            encryptPasswordsCheckBox.TabIndex = 0;
            encryptPasswordsCheckBox.Text = "Encrypt specified passwords";
            encryptPasswordsCheckBox.UseVisualStyleBackColor = true;
            // 
            // loggingCheckBox
            // 
            loggingCheckBox.AutoSize = true;
            loggingCheckBox.Location = new System.Drawing.Point(6, 36);
            loggingCheckBox.Name = "loggingCheckBox";
            loggingCheckBox.Size = new System.Drawing.Size(604, 19);
            loggingCheckBox.TabIndex = 1;
            loggingCheckBox.Text = "Write execution progress to a log file (text file with the 'log' extension, stored in the same folder as 'hmex' file)";
            loggingCheckBox.UseVisualStyleBackColor = true;
            // 
            // resultFilePanel
            // 
            resultFilePanel.Controls.Add(label17);
            resultFilePanel.Controls.Add(resultFormatComboBox);
            resultFilePanel.Controls.Add(label15);
            resultFilePanel.Controls.Add(label7);
            resultFilePanel.Controls.Add(label8);
            resultFilePanel.Controls.Add(resultFileTextBox);
            resultFilePanel.Controls.Add(resultFolderButton);
            resultFilePanel.Controls.Add(resultFolderTextBox);
            resultFilePanel.Controls.Add(label12);
            resultFilePanel.Location = new System.Drawing.Point(21, 31);
            resultFilePanel.Name = "resultFilePanel";
            resultFilePanel.Size = new System.Drawing.Size(768, 182);
            resultFilePanel.TabIndex = 1;
            resultFilePanel.Visible = false;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(5, 156);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(402, 15);
            label17.TabIndex = 6;
            label17.Text = "See corresponding help topic for more information about the file structure.";
            // 
            // resultFormatComboBox
            // 
            resultFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resultFormatComboBox.FormattingEnabled = true;
            resultFormatComboBox.Items.AddRange(new object[] { "XML", "JSON" });
            resultFormatComboBox.Location = new System.Drawing.Point(231, 61);
            resultFormatComboBox.Name = "resultFormatComboBox";
            resultFormatComboBox.Size = new System.Drawing.Size(188, 23);
            resultFormatComboBox.TabIndex = 3;
            resultFormatComboBox.SelectedIndexChanged += resultFormatComboBox_SelectedIndexChanged;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(5, 65);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(73, 15);
            label15.TabIndex = 5;
            label15.Text = "Data format:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(429, 36);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(211, 15);
            label7.TabIndex = 4;
            label7.Text = "(without folder, for example, result.txt)";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(5, 36);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(95, 15);
            label8.TabIndex = 3;
            label8.Text = "Name of the file:";
            // 
            // resultFileTextBox
            // 
            resultFileTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resultFileTextBox.Location = new System.Drawing.Point(231, 32);
            resultFileTextBox.Name = "resultFileTextBox";
            resultFileTextBox.Size = new System.Drawing.Size(188, 23);
            resultFileTextBox.TabIndex = 2;
            resultFileTextBox.TextChanged += resultFileTextBox_TextChanged;
            // 
            // resultFolderButton
            // 
            resultFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            resultFolderButton.Image = (System.Drawing.Image)resources.GetObject("resultFolderButton.Image");
            resultFolderButton.Location = new System.Drawing.Point(737, 3);
            resultFolderButton.Name = "resultFolderButton";
            resultFolderButton.Size = new System.Drawing.Size(27, 24);
            resultFolderButton.TabIndex = 1;
            resultFolderButton.UseVisualStyleBackColor = false;
            resultFolderButton.Click += resultFolderButton_Click;
            // 
            // resultFolderTextBox
            // 
            resultFolderTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            resultFolderTextBox.Location = new System.Drawing.Point(231, 3);
            resultFolderTextBox.Name = "resultFolderTextBox";
            resultFolderTextBox.Size = new System.Drawing.Size(499, 23);
            resultFolderTextBox.TabIndex = 0;
            resultFolderTextBox.TextChanged += resultFolderTextBox_TextChanged;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(5, 7);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(170, 15);
            label12.TabIndex = 0;
            label12.Text = "Folder where file will be stored:";
            // 
            // exportResultCheckBox
            // 
            exportResultCheckBox.AutoSize = true;
            exportResultCheckBox.Location = new System.Drawing.Point(6, 7);
            exportResultCheckBox.Name = "exportResultCheckBox";
            exportResultCheckBox.Size = new System.Drawing.Size(343, 19);
            exportResultCheckBox.TabIndex = 0;
            exportResultCheckBox.Text = "Create additional file with execution results (outcomes) only";
            exportResultCheckBox.UseVisualStyleBackColor = true;
            exportResultCheckBox.CheckedChanged += exportResultCheckBox_CheckedChanged;
            // 
            // outputPanel
            // 
            outputPanel.Controls.Add(label13);
            outputPanel.Controls.Add(outputFileTextBox);
            outputPanel.Controls.Add(outputFolderButton);
            outputPanel.Controls.Add(outputFolderTextBox);
            outputPanel.Controls.Add(label6);
            outputPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            outputPanel.Location = new System.Drawing.Point(5, 19);
            outputPanel.Name = "outputPanel";
            outputPanel.Size = new System.Drawing.Size(789, 213);
            outputPanel.TabIndex = 0;
            outputPanel.Visible = false;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(6, 62);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(619, 15);
            label13.TabIndex = 3;
            label13.Text = "Output file where execution data will be stored (without folder and with hmex extension, for example, output.hmex)";
            // 
            // outputFileTextBox
            // 
            outputFileTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            outputFileTextBox.Location = new System.Drawing.Point(9, 82);
            outputFileTextBox.Name = "outputFileTextBox";
            outputFileTextBox.Size = new System.Drawing.Size(742, 23);
            outputFileTextBox.TabIndex = 2;
            outputFileTextBox.TextChanged += outputFolderTextBox_TextChanged;
            // 
            // outputFolderButton
            // 
            outputFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            outputFolderButton.Image = (System.Drawing.Image)resources.GetObject("outputFolderButton.Image");
            outputFolderButton.Location = new System.Drawing.Point(757, 30);
            outputFolderButton.Name = "outputFolderButton";
            outputFolderButton.Size = new System.Drawing.Size(27, 24);
            outputFolderButton.TabIndex = 1;
            outputFolderButton.UseVisualStyleBackColor = false;
            outputFolderButton.Click += outputFolderButton_Click;
            // 
            // outputFolderTextBox
            // 
            outputFolderTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            outputFolderTextBox.Location = new System.Drawing.Point(9, 30);
            outputFolderTextBox.Name = "outputFolderTextBox";
            outputFolderTextBox.Size = new System.Drawing.Size(742, 23);
            outputFolderTextBox.TabIndex = 0;
            outputFolderTextBox.TextChanged += outputFolderTextBox_TextChanged;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 7);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(353, 15);
            label6.TabIndex = 0;
            label6.Text = "Folder where output file with project execution data will be stored";
            // 
            // projectPanel
            // 
            projectPanel.Controls.Add(projectFileButton);
            projectPanel.Controls.Add(projectFileTextBox);
            projectPanel.Controls.Add(label4);
            projectPanel.Controls.Add(executeGroupItemsRadioButton);
            projectPanel.Controls.Add(executeAllProjectItemsRadioButton);
            projectPanel.Controls.Add(executeGroupItemsPanel);
            projectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            projectPanel.Location = new System.Drawing.Point(5, 19);
            projectPanel.Name = "projectPanel";
            projectPanel.Size = new System.Drawing.Size(789, 213);
            projectPanel.TabIndex = 0;
            projectPanel.Visible = false;
            // 
            // projectFileButton
            // 
            projectFileButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            projectFileButton.Image = (System.Drawing.Image)resources.GetObject("projectFileButton.Image");
            projectFileButton.Location = new System.Drawing.Point(757, 30);
            projectFileButton.Name = "projectFileButton";
            projectFileButton.Size = new System.Drawing.Size(27, 24);
            projectFileButton.TabIndex = 1;
            projectFileButton.UseVisualStyleBackColor = false;
            projectFileButton.Click += projectFileButton_Click;
            // 
            // projectFileTextBox
            // 
            projectFileTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            projectFileTextBox.Location = new System.Drawing.Point(9, 30);
            projectFileTextBox.Name = "projectFileTextBox";
            projectFileTextBox.Size = new System.Drawing.Size(742, 23);
            projectFileTextBox.TabIndex = 0;
            projectFileTextBox.TextChanged += projectFileTextBox_TextChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 7);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(468, 15);
            label4.TabIndex = 0;
            label4.Text = "Full path to the HttpMaster project file that will be executed via command line interface";
            // 
            // executeGroupItemsRadioButton
            // 
            executeGroupItemsRadioButton.AutoSize = true;
            executeGroupItemsRadioButton.Location = new System.Drawing.Point(9, 93);
            executeGroupItemsRadioButton.Name = "executeGroupItemsRadioButton";
            executeGroupItemsRadioButton.Size = new System.Drawing.Size(398, 19);
            executeGroupItemsRadioButton.TabIndex = 3;
            executeGroupItemsRadioButton.Text = "Execute only project request items from the following execution group";
            executeGroupItemsRadioButton.UseVisualStyleBackColor = true;
            executeGroupItemsRadioButton.CheckedChanged += executeGroupItemsRadioButton_CheckedChanged;
            // 
            // executeAllProjectItemsRadioButton
            // 
            executeAllProjectItemsRadioButton.AutoSize = true;
            executeAllProjectItemsRadioButton.Checked = true;
            executeAllProjectItemsRadioButton.Location = new System.Drawing.Point(9, 65);
            executeAllProjectItemsRadioButton.Name = "executeAllProjectItemsRadioButton";
            executeAllProjectItemsRadioButton.Size = new System.Drawing.Size(195, 19);
            executeAllProjectItemsRadioButton.TabIndex = 2;
            executeAllProjectItemsRadioButton.TabStop = true;
            executeAllProjectItemsRadioButton.Text = "Execute all project request items";
            executeAllProjectItemsRadioButton.UseVisualStyleBackColor = true;
            // 
            // executeGroupItemsPanel
            // 
            executeGroupItemsPanel.Controls.Add(label16);
            executeGroupItemsPanel.Controls.Add(executeGroupItemsTextBox);
            executeGroupItemsPanel.Location = new System.Drawing.Point(24, 119);
            executeGroupItemsPanel.Name = "executeGroupItemsPanel";
            executeGroupItemsPanel.Size = new System.Drawing.Size(765, 30);
            executeGroupItemsPanel.TabIndex = 4;
            executeGroupItemsPanel.Visible = false;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(3, 4);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(130, 15);
            label16.TabIndex = 0;
            label16.Text = "Execution group name:";
            // 
            // executeGroupItemsTextBox
            // 
            executeGroupItemsTextBox.Location = new System.Drawing.Point(155, 1);
            executeGroupItemsTextBox.Name = "executeGroupItemsTextBox";
            executeGroupItemsTextBox.Size = new System.Drawing.Size(607, 23);
            executeGroupItemsTextBox.TabIndex = 0;
            executeGroupItemsTextBox.TextChanged += executeGroupItemsTextBox_TextChanged;
            // 
            // proxyPanel
            // 
            proxyPanel.Controls.Add(useProxyRadioButton);
            proxyPanel.Controls.Add(noProxyRadioButton);
            proxyPanel.Controls.Add(proxyDataPanel);
            proxyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            proxyPanel.Location = new System.Drawing.Point(5, 19);
            proxyPanel.Name = "proxyPanel";
            proxyPanel.Size = new System.Drawing.Size(789, 213);
            proxyPanel.TabIndex = 0;
            proxyPanel.Visible = false;
            // 
            // useProxyRadioButton
            // 
            useProxyRadioButton.AutoSize = true;
            useProxyRadioButton.Location = new System.Drawing.Point(6, 36);
            useProxyRadioButton.Name = "useProxyRadioButton";
            useProxyRadioButton.Size = new System.Drawing.Size(277, 19);
            useProxyRadioButton.TabIndex = 1;
            useProxyRadioButton.Text = "Use the following proxy when executing project";
            useProxyRadioButton.UseVisualStyleBackColor = true;
            useProxyRadioButton.CheckedChanged += useProxyRadioButton_CheckedChanged;
            // 
            // noProxyRadioButton
            // 
            noProxyRadioButton.AutoSize = true;
            noProxyRadioButton.Checked = true;
            noProxyRadioButton.Location = new System.Drawing.Point(6, 7);
            noProxyRadioButton.Name = "noProxyRadioButton";
            noProxyRadioButton.Size = new System.Drawing.Size(242, 19);
            noProxyRadioButton.TabIndex = 0;
            noProxyRadioButton.TabStop = true;
            noProxyRadioButton.Text = "Do not use proxy when executing project";
            noProxyRadioButton.UseVisualStyleBackColor = true;
            // 
            // proxyDataPanel
            // 
            proxyDataPanel.Controls.Add(proxyAuthenticationCheckBox);
            proxyDataPanel.Controls.Add(proxyAuthenticationPanel);
            proxyDataPanel.Controls.Add(label5);
            proxyDataPanel.Controls.Add(proxyAddressTextBox);
            proxyDataPanel.Location = new System.Drawing.Point(21, 61);
            proxyDataPanel.Name = "proxyDataPanel";
            proxyDataPanel.Size = new System.Drawing.Size(772, 144);
            proxyDataPanel.TabIndex = 2;
            proxyDataPanel.Visible = false;
            // 
            // proxyAuthenticationCheckBox
            // 
            proxyAuthenticationCheckBox.AutoSize = true;
            proxyAuthenticationCheckBox.Location = new System.Drawing.Point(121, 33);
            proxyAuthenticationCheckBox.Name = "proxyAuthenticationCheckBox";
            proxyAuthenticationCheckBox.Size = new System.Drawing.Size(181, 19);
            proxyAuthenticationCheckBox.TabIndex = 1;
            proxyAuthenticationCheckBox.Text = "Proxy requires authentication";
            proxyAuthenticationCheckBox.UseVisualStyleBackColor = true;
            proxyAuthenticationCheckBox.CheckedChanged += proxyAuthenticationCheckBox_CheckedChanged;
            // 
            // proxyAuthenticationPanel
            // 
            proxyAuthenticationPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            proxyAuthenticationPanel.Controls.Add(proxyDomainTextBox);
            proxyAuthenticationPanel.Controls.Add(label9);
            proxyAuthenticationPanel.Controls.Add(label10);
            proxyAuthenticationPanel.Controls.Add(proxyUsernameTextBox);
            proxyAuthenticationPanel.Controls.Add(label11);
            proxyAuthenticationPanel.Controls.Add(proxyPasswordTextBox);
            proxyAuthenticationPanel.Location = new System.Drawing.Point(136, 59);
            proxyAuthenticationPanel.Name = "proxyAuthenticationPanel";
            proxyAuthenticationPanel.Size = new System.Drawing.Size(628, 85);
            proxyAuthenticationPanel.TabIndex = 2;
            proxyAuthenticationPanel.Visible = false;
            // 
            // proxyDomainTextBox
            // 
            proxyDomainTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            proxyDomainTextBox.Location = new System.Drawing.Point(159, 59);
            proxyDomainTextBox.Name = "proxyDomainTextBox";
            proxyDomainTextBox.Size = new System.Drawing.Size(468, 23);
            proxyDomainTextBox.TabIndex = 2;
            proxyDomainTextBox.TextChanged += proxyAddressTextBox_TextChanged;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(3, 5);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(63, 15);
            label9.TabIndex = 0;
            label9.Text = "Username:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(3, 33);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(60, 15);
            label10.TabIndex = 4;
            label10.Text = "Password:";
            // 
            // proxyUsernameTextBox
            // 
            proxyUsernameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            proxyUsernameTextBox.Location = new System.Drawing.Point(159, 1);
            proxyUsernameTextBox.Name = "proxyUsernameTextBox";
            proxyUsernameTextBox.Size = new System.Drawing.Size(468, 23);
            proxyUsernameTextBox.TabIndex = 0;
            proxyUsernameTextBox.TextChanged += proxyAddressTextBox_TextChanged;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(3, 62);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(107, 15);
            label11.TabIndex = 2;
            label11.Text = "Domain (optional):";
            // 
            // proxyPasswordTextBox
            // 
            proxyPasswordTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            proxyPasswordTextBox.Location = new System.Drawing.Point(159, 30);
            proxyPasswordTextBox.Name = "proxyPasswordTextBox";
            proxyPasswordTextBox.PasswordChar = '*';
            proxyPasswordTextBox.Size = new System.Drawing.Size(468, 23);
            proxyPasswordTextBox.TabIndex = 1;
            proxyPasswordTextBox.TextChanged += proxyAddressTextBox_TextChanged;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 5);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(83, 15);
            label5.TabIndex = 0;
            label5.Text = "Proxy address:";
            // 
            // proxyAddressTextBox
            // 
            proxyAddressTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            proxyAddressTextBox.Location = new System.Drawing.Point(121, 1);
            proxyAddressTextBox.Name = "proxyAddressTextBox";
            proxyAddressTextBox.Size = new System.Drawing.Size(642, 23);
            proxyAddressTextBox.TabIndex = 0;
            proxyAddressTextBox.TextChanged += proxyAddressTextBox_TextChanged;
            // 
            // commandPanel
            // 
            commandPanel.Controls.Add(copyButton);
            commandPanel.Controls.Add(commandTextBox);
            commandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            commandPanel.Location = new System.Drawing.Point(5, 19);
            commandPanel.Name = "commandPanel";
            commandPanel.Size = new System.Drawing.Size(789, 213);
            commandPanel.TabIndex = 0;
            commandPanel.Visible = false;
            // 
            // copyButton
            // 
            copyButton.Location = new System.Drawing.Point(9, 175);
            copyButton.Name = "copyButton";
            copyButton.Size = new System.Drawing.Size(87, 29);
            copyButton.TabIndex = 1;
            copyButton.Text = "Copy";
            copyButton.UseVisualStyleBackColor = true;
            copyButton.Click += copyButton_Click;
            // 
            // commandTextBox
            // 
            commandTextBox.Location = new System.Drawing.Point(9, 0);
            commandTextBox.Multiline = true;
            commandTextBox.Name = "commandTextBox";
            commandTextBox.ReadOnly = true;
            commandTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            commandTextBox.Size = new System.Drawing.Size(773, 167);
            commandTextBox.TabIndex = 0;
            // 
            // resultPanel
            // 
            resultPanel.Controls.Add(exportResultCheckBox);
            resultPanel.Controls.Add(resultFilePanel);
            resultPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            resultPanel.Location = new System.Drawing.Point(5, 19);
            resultPanel.Name = "resultPanel";
            resultPanel.Size = new System.Drawing.Size(789, 213);
            resultPanel.TabIndex = 1;
            resultPanel.Visible = false;
            // 
            // reportPanel
            // 
            reportPanel.Controls.Add(reportFilePanel);
            reportPanel.Controls.Add(reportCheckBox);
            reportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            reportPanel.Location = new System.Drawing.Point(5, 19);
            reportPanel.Name = "reportPanel";
            reportPanel.Size = new System.Drawing.Size(789, 213);
            reportPanel.TabIndex = 2;
            reportPanel.Visible = false;
            // 
            // reportFilePanel
            // 
            reportFilePanel.Controls.Add(label19);
            reportFilePanel.Controls.Add(label20);
            reportFilePanel.Controls.Add(reportFileTextBox);
            reportFilePanel.Controls.Add(reportFolderButton);
            reportFilePanel.Controls.Add(reportFolderTextBox);
            reportFilePanel.Controls.Add(label21);
            reportFilePanel.Location = new System.Drawing.Point(21, 31);
            reportFilePanel.Name = "reportFilePanel";
            reportFilePanel.Size = new System.Drawing.Size(768, 74);
            reportFilePanel.TabIndex = 1;
            reportFilePanel.Visible = false;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(429, 36);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(218, 15);
            label19.TabIndex = 4;
            label19.Text = "(without folder, for example, report.pdf)";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(5, 36);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(95, 15);
            label20.TabIndex = 3;
            label20.Text = "Name of the file:";
            // 
            // reportFileTextBox
            // 
            reportFileTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            reportFileTextBox.Location = new System.Drawing.Point(231, 32);
            reportFileTextBox.Name = "reportFileTextBox";
            reportFileTextBox.Size = new System.Drawing.Size(188, 23);
            reportFileTextBox.TabIndex = 2;
            reportFileTextBox.TextChanged += reportFileTextBox_TextChanged;
            // 
            // reportFolderButton
            // 
            reportFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            reportFolderButton.Image = (System.Drawing.Image)resources.GetObject("reportFolderButton.Image");
            reportFolderButton.Location = new System.Drawing.Point(737, 3);
            reportFolderButton.Name = "reportFolderButton";
            reportFolderButton.Size = new System.Drawing.Size(27, 24);
            reportFolderButton.TabIndex = 1;
            reportFolderButton.UseVisualStyleBackColor = false;
            reportFolderButton.Click += reportFolderButton_Click;
            // 
            // reportFolderTextBox
            // 
            reportFolderTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            reportFolderTextBox.Location = new System.Drawing.Point(231, 3);
            reportFolderTextBox.Name = "reportFolderTextBox";
            reportFolderTextBox.Size = new System.Drawing.Size(499, 23);
            reportFolderTextBox.TabIndex = 0;
            reportFolderTextBox.TextChanged += reportFolderTextBox_TextChanged;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(5, 7);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(170, 15);
            label21.TabIndex = 0;
            label21.Text = "Folder where file will be stored:";
            // 
            // reportCheckBox
            // 
            reportCheckBox.AutoSize = true;
            reportCheckBox.Location = new System.Drawing.Point(6, 7);
            reportCheckBox.Name = "reportCheckBox";
            reportCheckBox.Size = new System.Drawing.Size(138, 19);
            reportCheckBox.TabIndex = 0;
            reportCheckBox.Text = "Create PDF report file";
            reportCheckBox.UseVisualStyleBackColor = true;
            reportCheckBox.CheckedChanged += reportCheckBox_CheckedChanged;
            // 
            // CommandLineWizardForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(799, 328);
            Name = "CommandLineWizardForm";
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            authenticationPanel.ResumeLayout(false);
            authenticationPanel.PerformLayout();
            includeAuthenticationPanel.ResumeLayout(false);
            includeAuthenticationPanel.PerformLayout();
            optionsPanel.ResumeLayout(false);
            optionsPanel.PerformLayout();
            resultFilePanel.ResumeLayout(false);
            resultFilePanel.PerformLayout();
            outputPanel.ResumeLayout(false);
            outputPanel.PerformLayout();
            projectPanel.ResumeLayout(false);
            projectPanel.PerformLayout();
            executeGroupItemsPanel.ResumeLayout(false);
            executeGroupItemsPanel.PerformLayout();
            proxyPanel.ResumeLayout(false);
            proxyPanel.PerformLayout();
            proxyDataPanel.ResumeLayout(false);
            proxyDataPanel.PerformLayout();
            proxyAuthenticationPanel.ResumeLayout(false);
            proxyAuthenticationPanel.PerformLayout();
            commandPanel.ResumeLayout(false);
            commandPanel.PerformLayout();
            resultPanel.ResumeLayout(false);
            resultPanel.PerformLayout();
            reportPanel.ResumeLayout(false);
            reportPanel.PerformLayout();
            reportFilePanel.ResumeLayout(false);
            reportFilePanel.PerformLayout();
            ResumeLayout(false);
        }

        private HttpMaster.Windows.Components.ThemedPanel authenticationPanel;
        private HttpMaster.Windows.Components.ThemedTextBox authenticationUsernameTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label1;
        private HttpMaster.Windows.Components.ThemedPanel optionsPanel;
        private HttpMaster.Windows.Components.ThemedTextBox authenticationPasswordTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label2;
        private HttpMaster.Windows.Components.ThemedTextBox authenticationDomainTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label3;
        private HttpMaster.Windows.Components.ThemedPanel outputPanel;
        private HttpMaster.Windows.Components.ThemedLabel label6;
        private HttpMaster.Windows.Components.BrowseButton outputFolderButton;
        private HttpMaster.Windows.Components.ThemedTextBox outputFolderTextBox;
        private HttpMaster.Windows.Components.ThemedPanel projectPanel;
        private HttpMaster.Windows.Components.BrowseButton projectFileButton;
        private HttpMaster.Windows.Components.ThemedTextBox projectFileTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label4;
        private HttpMaster.Windows.Components.ThemedRadioButton includeAuthenticationRadioButton;
        private HttpMaster.Windows.Components.ThemedRadioButton excludeAuthenticationRadioButton;
        private HttpMaster.Windows.Components.ThemedPanel includeAuthenticationPanel;
        private HttpMaster.Windows.Components.ThemedPanel proxyPanel;
        private HttpMaster.Windows.Components.ThemedRadioButton useProxyRadioButton;
        private HttpMaster.Windows.Components.ThemedRadioButton noProxyRadioButton;
        private HttpMaster.Windows.Components.ThemedPanel proxyDataPanel;
        private HttpMaster.Windows.Components.ThemedLabel label5;
        private HttpMaster.Windows.Components.ThemedTextBox proxyAddressTextBox;
        private HttpMaster.Windows.Components.ThemedCheckBox proxyAuthenticationCheckBox;
        private HttpMaster.Windows.Components.ThemedPanel proxyAuthenticationPanel;
        private HttpMaster.Windows.Components.ThemedTextBox proxyDomainTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label9;
        private HttpMaster.Windows.Components.ThemedLabel label10;
        private HttpMaster.Windows.Components.ThemedTextBox proxyUsernameTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label11;
        private HttpMaster.Windows.Components.ThemedTextBox proxyPasswordTextBox;
        private HttpMaster.Windows.Components.ThemedCheckBox loggingCheckBox;
        private HttpMaster.Windows.Components.ThemedPanel commandPanel;
        private HttpMaster.Windows.Components.ThemedButton copyButton;
        private HttpMaster.Windows.Components.ThemedTextBox commandTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label13;
        private HttpMaster.Windows.Components.ThemedTextBox outputFileTextBox;
        private HttpMaster.Windows.Components.ThemedCheckBox encryptPasswordsCheckBox;
        private HttpMaster.Windows.Components.ThemedPanel resultFilePanel;
        private HttpMaster.Windows.Components.ThemedLabel label15;
        private HttpMaster.Windows.Components.ThemedLabel label7;
        private HttpMaster.Windows.Components.ThemedLabel label8;
        private HttpMaster.Windows.Components.ThemedTextBox resultFileTextBox;
        private HttpMaster.Windows.Components.BrowseButton resultFolderButton;
        private HttpMaster.Windows.Components.ThemedTextBox resultFolderTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label12;
        private HttpMaster.Windows.Components.ThemedCheckBox exportResultCheckBox;
        private HttpMaster.Windows.Components.ThemedComboBox resultFormatComboBox;
        private HttpMaster.Windows.Components.ThemedRadioButton executeGroupItemsRadioButton;
        private HttpMaster.Windows.Components.ThemedRadioButton executeAllProjectItemsRadioButton;
        private HttpMaster.Windows.Components.ThemedPanel executeGroupItemsPanel;
        private HttpMaster.Windows.Components.ThemedLabel label16;
        private HttpMaster.Windows.Components.ThemedTextBox executeGroupItemsTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label17;
        private HttpMaster.Windows.Components.ThemedPanel resultPanel;
        private HttpMaster.Windows.Components.ThemedPanel reportPanel;
        private HttpMaster.Windows.Components.ThemedPanel reportFilePanel;
        private HttpMaster.Windows.Components.ThemedLabel label19;
        private HttpMaster.Windows.Components.ThemedLabel label20;
        private HttpMaster.Windows.Components.ThemedTextBox reportFileTextBox;
        private HttpMaster.Windows.Components.BrowseButton reportFolderButton;
        private HttpMaster.Windows.Components.ThemedTextBox reportFolderTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label21;
        private HttpMaster.Windows.Components.ThemedCheckBox reportCheckBox;
    }
}
