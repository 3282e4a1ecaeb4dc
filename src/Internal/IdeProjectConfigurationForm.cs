namespace torneTec.SystemDesk.Components.IdeAdapter.Internal
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.IO;
   using System.Windows.Forms;
   using torneTec.SystemDesk.Components.IdeAdapter.Messages;
   using torneTec.SystemDesk.Components.IdeAdapter.Properties;
   using torneTec.SystemDesk.Components.PreferenceManager;
   using torneTec.SystemDesk.Core;
   using torneTec.SystemDesk.Entities.EcuConfigurations;
   using torneTec.SystemDesk.Entities.Simulations;
   using torneTec.SystemDesk.Entities.Systems;
   using torneTec.SystemDesk.Entities.EntityFoundation.Core;
   using torneTec.SystemDesk.Entities.SoftwareSystems.IdeConfiguration;

   /// <summary>
   /// Class that implements the specific IDE Project Configuration window
   /// </summary>
   public partial class IdeProjectConfigurationForm : Form
   {
      //// ################################ ATTRIBUTIES ##################################################################   
      #region ATTRIBUTIES

      /// <summary>
      /// Reference to the IDE adapter part of this plugin.
      /// </summary>
      private IdeAdapterPart ideAdapter;

      /// <summary>
      /// Backing for list of IDE configurations
      /// </summary>
      private IdeConfigurationList ideConfigList;

      /// <summary>
      /// Backing for the edited IDE project configuration
      /// </summary>
      private IdeProjectConfig ideProjectConfig;

      /// <summary>
      /// Reference to the IDE configuration that is executed.
      /// </summary>
      private IdeConfiguration ideConfig;

      /// <summary>
      /// Flag that is true when the values of the control have been modified and the Apply button was not pressed
      /// </summary>
      private bool isModified;

      /// <summary>
      /// Backing for selected IDE 
      /// </summary>
      private int selectedIdeItem;

      /// <summary>
      /// Entity object 
      /// </summary>
      private BaseElement entityObject;

      /// <summary>
      /// System path without file.xml
      /// </summary>
      private string systemPath = string.Empty;

      #endregion ATTRIBUTIES


      //// ################################ CONSTRUCTOR ##################################################################   
      #region CONSTRUCTOR

      /// <summary>
      /// Initializes a new instance of the <see cref="IdeProjectConfigurationForm"/> class. 
      /// </summary>
      /// <param name="config">The IDE project configuration that should be edited.</param>
      /// <param name="entityObject">The entity object that should be edited.</param>
      /// <param name="ideAdapterPart">Reference to the IDE adapter of this plugin.</param>
      public IdeProjectConfigurationForm(IdeProjectConfig config, BaseElement entityObject, IdeAdapterPart ideAdapterPart)
         : base()
      {
         this.InitializeComponent();
         this.entityObject = entityObject;
         this.ideAdapter = ideAdapterPart;

         // A null config leaves the controls disabled, and only New remains available if the
         // entity is writable.
         if (config == null)
         {
            this.ActivateControls(false);
            this.DisableConfigurationForValues();
         }
         else
         {
            this.ActivateControls(true);
            this.ideProjectConfig = config;
            this.InitializeControls();
         }
      }

      #endregion CONSTRUCTOR


      //// ################################ METHODS ######################################################################   
      #region METHODS

      /// <summary>
      /// Initializes controls of dialog.
      /// </summary>
      public void InitializeControls()
      {
         this.selectedIdeItem = 0;

         this.openButton.Enabled = this.CheckControls(false);

         // Load list of IDE configurations
         if (this.entityObject is EcuConfiguration)
         {
            // Only a direct SystemValue owner supplies systemPath. Otherwise it keeps its previous
            // value.
            object ecuOwner = ((EcuConfiguration)this.entityObject).Owner; // ECU configurations / proto system value / system confg to get system value object directly
            if (ecuOwner != null && ecuOwner is SystemValue && ((SystemValue)ecuOwner).IdeProjectConfigData != null)
            {
               this.systemPath = ((SystemValue)ecuOwner).IdeProjectConfigData.WorkingDirectory;
            }
         }
         else if(this.entityObject is Vpu)
         {
            object vpuOwner = ((Vpu)this.entityObject).Owner; // Vpu / ECI / SIL-ECI / SIL-FC to get system value object directly
            if (vpuOwner != null && vpuOwner is SystemValue && ((SystemValue)vpuOwner).IdeProjectConfigData != null)
            {
               this.systemPath = ((SystemValue)vpuOwner).IdeProjectConfigData.WorkingDirectory;
            }
         }

         this.ideConfigList = new IdeConfigurationList();
         this.LoadListOfIdeConfiguration();

         //// Set entities from deserialization
         this.IdeProjectConfigData = this.ideProjectConfig;
         // This runs last so that a read-only synchronized entity ends up locked even after the
         // setter's events re-enabled Apply.
         this.DisableConfigurationForValues();
      }

      /// <summary>
      /// Gets or sets the <see cref="IdeProjectConfig"/>.
      /// </summary>
      internal IdeProjectConfig IdeProjectConfigData
      {
         get
         {
            // The getter writes the trimmed control values back into the held object and returns
            // that same instance. Reading it therefore changes ideProjectConfig, and it throws
            // when that field is null.
            this.ideProjectConfig.Description = this.descriptionTextBox.Text.Trim();
            this.ideProjectConfig.ImplementedToolConfiguration = this.ideConfigComboBox.Text;
            this.ideProjectConfig.WorkingDirectory = this.workDirTextBox.Text.Trim();
            this.ideProjectConfig.Arguments = this.argumentTextBox.Text.Trim();

            return this.ideProjectConfig;
         }

         set
         {
            this.ideProjectConfig = value;

            // Set description
            this.descriptionTextBox.Text = this.ideProjectConfig.Description;

            // Check IDE configurations
            if (this.CheckIdeConfig() == false && this.ideAdapter != null)
            {
               RawMessage message = new WrongIdeConfigurationDataErrorMessage(this.ideProjectConfig.ImplementedToolConfiguration);
               DialogResultCode result = message.Submit().Display().DialogResult;
               if (result == DialogResultCode.Yes)
               {
                  this.ideAdapter.RpPreference.OpenDialog(torneTec.SystemDesk.Components.IdeAdapter.Properties.Resources.TreeNodeName);
               }
            }

            // Set toolConfiguration Name
            this.ideConfigComboBox.SelectedIndex = this.selectedIdeItem; // removing text "ComboBoxDefaultItem" if tools exist in IDE-manager

            // Set working directory
            this.workDirTextBox.Text = this.ideProjectConfig.WorkingDirectory;

            // Check if absolute
            this.checkBoxAbsolutePath.Checked = IsAbsolute(this.workDirTextBox.Text);

            // Set arguments     
            this.argumentTextBox.Text = this.ideProjectConfig.Arguments;

            // tooltip for working directory
            this.ideWorkDirToolTip.SetToolTip(this.workDirTextBox, this.workDirTextBox.Text);
         }
      }

      /// <summary>
      /// Gets or sets the modified value of the control.
      /// </summary>
      private bool IsModified
      {
         get
         {
            return this.isModified;
         }

         set
         {
            this.isModified = value;
            this.applyBtn.Enabled = this.isModified;
         }
      }

      /// <summary>
      /// Loads a list with the IDE configurations that are loaded in the IDE-manager.
      /// </summary>
      private void LoadListOfIdeConfiguration()
      {
         if (this.ideConfigList == null)
         {
            this.ideConfigList = new IdeConfigurationList();
         }

         this.ideConfigList.Clear();
         this.ideConfigList.FillConfigList();

         string[] configAsArray = this.ideConfigList.GetIdeConfigurationListAsArrayOfStrings();
         // The items are replaced only when the manager returns configurations. Otherwise the
         // placeholder from the designer stays as the single item.
         if (configAsArray.Length != 0)
         {
            this.ideConfigComboBox.Items.Clear();
            this.ideConfigComboBox.Items.Add(Resources.ComboBoxDefaultItem);
            this.ideConfigComboBox.Items.AddRange(configAsArray);
         }

         // The stored index may be larger than a list that shrank after the manager dialog, so it
         // falls back to the placeholder.
         if (this.selectedIdeItem >= this.ideConfigComboBox.Items.Count)
         {
            this.selectedIdeItem = 0;
         }

         this.ideConfigComboBox.SelectedIndex = this.selectedIdeItem;
      }

      /// <summary>
      /// Checks the IDE configuration of the deserialized IDE project configuration.
      /// </summary>
      /// <returns>True, if IDE configuration is loaded in the IDE-manager.</returns>
      private bool CheckIdeConfig()
      {
         bool result = false;

         // If IDE configuration is not implemented, return true
         if (this.ideProjectConfig.ImplementedToolConfiguration == null ||
             this.ideProjectConfig.ImplementedToolConfiguration == Resources.ComboBoxDefaultItem)
         {
            return true;
         }

         // IDE configuration is implemented: load configuration in IDE manager an check if it is loaded.
         this.LoadListOfIdeConfiguration();
         // A list whose first entry is the placeholder is treated as holding no real
         // configurations, and the result stays false.
         if (this.ideConfigList != null && this.ideConfigList.Count != 0 && this.ideConfigList[0].Name != Resources.ComboBoxDefaultItem)
         {
            string[] configAsArray = this.ideConfigList.GetIdeConfigurationListAsArrayOfStrings();

            // Counting starts at 1 because index 0 of the combo box holds the default placeholder
            // item. selectedIdeItem therefore points at the matching combo entry.
            int count = 1;
            foreach (string configItem in configAsArray)
            {
               if (configItem == this.ideProjectConfig.ImplementedToolConfiguration)
               {
                  result = true;
                  this.selectedIdeItem = count;
               }

               count++;
            }

            if (!result)
            {
               // show provider
               this.ideProjectErrorProvider.SetError(this.ideConfigComboBox, Resources.WrongIdeProjectConfigurationCaption);
               // A negative padding pulls the error icon inside the combo box, next to the Manage
               // button.
               this.ideProjectErrorProvider.SetIconPadding(this.ideConfigComboBox, -35);

               // show wrong IDEs in combo box, too, and keep them selected.
               this.selectedIdeItem = this.ideConfigComboBox.Items.Add(this.ideProjectConfig.ImplementedToolConfiguration);
               this.ideConfigComboBox.Text = this.ideProjectConfig.ImplementedToolConfiguration;
            }
         }

         return result;
      }

      /// <summary>
      /// Checks the value in the combo box
      /// </summary>
      /// <param name="showProvider">If set to <c>true</c> show error provider.</param>
      /// <returns>True, if check is fine.</returns>
      private bool CheckControls(bool showProvider)
      {
         // This also clears the error set by CheckIdeConfig, so the first text change removes the
         // marker for an unknown IDE.
         this.ideProjectErrorProvider.Clear();

         // Check configuration name
         if (this.ideConfigComboBox.Text == Resources.ComboBoxDefaultItem)
         {
            if (showProvider)
            {
               this.ideProjectErrorProvider.SetError(this.ideConfigComboBox, Resources.WrongIdeConfiguration);
               this.ideProjectErrorProvider.SetIconPadding(this.ideConfigComboBox, -35);
               this.ideConfigComboBox.Focus();
            }

            return false;
         }

         return true;
      }

      /// <summary>
      /// Takes the IDE configuration from the controls and opens the IDE with the command line properties.
      /// </summary>
      private void OpenIdeFromControl()
      {
         // Execute IDE
         this.ideConfig = this.ideConfigList.GetIdeConfiguration(this.ideProjectConfig.ImplementedToolConfiguration);
         if (this.ideConfig != null)
         {
            // A non-empty systemPath always overrides the entity's own working directory as the
            // start folder.
            string startDirectory = this.MakeAbsolute(this.IdeProjectConfigData.WorkingDirectory, this.entityObject);
            if (!string.IsNullOrEmpty(this.systemPath))
            {
               startDirectory = this.systemPath;
            }

            // Execute gets an empty string rather than null.
            if (string.IsNullOrEmpty(startDirectory))
            {
               startDirectory = string.Empty;
            }

            this.ideConfig.Execute(startDirectory, this.ideProjectConfig.Arguments);
         }
      }

      /// <summary>
      /// Sets the status of the controls in the dialog.
      /// </summary>
      /// <param name="status">Status of the controls.</param>
      private void ActivateControls(bool status)
      {
         foreach (Control control in this.toolConfigurationGroupbox.Controls)
         {
            if (control == this.buttonNew)
            {
               // New follows the writability of the synchronized property instead of the requested
               // status, so it stays usable after Delete.
               if ((bool)this.entityObject.CheckIsSynchronizedPropertyWritable())
               {
                  control.Enabled = true;
               }
               else
               {
                  control.Enabled = false;
               }
            }
            else
            {
               control.Enabled = status;
            }
         }
      }

      /// <summary>
      /// Disables all configuration buttons if object is synchronized
      /// </summary>
      private void DisableConfigurationForValues()
      {
         // Disable configuration watches for values
         if (!(bool)this.entityObject.CheckIsSynchronizedPropertyWritable())
         {
            this.ActivateControls(false);
            this.applyBtn.Enabled = false;
            this.okBtn.Enabled = false;
            this.buttonNew.Enabled = false;
         }
      }

      /// <summary>
      /// Handles the Click event of the ButtonNew control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void ButtonNew_Click(object sender, EventArgs e)
      {
         //// Load standard config settings with error provider
         this.ideProjectConfig = new IdeProjectConfig(this.entityObject);
         this.ActivateControls(true);
         this.InitializeControls();
      }

      /// <summary>
      /// Handles the Click event of the clearButton control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void clearButton_Click(object sender, EventArgs e)
      {
         // Clear values IDE projects settings
         this.ideProjectConfig = null;
         this.descriptionTextBox.Text = string.Empty;
         // Index 0 is the placeholder, so after Delete the Open button gets disabled through
         // SelectedIndexChanged.
         this.ideConfigComboBox.SelectedIndex = 0;
         this.workDirTextBox.Text = string.Empty;
         this.argumentTextBox.Text = string.Empty;
         this.ActivateControls(false);
         this.IsModified = true;
      }

      /// <summary>
      /// Handles the SelectedIndexChanged event of the ideConfigComboBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void ideConfigComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         this.IsModified = true;
         this.openButton.Enabled = this.CheckControls(false);
      }

      /// <summary>
      /// Handles the Click event of the manageIdeButton control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void manageIdeButton_Click(object sender, EventArgs e)
      {
         // Open default dialog of the IDE-Manager
         if (this.ideAdapter != null)
         {
            // The list is reloaded after this call so that configurations added or removed in the
            // manager appear in the combo box.
            this.ideAdapter.RpPreference.OpenDialog(Resources.TreeNodeName);
         }

         // After dialog is closed update IDE list 
         this.LoadListOfIdeConfiguration();
         this.ideConfigComboBox.Focus();
      }

      /// <summary>
      /// Handles the SelectedIndexChanged event of the ConfigComboBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void vcConfigComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         this.IsModified = true;
         this.openButton.Enabled = this.CheckControls(false);
      }

      /// <summary>
      /// Handles the Click event of the manageVCButton control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void manageVCButton_Click(object sender, EventArgs e)
      {
         // Open default dialog of the version control preferences
         if (this.ideAdapter != null)
         {
            this.ideAdapter.RpPreference.OpenDialog(Resources.VersionControlTreeNodeName);
         }
      }

      /// <summary>
      /// Handles the TextChanged event of the workDirTextBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void workDirTextBox_TextChanged(object sender, EventArgs e)
      {
         this.IsModified = true;
         this.openButton.Enabled = this.CheckControls(false);
         this.checkBoxAbsolutePath.Checked = IsAbsolute(this.workDirTextBox.Text);
      }

      /// <summary>
      /// Handles the Click event of the browseButton control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void browseButton_Click(object sender, EventArgs e)
      {
         // Open folder browser dialog
         using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
         {
            // Configure folder browser dialog
            folderDialog.Description = Resources.FolderBrowserDialogDescription;

            // Determine start directory
            string startDirectory = this.IdeProjectConfigData.WorkingDirectory;
            if (!string.IsNullOrEmpty(this.systemPath))
            {
               startDirectory = this.systemPath;
            }

            if (string.IsNullOrEmpty(startDirectory))
            {
               startDirectory = string.Empty;
            }
            
            // Backup former value of check box
            bool absolutePath = this.checkBoxAbsolutePath.Checked;

            // Show absolute path in folderDialog
            folderDialog.SelectedPath = this.MakeAbsolute(this.workDirTextBox.Text, this.entityObject);
            DialogResult result = folderDialog.ShowDialog();

            // Set name of selected folder
            if (result == DialogResult.OK)
            {
               this.workDirTextBox.Text = folderDialog.SelectedPath;

               // Set check box due to former value, because TextChanged() switches it
               this.checkBoxAbsolutePath.Checked = absolutePath;

               // Switch workDir if check box was set
               this.SwitchWorkDir();
               this.IsModified = true;
            }
         }
      }

      /// <summary>
      /// Handles the TextChanged event of the DescriptionTextBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void descriptionTextBox_TextChanged(object sender, EventArgs e)
      {
         this.IsModified = true;
      }

      /// <summary>
      /// Handles the TextChanged event of the argumentTextBox control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void argumentTextBox_TextChanged(object sender, EventArgs e)
      {
         this.IsModified = true;
         this.openButton.Enabled = this.CheckControls(false);
      }

      /// <summary>
      /// Handles the Click event of the openButton control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void openButton_Click(object sender, EventArgs e)
      {
         // Open is blocked while the placeholder is selected, and the error is shown on the combo
         // box.
         if (this.CheckControls(true) == false)
         {
            this.openButton.Enabled = false;
            return;
         }

         // This reads the controls into the config before launching, so Open uses unsaved edits
         // without applying them.
         this.ideProjectConfig = this.IdeProjectConfigData;

         this.OpenIdeFromControl();
      }

      /// <summary>
      /// Handles the Click event of the applyBtn control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void applyBtn_Click(object sender, EventArgs e)
      {
         // Set modified flag to false if someone occurs
         this.IsModified = false;

         // Get configuration from controls
         if (this.ideProjectConfig != null)
         {
            this.ideProjectConfig = this.IdeProjectConfigData;
         }

         // Set the IDE project configuration
         this.SetIdeProjectConfig(this.entityObject, this.ideProjectConfig);
      }
      
      /// <summary>
      /// Stores the IDE project configuration on the element; null clears it.
      /// </summary>
      /// <param name="element">The element that holds the configuration.</param>
      /// <param name="config">The configuration to store.</param>
      private void SetIdeProjectConfig(BaseElement element, IdeProjectConfig config)
      {
         element.IdeProjectConfigData = config;
      }

      /// <summary>
      /// Handles the Click event of the okBtn control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void okBtn_Click(object sender, EventArgs e)
      {
         // OK applies the changes before closing, so it stores the same values as Apply.
         this.applyBtn_Click(sender, e);

         // Close dialog
         this.Close();
      }

      /// <summary>
      /// Handles the Click event of the cancelBtn control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void cancelBtn_Click(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Handles the Click event of the helpBtn control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void helpBtn_Click(object sender, EventArgs e)
      {
         // These constants identify the help topic and page to open.
         const int TopicId = 98;
         const int DialogPage = 100;
         const int PluginPage = 2;
         IHelpContext helpContext = HelpManager.CreateHelpContext(TopicId, DialogPage, PluginPage);
         if (helpContext != null)
         {
            helpContext.Show();
         }
      }

      /// <summary>
      /// Handles the CheckedChanged event of this.CheckBoxAbsolutePath 
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
      private void checkBoxAbsolutePath_CheckedChanged(object sender, EventArgs e)
      {
         this.SwitchWorkDir();
      }

      /// <summary>
      /// Switches the workDir between absolute and relative paths.
      /// </summary>
      private void SwitchWorkDir()
      {
         // Switch between absolute and relative path 
         if (checkBoxAbsolutePath.Checked)
         {
            // Each branch converts only when the path is in the other form, so setting the
            // checkbox programmatically does not convert twice.
            if (!IsAbsolute(workDirTextBox.Text))
            {
               workDirTextBox.Text =
                  MakeAbsolute(workDirTextBox.Text, this.entityObject);
            }
         }
         else
         {
            if (IsAbsolute(workDirTextBox.Text))
            {
               workDirTextBox.Text =
                  MakeRelative(workDirTextBox.Text, this.entityObject);
            }
         }
      }

      /// <summary>
      /// Checks if the specified path is absolute.
      /// </summary>
      /// <param name="path">The path to check.</param>
      /// <returns>
      /// true if path is absolute, otherwise false
      /// </returns>
      private static bool IsAbsolute(string path)
      {
         if (path != null)
         {
            // Any volume separator, such as "C:", counts as absolute. UNC and rooted paths without
            // a drive letter count as relative. Null and empty count as relative.
            if (path.Contains(Path.VolumeSeparatorChar.ToString()))
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Gets the path of the system-entity, one node up.
      /// </summary>
      /// <param name="projectConfigWorkingDirectory">The working directory from the ecu configuration.</param>
      /// <param name="entity">The calling entity.</param>
      /// <returns>
      /// The directory name.
      /// </returns>
      internal static string GetStartDirectory(string projectConfigWorkingDirectory, BaseElement entity)
      {
         // The working directory is resolved against the project root first. For an ECU
         // configuration or a Vpu, the system's and the ECU's working directories are then layered
         // on top.
         string solutionDirectory = MakeAbsolute(projectConfigWorkingDirectory, EnvironmentManager.ProjectRoot);

         // ECU configuration could have an own project configuration. If so, memorize the systems working directory
         if (entity is EcuConfiguration && entity.Owner != null && entity.Owner.Owner != null && entity.Owner.Owner.Owner != null && entity.Owner.Owner.Owner is SystemValue)
         {
            IdeProjectConfig ecuProjectConfigData = ((SystemValue)entity.Owner.Owner.Owner).IdeProjectConfigData;
            if (ecuProjectConfigData != null)
            {
               // A relative system working directory is resolved under the project-based
               // directory. An absolute one replaces it.
               solutionDirectory = MakeAbsolute(ecuProjectConfigData.WorkingDirectory, solutionDirectory);
            }
         }

         // Memorize the systems working directory including the ecus working directory as this should be the default for relative paths
         if (entity is Vpu)
         {
            Vpu vpu = (Vpu)entity;
            SystemValue systemValue = vpu.OwnerSystemValue;
            EcuConfiguration ecuConfiguration = vpu.EcuConfiguration;

            // OwnerSystemValue and EcuConfiguration are dereferenced without a null check.
            if (systemValue.IdeProjectConfigData != null)
            {
               // Path.Combine drops the left side when the right side is rooted, so an absolute
               // system or ECU directory wins here as well.
               solutionDirectory = Path.Combine(solutionDirectory, systemValue.IdeProjectConfigData.WorkingDirectory);
            }

            if (ecuConfiguration.IdeProjectConfigData != null)
            {
               solutionDirectory = Path.Combine(solutionDirectory, ecuConfiguration.IdeProjectConfigData.WorkingDirectory);
            }
         }

         return solutionDirectory;
      }

      /// <summary>
      /// Makes the absolute path relative.
      /// </summary>
      /// <param name="path">The path that should be converted.</param>
      /// <param name="entity">The entity.</param>
      /// <returns>Relative path.</returns>
      private string MakeRelative(string path, BaseElement entity)
      {
         // An empty working directory makes the base the entity's own start directory, so paths
         // are relative to it.
         return MakeRelative(path, GetStartDirectory("", entity));
      }

      /// <summary>
      /// Makes the absolute path relative.
      /// </summary>
      /// <param name="path">The path that should be converted.</param>
      /// <param name="baseDirectory">The base directory for the relative path.</param>
      /// <returns>Relative path.</returns>
      private static string MakeRelative(string path, string baseDirectory)
      {
         string relativePath;

         try
         {
            // Both inputs go through Uri so that the comparison works on local file-system paths.
            // A path Uri cannot parse raises UriFormatException, and the catch below then returns
            // the input path unchanged.
            string baseLocalPath = new Uri(baseDirectory).LocalPath;
            // A trailing separator is appended so that the last folder of the path counts as a
            // full segment and can match a base folder of the same name.
            string localPath = new Uri(path + Path.DirectorySeparatorChar).LocalPath;

            // Both sides are lower-cased and end in exactly one separator, so the match ignores
            // case and a trailing slash.
            string baseForCompare = baseLocalPath.ToLowerInvariant().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string pathForCompare = localPath.ToLowerInvariant().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

            // lastSharedSeparator ends on the index of the last separator that both paths share.
            // Example: base C:\a\b against path C:\a\c gives baseForCompare "c:\a\b\" and
            // pathForCompare "c:\a\c\". The characters match up to index 4, so
            // lastSharedSeparator = 4.
            int lastSharedSeparator = 0;
            for (int i = 0; i < Math.Min(pathForCompare.Length, baseForCompare.Length); i++)
            {
               if (baseForCompare[i] != pathForCompare[i])
               {
                  break;
               }
               else if (baseForCompare[i] == Path.DirectorySeparatorChar)
               {
                  lastSharedSeparator = i;
               }
            }

            // Each base folder after the common prefix needs one "..". In the example,
            // baseForCompare.Substring(5) is "b\", which splits into 2 pieces, so
            // backtrackCount = 1.
            int backtrackCount = baseForCompare.Substring(lastSharedSeparator + 1).Split(Path.DirectorySeparatorChar).Length - 1;

            // fix for path relative to current directory
            if (lastSharedSeparator >= localPath.Length)
            {
               lastSharedSeparator = localPath.Length - 1;
            }

            if (lastSharedSeparator < 0)
            {
               lastSharedSeparator = 0;
            }

            // This keeps the unshared tail of the original-case path. In the example it is "c\".
            localPath = localPath.Substring(lastSharedSeparator + 1);

            // A volume separator left in the tail means the two paths share no drive, so the
            // absolute path is returned as it is.
            if (localPath.Contains(Path.VolumeSeparatorChar.ToString()))
            {
               relativePath = path;
            }
            else
            {
               string backtrack = string.Empty;
               for (int i = 0; i < backtrackCount; i++)
               {
                  // Each "..\" is prepended. In the example this builds "..\c\", and the trim then
                  // gives "..\c".
                  backtrack = ".." + Path.DirectorySeparatorChar + backtrack;
               }
               localPath = backtrack + localPath;

               relativePath = localPath.TrimEnd(Path.DirectorySeparatorChar);
            }
         }
         catch (UriFormatException)
         {
            relativePath = path;
         }

         return relativePath;
      }

      /// <summary>
      /// Makes the specified relative path absolute.
      /// </summary>
      /// <param name="path">The relative path.</param>
      /// <param name="entity">The entity.</param>
      /// <returns>Absolute path.</returns>
      internal string MakeAbsolute(string path, BaseElement entity)
      {
         // This resolves against the same start directory as MakeRelative, so a round trip through
         // the checkbox gives back the same folder.
         return MakeAbsolute(path, GetStartDirectory("", entity));
      }

      /// <summary>
      /// Makes the specified relative path absolute.
      /// </summary>
      /// <param name="path">The relative path.</param>
      /// <param name="basePath">The base path.</param>
      /// <returns>Absolute path.</returns>
      internal static string MakeAbsolute(string path, string basePath)
      {
         // An absolute input only loses its trailing separator, and basePath is not used.
         if (IsAbsolute(path))
         {
            return path.TrimEnd(Path.DirectorySeparatorChar);
         }
         
         // The separator appended to basePath makes Uri treat its last folder as a directory.
         // Without it, new Uri(uri1, path) would replace that folder instead of descending into
         // it. Example: base C:\p with "src" gives C:\p\src.
         Uri uri1 = new Uri(basePath + Path.DirectorySeparatorChar);
         Uri uri2 = new Uri(uri1, path);

         // The trailing separator is trimmed so that results compare and display the same way as
         // the typed paths.
         return uri2.LocalPath.TrimEnd(Path.DirectorySeparatorChar);
      }

      /// <summary>
      /// Handles the KeyDown event of the form.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
      private void HelpKey_KeyDown(object sender, KeyEventArgs e)
      {
         // Handle shortcut for help dialog
         if (e.KeyCode == Keys.F1)
         {
            // F1 is caught at form level because KeyPreview is on, and it reuses the Help button
            // handler.
            this.helpBtn_Click(null, null);
         }
      }
      #endregion METHODS
   }
}
