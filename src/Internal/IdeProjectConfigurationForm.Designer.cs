namespace torneTec.SystemDesk.Components.IdeAdapter.Internal
{
   partial class IdeProjectConfigurationForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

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
         this.helpBtn = new System.Windows.Forms.Button();
         this.applyBtn = new System.Windows.Forms.Button();
         this.cancelBtn = new System.Windows.Forms.Button();
         this.okBtn = new System.Windows.Forms.Button();
         this.clearButton = new System.Windows.Forms.Button();
         this.toolConfigurationGroupbox = new System.Windows.Forms.GroupBox();
         this.checkBoxAbsolutePath = new System.Windows.Forms.CheckBox();
         this.buttonNew = new System.Windows.Forms.Button();
         this.openButton = new System.Windows.Forms.Button();
         this.manageIdeButton = new System.Windows.Forms.Button();
         this.workDirLabel = new System.Windows.Forms.Label();
         this.browseButton = new System.Windows.Forms.Button();
         this.workDirTextBox = new System.Windows.Forms.TextBox();
         this.argumentTextBox = new System.Windows.Forms.TextBox();
         this.argumentsLabel = new System.Windows.Forms.Label();
         this.descriptionTextBox = new System.Windows.Forms.TextBox();
         this.descriptionLabel = new System.Windows.Forms.Label();
         this.ideConfigComboBox = new System.Windows.Forms.ComboBox();
         this.ideConfigLabel = new System.Windows.Forms.Label();
         this.ideProjectErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
         this.ideWorkDirToolTip = new System.Windows.Forms.ToolTip(this.components);
         this.toolConfigurationGroupbox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ideProjectErrorProvider)).BeginInit();
         this.SuspendLayout();
         // 
         // helpBtn
         // 
         this.helpBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.helpBtn.Location = new System.Drawing.Point(15, 256);
         this.helpBtn.Name = "helpBtn";
         this.helpBtn.Size = new System.Drawing.Size(75, 23);
         this.helpBtn.TabIndex = 3;
         this.helpBtn.Text = "&Help";
         this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
         // 
         // applyBtn
         // 
         this.applyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.applyBtn.Enabled = false;
         this.applyBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.applyBtn.Location = new System.Drawing.Point(348, 256);
         this.applyBtn.Name = "applyBtn";
         this.applyBtn.Size = new System.Drawing.Size(75, 23);
         this.applyBtn.TabIndex = 2;
         this.applyBtn.Text = "&Apply";
         this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
         // 
         // cancelBtn
         // 
         this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.cancelBtn.Location = new System.Drawing.Point(510, 256);
         this.cancelBtn.Name = "cancelBtn";
         this.cancelBtn.Size = new System.Drawing.Size(75, 23);
         this.cancelBtn.TabIndex = 1;
         this.cancelBtn.Text = "&Cancel";
         this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
         // 
         // okBtn
         // 
         this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.okBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.okBtn.Location = new System.Drawing.Point(429, 256);
         this.okBtn.Name = "okBtn";
         this.okBtn.Size = new System.Drawing.Size(75, 23);
         this.okBtn.TabIndex = 0;
         this.okBtn.Text = "&OK";
         this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
         // 
         // clearButton
         // 
         this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.clearButton.Location = new System.Drawing.Point(429, 179);
         this.clearButton.Name = "clearButton";
         this.clearButton.Size = new System.Drawing.Size(66, 23);
         this.clearButton.TabIndex = 14;
         this.clearButton.Text = "&Delete";
         this.clearButton.UseVisualStyleBackColor = true;
         this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
         // 
         // toolConfigurationGroupbox
         // 
         this.toolConfigurationGroupbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.toolConfigurationGroupbox.Controls.Add(this.checkBoxAbsolutePath);
         this.toolConfigurationGroupbox.Controls.Add(this.buttonNew);
         this.toolConfigurationGroupbox.Controls.Add(this.openButton);
         this.toolConfigurationGroupbox.Controls.Add(this.manageIdeButton);
         this.toolConfigurationGroupbox.Controls.Add(this.clearButton);
         this.toolConfigurationGroupbox.Controls.Add(this.workDirLabel);
         this.toolConfigurationGroupbox.Controls.Add(this.browseButton);
         this.toolConfigurationGroupbox.Controls.Add(this.workDirTextBox);
         this.toolConfigurationGroupbox.Controls.Add(this.argumentTextBox);
         this.toolConfigurationGroupbox.Controls.Add(this.argumentsLabel);
         this.toolConfigurationGroupbox.Controls.Add(this.descriptionTextBox);
         this.toolConfigurationGroupbox.Controls.Add(this.descriptionLabel);
         this.toolConfigurationGroupbox.Controls.Add(this.ideConfigComboBox);
         this.toolConfigurationGroupbox.Controls.Add(this.ideConfigLabel);
         this.toolConfigurationGroupbox.Location = new System.Drawing.Point(18, 12);
         this.toolConfigurationGroupbox.Name = "toolConfigurationGroupbox";
         this.toolConfigurationGroupbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.toolConfigurationGroupbox.Size = new System.Drawing.Size(576, 209);
         this.toolConfigurationGroupbox.TabIndex = 52;
         this.toolConfigurationGroupbox.TabStop = false;
         this.toolConfigurationGroupbox.Text = " Configuration Properties";
         // 
         // checkBoxAbsolutePath
         // 
         this.checkBoxAbsolutePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.checkBoxAbsolutePath.AutoSize = true;
         this.checkBoxAbsolutePath.Checked = true;
         this.checkBoxAbsolutePath.CheckState = System.Windows.Forms.CheckState.Checked;
         this.checkBoxAbsolutePath.Location = new System.Drawing.Point(479, 106);
         this.checkBoxAbsolutePath.Name = "checkBoxAbsolutePath";
         this.checkBoxAbsolutePath.Size = new System.Drawing.Size(91, 17);
         this.checkBoxAbsolutePath.TabIndex = 16;
         this.checkBoxAbsolutePath.Text = "absolute Path";
         this.checkBoxAbsolutePath.UseVisualStyleBackColor = true;
         this.checkBoxAbsolutePath.CheckedChanged += new System.EventHandler(this.checkBoxAbsolutePath_CheckedChanged);
         // 
         // buttonNew
         // 
         this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonNew.Location = new System.Drawing.Point(357, 179);
         this.buttonNew.Name = "buttonNew";
         this.buttonNew.Size = new System.Drawing.Size(66, 23);
         this.buttonNew.TabIndex = 15;
         this.buttonNew.Text = "Ne&w";
         this.buttonNew.UseVisualStyleBackColor = true;
         this.buttonNew.Click += new System.EventHandler(this.ButtonNew_Click);
         // 
         // openButton
         // 
         this.openButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.openButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.openButton.Location = new System.Drawing.Point(501, 179);
         this.openButton.Name = "openButton";
         this.openButton.Size = new System.Drawing.Size(66, 23);
         this.openButton.TabIndex = 13;
         this.openButton.Text = "O&pen";
         this.openButton.Click += new System.EventHandler(this.openButton_Click);
         // 
         // manageIdeButton
         // 
         this.manageIdeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.manageIdeButton.Location = new System.Drawing.Point(501, 47);
         this.manageIdeButton.Name = "manageIdeButton";
         this.manageIdeButton.Size = new System.Drawing.Size(66, 23);
         this.manageIdeButton.TabIndex = 4;
         this.manageIdeButton.Text = "&Manage ...";
         this.manageIdeButton.UseVisualStyleBackColor = true;
         this.manageIdeButton.Click += new System.EventHandler(this.manageIdeButton_Click);
         // 
         // workDirLabel
         // 
         this.workDirLabel.AutoSize = true;
         this.workDirLabel.Location = new System.Drawing.Point(6, 82);
         this.workDirLabel.Name = "workDirLabel";
         this.workDirLabel.Size = new System.Drawing.Size(95, 13);
         this.workDirLabel.TabIndex = 8;
         this.workDirLabel.Text = "&Working Directory:";
         // 
         // browseButton
         // 
         this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.browseButton.Location = new System.Drawing.Point(501, 77);
         this.browseButton.Name = "browseButton";
         this.browseButton.Size = new System.Drawing.Size(66, 23);
         this.browseButton.TabIndex = 9;
         this.browseButton.Text = " &. . .";
         this.browseButton.UseVisualStyleBackColor = true;
         this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
         // 
         // workDirTextBox
         // 
         this.workDirTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.workDirTextBox.Location = new System.Drawing.Point(105, 79);
         this.workDirTextBox.Name = "workDirTextBox";
         this.workDirTextBox.Size = new System.Drawing.Size(390, 20);
         this.workDirTextBox.TabIndex = 10;
         this.workDirTextBox.TextChanged += new System.EventHandler(this.workDirTextBox_TextChanged);
         // 
         // argumentTextBox
         // 
         this.argumentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.argumentTextBox.Location = new System.Drawing.Point(105, 142);
         this.argumentTextBox.Name = "argumentTextBox";
         this.argumentTextBox.Size = new System.Drawing.Size(390, 20);
         this.argumentTextBox.TabIndex = 12;
         this.argumentTextBox.TextChanged += new System.EventHandler(this.argumentTextBox_TextChanged);
         // 
         // argumentsLabel
         // 
         this.argumentsLabel.AutoSize = true;
         this.argumentsLabel.Location = new System.Drawing.Point(6, 145);
         this.argumentsLabel.Name = "argumentsLabel";
         this.argumentsLabel.Size = new System.Drawing.Size(60, 13);
         this.argumentsLabel.TabIndex = 11;
         this.argumentsLabel.Text = "Ar&guments:";
         // 
         // descriptionTextBox
         // 
         this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.descriptionTextBox.Location = new System.Drawing.Point(105, 23);
         this.descriptionTextBox.Name = "descriptionTextBox";
         this.descriptionTextBox.Size = new System.Drawing.Size(390, 20);
         this.descriptionTextBox.TabIndex = 1;
         this.descriptionTextBox.TextChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
         // 
         // descriptionLabel
         // 
         this.descriptionLabel.AutoSize = true;
         this.descriptionLabel.Location = new System.Drawing.Point(6, 26);
         this.descriptionLabel.Name = "descriptionLabel";
         this.descriptionLabel.Size = new System.Drawing.Size(63, 13);
         this.descriptionLabel.TabIndex = 0;
         this.descriptionLabel.Text = "&Description:";
         // 
         // ideConfigComboBox
         // 
         this.ideConfigComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.ideConfigComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.ideConfigComboBox.FormattingEnabled = true;
         this.ideConfigComboBox.Items.AddRange(new object[] {
            torneTec.SystemDesk.Components.IdeAdapter.Properties.Resources.ComboBoxDefaultItem});
         this.ideConfigComboBox.Location = new System.Drawing.Point(105, 49);
         this.ideConfigComboBox.Name = "ideConfigComboBox";
         this.ideConfigComboBox.Size = new System.Drawing.Size(390, 21);
         this.ideConfigComboBox.TabIndex = 3;
         this.ideConfigComboBox.SelectedIndexChanged += new System.EventHandler(this.ideConfigComboBox_SelectedIndexChanged);
         // 
         // ideConfigLabel 
         // 
         this.ideConfigLabel.AutoSize = true;
         this.ideConfigLabel.Location = new System.Drawing.Point(6, 54);
         this.ideConfigLabel.Name = "ideConfigLabel";
         this.ideConfigLabel.Size = new System.Drawing.Size(28, 13);
         this.ideConfigLabel.TabIndex = 2;
         this.ideConfigLabel.Text = "&IDE:";  
         // 
         // ideProjectErrorProvider
         // 
         this.ideProjectErrorProvider.ContainerControl = this;
         // 
         // IdeProjectConfigurationForm
         // 
         this.AcceptButton = this.okBtn;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.cancelBtn;
         this.ClientSize = new System.Drawing.Size(608, 298);
         this.Controls.Add(this.toolConfigurationGroupbox);
         this.Controls.Add(this.helpBtn);
         this.Controls.Add(this.applyBtn);
         this.Controls.Add(this.cancelBtn);
         this.Controls.Add(this.okBtn);
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MaximumSize = new System.Drawing.Size(1500, 500);
         this.MinimizeBox = false;
         this.MinimumSize = new System.Drawing.Size(363, 332);
         this.Name = "IdeProjectConfigurationForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.Text = "IDE Project Configuration";
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HelpKey_KeyDown);
         this.toolConfigurationGroupbox.ResumeLayout(false);
         this.toolConfigurationGroupbox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ideProjectErrorProvider)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.Button helpBtn;
      private System.Windows.Forms.Button applyBtn;
      private System.Windows.Forms.Button cancelBtn;
      private System.Windows.Forms.Button okBtn;
      private System.Windows.Forms.Button clearButton;
      private System.Windows.Forms.GroupBox toolConfigurationGroupbox;
      private System.Windows.Forms.Label workDirLabel;
      private System.Windows.Forms.Button browseButton;
      private System.Windows.Forms.TextBox workDirTextBox;
      private System.Windows.Forms.TextBox argumentTextBox;
      private System.Windows.Forms.Label argumentsLabel;
      private System.Windows.Forms.TextBox descriptionTextBox;
      private System.Windows.Forms.Label descriptionLabel;
      private System.Windows.Forms.ComboBox ideConfigComboBox;
      private System.Windows.Forms.Label ideConfigLabel;
      private System.Windows.Forms.Button manageIdeButton;
      private System.Windows.Forms.Button openButton;
      private System.Windows.Forms.ErrorProvider ideProjectErrorProvider;
      private System.Windows.Forms.ToolTip ideWorkDirToolTip;
      private System.Windows.Forms.Button buttonNew;
      private System.Windows.Forms.CheckBox checkBoxAbsolutePath;
   }
}
