namespace torneTec.SystemDesk.Components.IdeAdapter.Internal
{
    partial class IdeConfigControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox existingConfigurationsGroupBox;

        private System.Windows.Forms.Button newButton;

        private System.Windows.Forms.ComboBox ideConfigurationsComboBox;
        private System.Windows.Forms.Label existingConfigurationsLabel;

        private System.Windows.Forms.GroupBox toolConfigurationGroupbox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label executableLabel;
        private System.Windows.Forms.TextBox customNameTextBox;
        private System.Windows.Forms.Button executableBrowseButton;
        private System.Windows.Forms.TextBox executableTextBox;
        private System.Windows.Forms.TextBox commandTextBox;
        private System.Windows.Forms.ComboBox toolCategoryComboBox;
        private System.Windows.Forms.Label commandLabel;
        private System.Windows.Forms.Label toolCategoryLabel;
        private System.Windows.Forms.Label customNameLabel;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button openButton;

        private System.Windows.Forms.ErrorProvider ideErrorProvider;
        private System.Windows.Forms.ToolTip executableToolTip;
        private System.Windows.Forms.GroupBox templateBox;
        private DialogFoundation.Controls.TextControl ecuConfigurationTemplateTextControl;
        private DialogFoundation.Controls.TextControl systemTemplateTextControl;
        private DialogFoundation.Controls.LabelBaseControl ecuConfigurationLabel;
        private DialogFoundation.Controls.LabelBaseControl systemLabel;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.existingConfigurationsGroupBox = new System.Windows.Forms.GroupBox();
            this.deleteButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.ideConfigurationsComboBox = new System.Windows.Forms.ComboBox();
            this.existingConfigurationsLabel = new System.Windows.Forms.Label();
            this.toolConfigurationGroupbox = new System.Windows.Forms.GroupBox();
            this.openButton = new System.Windows.Forms.Button();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.executableLabel = new System.Windows.Forms.Label();
            this.customNameTextBox = new System.Windows.Forms.TextBox();
            this.executableBrowseButton = new System.Windows.Forms.Button();
            this.executableTextBox = new System.Windows.Forms.TextBox();
            this.commandTextBox = new System.Windows.Forms.TextBox();
            this.toolCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.commandLabel = new System.Windows.Forms.Label();
            this.toolCategoryLabel = new System.Windows.Forms.Label();
            this.customNameLabel = new System.Windows.Forms.Label();
            this.ideErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.executableToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.templateBox = new System.Windows.Forms.GroupBox();
            this.ecuConfigurationTemplateTextControl = new torneTec.SystemDesk.DialogFoundation.Controls.TextControl();
            this.systemTemplateTextControl = new torneTec.SystemDesk.DialogFoundation.Controls.TextControl();
            this.ecuConfigurationLabel = new torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl();
            this.systemLabel = new torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl();
            this.existingConfigurationsGroupBox.SuspendLayout();
            this.toolConfigurationGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideErrorProvider)).BeginInit();
            this.templateBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // existingConfigurationsGroupBox
            // 
            this.existingConfigurationsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.existingConfigurationsGroupBox.Controls.Add(this.deleteButton);
            this.existingConfigurationsGroupBox.Controls.Add(this.newButton);
            this.existingConfigurationsGroupBox.Controls.Add(this.ideConfigurationsComboBox);
            this.existingConfigurationsGroupBox.Controls.Add(this.existingConfigurationsLabel);
            this.existingConfigurationsGroupBox.Location = new System.Drawing.Point(20, 20);
            this.existingConfigurationsGroupBox.Name = "existingConfigurationsGroupBox";
            this.existingConfigurationsGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.existingConfigurationsGroupBox.Size = new System.Drawing.Size(500, 60);
            this.existingConfigurationsGroupBox.TabIndex = 0;
            this.existingConfigurationsGroupBox.TabStop = false;
            this.existingConfigurationsGroupBox.Text = "Existing Configurations";
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Location = new System.Drawing.Point(441, 23);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(53, 23);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "&Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // newButton
            // 
            this.newButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newButton.Location = new System.Drawing.Point(383, 23);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(53, 23);
            this.newButton.TabIndex = 2;
            this.newButton.Text = " &New";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // ideConfigurationsComboBox
            // 
            this.ideConfigurationsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ideConfigurationsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ideConfigurationsComboBox.FormattingEnabled = true;
            this.ideConfigurationsComboBox.Items.AddRange(new object[] {
            global::torneTec.SystemDesk.Components.IdeAdapter.Properties.Resources.ComboBoxDefaultItem});
            this.ideConfigurationsComboBox.Location = new System.Drawing.Point(113, 23);
            this.ideConfigurationsComboBox.Name = "ideConfigurationsComboBox";
            this.ideConfigurationsComboBox.Size = new System.Drawing.Size(264, 21);
            this.ideConfigurationsComboBox.TabIndex = 1;
            this.ideConfigurationsComboBox.SelectedIndexChanged += new System.EventHandler(this.ideConfigurationsComboBox_SelectedIndexChanged);
            // 
            // existingConfigurationsLabel
            // 
            this.existingConfigurationsLabel.AutoSize = true;
            this.existingConfigurationsLabel.Location = new System.Drawing.Point(9, 26);
            this.existingConfigurationsLabel.Name = "existingConfigurationsLabel";
            this.existingConfigurationsLabel.Size = new System.Drawing.Size(92, 13);
            this.existingConfigurationsLabel.TabIndex = 0;
            this.existingConfigurationsLabel.Text = "&IDE configuration:";
            // 
            // toolConfigurationGroupbox
            // 
            this.toolConfigurationGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolConfigurationGroupbox.Controls.Add(this.openButton);
            this.toolConfigurationGroupbox.Controls.Add(this.descriptionTextBox);
            this.toolConfigurationGroupbox.Controls.Add(this.descriptionLabel);
            this.toolConfigurationGroupbox.Controls.Add(this.executableLabel);
            this.toolConfigurationGroupbox.Controls.Add(this.customNameTextBox);
            this.toolConfigurationGroupbox.Controls.Add(this.executableBrowseButton);
            this.toolConfigurationGroupbox.Controls.Add(this.executableTextBox);
            this.toolConfigurationGroupbox.Controls.Add(this.commandTextBox);
            this.toolConfigurationGroupbox.Controls.Add(this.toolCategoryComboBox);
            this.toolConfigurationGroupbox.Controls.Add(this.commandLabel);
            this.toolConfigurationGroupbox.Controls.Add(this.toolCategoryLabel);
            this.toolConfigurationGroupbox.Controls.Add(this.customNameLabel);
            this.toolConfigurationGroupbox.Location = new System.Drawing.Point(20, 87);
            this.toolConfigurationGroupbox.Name = "toolConfigurationGroupbox";
            this.toolConfigurationGroupbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolConfigurationGroupbox.Size = new System.Drawing.Size(500, 188);
            this.toolConfigurationGroupbox.TabIndex = 50;
            this.toolConfigurationGroupbox.TabStop = false;
            this.toolConfigurationGroupbox.Text = "Properties";
            // 
            // openButton
            // 
            this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.openButton.Location = new System.Drawing.Point(441, 159);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(53, 23);
            this.openButton.TabIndex = 11;
            this.openButton.Text = "O&pen";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextBox.Location = new System.Drawing.Point(113, 49);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(324, 20);
            this.descriptionTextBox.TabIndex = 3;
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
            this.descriptionTextBox.Leave += new System.EventHandler(this.CheckTextBox_OnLeave);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(7, 52);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(63, 13);
            this.descriptionLabel.TabIndex = 2;
            this.descriptionLabel.Text = "De&scription:";
            // 
            // executableLabel
            // 
            this.executableLabel.AutoSize = true;
            this.executableLabel.Location = new System.Drawing.Point(7, 105);
            this.executableLabel.Name = "executableLabel";
            this.executableLabel.Size = new System.Drawing.Size(63, 13);
            this.executableLabel.TabIndex = 6;
            this.executableLabel.Text = "&Executable:";
            // 
            // customNameTextBox
            // 
            this.customNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customNameTextBox.Location = new System.Drawing.Point(113, 23);
            this.customNameTextBox.Name = "customNameTextBox";
            this.customNameTextBox.Size = new System.Drawing.Size(324, 20);
            this.customNameTextBox.TabIndex = 1;
            this.customNameTextBox.TextChanged += new System.EventHandler(this.customNameTextBox_TextChanged);
            this.customNameTextBox.Leave += new System.EventHandler(this.CheckTextBox_OnLeave);
            // 
            // executableBrowseButton
            // 
            this.executableBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.executableBrowseButton.Location = new System.Drawing.Point(441, 100);
            this.executableBrowseButton.Name = "executableBrowseButton";
            this.executableBrowseButton.Size = new System.Drawing.Size(53, 23);
            this.executableBrowseButton.TabIndex = 8;
            this.executableBrowseButton.Text = " &. . .";
            this.executableBrowseButton.UseVisualStyleBackColor = true;
            this.executableBrowseButton.Click += new System.EventHandler(this.executableBrowseButton_Click);
            // 
            // executableTextBox
            // 
            this.executableTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.executableTextBox.Location = new System.Drawing.Point(113, 102);
            this.executableTextBox.Name = "executableTextBox";
            this.executableTextBox.ReadOnly = true;
            this.executableTextBox.Size = new System.Drawing.Size(324, 20);
            this.executableTextBox.TabIndex = 7;
            this.executableTextBox.TextChanged += new System.EventHandler(this.executableTextBox_TextChanged);
            // 
            // commandTextBox
            // 
            this.commandTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commandTextBox.Location = new System.Drawing.Point(113, 128);
            this.commandTextBox.Name = "commandTextBox";
            this.commandTextBox.Size = new System.Drawing.Size(324, 20);
            this.commandTextBox.TabIndex = 10;
            this.commandTextBox.TextChanged += new System.EventHandler(this.commandTextBox_TextChanged);
            this.commandTextBox.Leave += new System.EventHandler(this.CheckTextBox_OnLeave);
            // 
            // toolCategoryComboBox
            // 
            this.toolCategoryComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolCategoryComboBox.FormattingEnabled = true;
            this.toolCategoryComboBox.Items.AddRange(new object[] {
            "-none-",
            "MATLAB",
            "Others"});
            this.toolCategoryComboBox.Location = new System.Drawing.Point(113, 75);
            this.toolCategoryComboBox.Name = "toolCategoryComboBox";
            this.toolCategoryComboBox.Size = new System.Drawing.Size(324, 21);
            this.toolCategoryComboBox.TabIndex = 5;
            this.toolCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.toolCategoryComboBox_SelectedIndexChanged);
            // 
            // commandLabel
            // 
            this.commandLabel.AutoSize = true;
            this.commandLabel.Location = new System.Drawing.Point(7, 131);
            this.commandLabel.Name = "commandLabel";
            this.commandLabel.Size = new System.Drawing.Size(60, 13);
            this.commandLabel.TabIndex = 9;
            this.commandLabel.Text = "Ar&guments:";
            // 
            // toolCategoryLabel
            // 
            this.toolCategoryLabel.AutoSize = true;
            this.toolCategoryLabel.Location = new System.Drawing.Point(7, 78);
            this.toolCategoryLabel.Name = "toolCategoryLabel";
            this.toolCategoryLabel.Size = new System.Drawing.Size(75, 13);
            this.toolCategoryLabel.TabIndex = 4;
            this.toolCategoryLabel.Text = "&Tool category:";
            // 
            // customNameLabel
            // 
            this.customNameLabel.AutoSize = true;
            this.customNameLabel.Location = new System.Drawing.Point(7, 26);
            this.customNameLabel.Name = "customNameLabel";
            this.customNameLabel.Size = new System.Drawing.Size(38, 13);
            this.customNameLabel.TabIndex = 0;
            this.customNameLabel.Text = "Na&me:";
            // 
            // ideErrorProvider
            // 
            this.ideErrorProvider.ContainerControl = this;
            // 
            // templateBox
            // 
            this.templateBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.templateBox.Controls.Add(this.ecuConfigurationTemplateTextControl);
            this.templateBox.Controls.Add(this.systemTemplateTextControl);
            this.templateBox.Controls.Add(this.ecuConfigurationLabel);
            this.templateBox.Controls.Add(this.systemLabel);
            this.templateBox.Location = new System.Drawing.Point(20, 282);
            this.templateBox.Name = "templateBox";
            this.templateBox.Size = new System.Drawing.Size(500, 83);
            this.templateBox.TabIndex = 51;
            this.templateBox.TabStop = false;
            this.templateBox.Text = "Working Directory Templates";
            // 
            // ecuConfigurationTemplateTextControl
            // 
            this.ecuConfigurationTemplateTextControl.AccessibleName = "dsText";
            this.ecuConfigurationTemplateTextControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ecuConfigurationTemplateTextControl.AutoSize = false;
            this.ecuConfigurationTemplateTextControl.Location = new System.Drawing.Point(113, 48);
            this.ecuConfigurationTemplateTextControl.MaximumSize = new System.Drawing.Size(10000, 20);
            this.ecuConfigurationTemplateTextControl.Name = "ecuConfigurationTemplateTextControl";
            this.ecuConfigurationTemplateTextControl.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.ecuConfigurationTemplateTextControl.Size = new System.Drawing.Size(323, 20);
            this.ecuConfigurationTemplateTextControl.TabIndex = 3;
            this.ecuConfigurationTemplateTextControl.ToolTip = "";
            this.ecuConfigurationTemplateTextControl.ToolTipTitle = "";
            this.ecuConfigurationTemplateTextControl.TextChanged += new System.EventHandler(this.ecuConfigurationTemplateTextControl_TextChanged);
            // 
            // systemTemplateTextControl
            // 
            this.systemTemplateTextControl.AccessibleName = "dsText";
            this.systemTemplateTextControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.systemTemplateTextControl.AutoSize = false;
            this.systemTemplateTextControl.Location = new System.Drawing.Point(113, 21);
            this.systemTemplateTextControl.MaximumSize = new System.Drawing.Size(10000, 20);
            this.systemTemplateTextControl.Name = "systemTemplateTextControl";
            this.systemTemplateTextControl.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.systemTemplateTextControl.Size = new System.Drawing.Size(323, 20);
            this.systemTemplateTextControl.TabIndex = 2;
            this.systemTemplateTextControl.ToolTip = "";
            this.systemTemplateTextControl.ToolTipTitle = "";
            this.systemTemplateTextControl.TextChanged += new System.EventHandler(this.systemTemplateTextControl_TextChanged);
            // 
            // ecuConfigurationLabel
            // 
            this.ecuConfigurationLabel.AccessibleName = "dsLabel";
            this.ecuConfigurationLabel.Location = new System.Drawing.Point(10, 51);
            this.ecuConfigurationLabel.Name = "ecuConfigurationLabel";
            this.ecuConfigurationLabel.Size = new System.Drawing.Size(97, 13);
            this.ecuConfigurationLabel.TabIndex = 1;
            this.ecuConfigurationLabel.Text = "ECU Configuration:";
            // 
            // systemLabel
            // 
            this.systemLabel.AccessibleName = "dsLabel";
            this.systemLabel.Location = new System.Drawing.Point(10, 24);
            this.systemLabel.Name = "systemLabel";
            this.systemLabel.Size = new System.Drawing.Size(44, 13);
            this.systemLabel.TabIndex = 0;
            this.systemLabel.Text = "System:";
            // 
            // IdeConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.templateBox);
            this.Controls.Add(this.existingConfigurationsGroupBox);
            this.Controls.Add(this.toolConfigurationGroupbox);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "IdeConfigControl";
            this.Size = new System.Drawing.Size(540, 403);
            this.existingConfigurationsGroupBox.ResumeLayout(false);
            this.existingConfigurationsGroupBox.PerformLayout();
            this.toolConfigurationGroupbox.ResumeLayout(false);
            this.toolConfigurationGroupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideErrorProvider)).EndInit();
            this.templateBox.ResumeLayout(false);
            this.templateBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
