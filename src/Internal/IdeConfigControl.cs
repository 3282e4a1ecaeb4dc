using System;
using System.IO;
using System.Windows.Forms;
using torneTec.SystemDesk.Components.IdeAdapter.Messages;
using torneTec.SystemDesk.Components.IdeAdapter.Properties;
using torneTec.SystemDesk.Components.PreferenceManager.ExportedTypes;
using torneTec.SystemDesk.Core;

namespace torneTec.SystemDesk.Components.IdeAdapter.Internal
{
	/// <summary>
	///     The control of specifying information about IDE configuration in the Preference Manager
	/// </summary>
	internal partial class IdeConfigControl : ConfigurationBaseControl // Needed for the Preference Manager, add Help, Apply, OK, Cancel callbacks
	{
		#region MemberVariables

		private IdeConfigurationList configList;
		private IdeConfiguration ideConfig;
		private readonly IPreference rpPreference;
		private bool isModified;
		private bool isNewConfig;
		private bool isNameChanged;
		private int selectedItem;
		private int selectedCategory;
		private bool canClose;

		#endregion

		#region Construction

		// constructor

		public IdeConfigControl(string controlDescription, IPreference rpPreference) : base(controlDescription) // The base constructor specifies the string that is shown at the tree control
		{
			this.rpPreference = rpPreference;
			InitializeComponent();

			configList = null;
			ideConfig = null;
			isModified = false;
			HelpButtonEnabled = true;
			this.rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
			isNewConfig = false;
			selectedItem = 0;
			selectedCategory = 0;
		}

		internal IdeConfiguration IdeConfigurationData
		{
			set
			{
				ideConfig = value;

				customNameTextBox.Text = ideConfig.Name;
				descriptionTextBox.Text = ideConfig.Description;
				// The category is mapped to the index order of toolCategoryComboBox: 0 "-none-", 1
				// "MATLAB", 2 "Others". Any other stored category shows as index 0.
				if (ideConfig.Category == Resources.Category_MATLAB)
					selectedCategory = 1;
				else if (ideConfig.Category == Resources.Category_others)
					selectedCategory = 2;
				else
					selectedCategory = 0;
				executableTextBox.Text = ideConfig.Executable;
				commandTextBox.Text = ideConfig.Command;
				// Setting the index raises toolCategoryComboBox_SelectedIndexChanged, which
				// validates and marks the page modified.
				toolCategoryComboBox.SelectedIndex = selectedCategory;
			}
			get
			{
				// Reading this property writes the trimmed field values back into the same
				// ideConfig object and returns it. Every read therefore changes the stored entry.
				ideConfig.Name = customNameTextBox.Text.Trim();
				ideConfig.Description = descriptionTextBox.Text.Trim();
				ideConfig.Category = toolCategoryComboBox.Text;
				ideConfig.Executable = executableTextBox.Text.Trim();
				ideConfig.Command = commandTextBox.Text.Trim();

				return ideConfig;
			}
		}

		#endregion

		#region EventHandlers

		// For each control that is displayed in the Preference Manager configuration control its default event should be connected with the following eventhandling method

		private void ideConfigurationsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var comboBox = sender as ComboBox;
			// The placeholder item only exists while nothing is selected. It is removed once a
			// real entry is chosen so that combo and list indexes line up.
			if (comboBox != null && comboBox.Text != Resources.ComboBoxDefaultItem)
			{
				if (comboBox.Items.Contains(Resources.ComboBoxDefaultItem))
					comboBox.Items.Remove(Resources.ComboBoxDefaultItem);

				// The combo index is used directly as the list index. This relies on the combo
				// items being filled in configList order by UpdateControl.
				ideConfig = configList[comboBox.SelectedIndex];
				IdeConfigurationData = ideConfig;

				deleteButton.Enabled = true;
				if (ideConfig.Executable != null &&
				    !string.IsNullOrEmpty(ideConfig.Executable.Trim()))
					openButton.Enabled = true;
				else
					openButton.Enabled = false;
			}
			else
				ResetControl(false);
			// Loading an entry writes every text box and raises their change handlers. The entry
			// counts as unmodified again only after it has been loaded.
			isModified = false;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
			isNewConfig = false;
			selectedItem = ideConfigurationsComboBox.SelectedIndex;
		}

		private void newButton_Click(object sender, EventArgs e)
		{
			int counter = 0;

			// Pending edits of the current entry must be stored or rejected first. If validation
			// fails, no new entry is created and the user stays on the invalid one. New already
			// added the entry to the list, so, as in Apply, it is overwritten in place.
			isNewConfig = false;
			if (!ApplyData())
				return;

			// Try "IdeConfiguration1", "IdeConfiguration2" and so on until a name is free, so the
			// default name never collides. For example, if 1 and 2 exist, the new entry is
			// "IdeConfiguration3".
			do
				counter++;
			while (configList.GetIdeConfiguration("IdeConfiguration" + counter) != null);

			ideConfig = new IdeConfiguration("IdeConfiguration" + counter, string.Empty, Resources.ComboBoxDefaultItem,
				string.Empty, string.Empty);
			configList.Add(ideConfig);

			// Items.Add returns the new index, and selecting it raises SelectedIndexChanged. That
			// handler loads the entry and clears isNewConfig, so the flags below must be set after
			// this line.
			ideConfigurationsComboBox.SelectedIndex = ideConfigurationsComboBox.Items.Add(ideConfig.Name);
			UpdateControl();
			// Clears and enables the fields, then restores the generated name. The text changes
			// mark the page modified, so isModified is reset afterwards while the preference flag
			// stays true.
			ResetControl(true);
			customNameTextBox.Text = ideConfig.Name;
			selectedCategory = 0;


			isNewConfig = true;
			isModified = false;
			openButton.Enabled = false;
			deleteButton.Enabled = true;

			rpPreference.PreferencesModified = true; // Is needed for the help button, false if nothing modified, true if something was modified		
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			if (ideConfigurationsComboBox.SelectedIndex >= 0 &&
			    ideConfigurationsComboBox.SelectedIndex <= configList.Count)
				configList.RemoveAt(ideConfigurationsComboBox.SelectedIndex);
			selectedItem = 0;
			UpdateControl();
			rpPreference.PreferencesModified = true; // Is needed for the help button, false if nothing modified, true if something was modified
		}

		private void customNameTextBox_TextChanged(object sender, EventArgs e)
		{
			isModified = true;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified

			// A name counts as changed only while it differs from the name stored in the current
			// entry.
			if (sender is TextBox && ideConfig.Name != ((TextBox) sender).Text)
				isNameChanged = true;
			else
				isNameChanged = false;
		}

		private void descriptionTextBox_TextChanged(object sender, EventArgs e)
		{
			isModified = true;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
		}

		private void toolCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var comboBox = sender as ComboBox;
			// Choosing the placeholder text reverts to the previously selected category.
			if (comboBox != null && comboBox.Text == Resources.ComboBoxDefaultItem)
				toolCategoryComboBox.SelectedIndex = selectedCategory;

			selectedCategory = comboBox.SelectedIndex;

			CheckControl(false);

			isModified = true;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
		}

		private void executableTextBox_TextChanged(object sender, EventArgs e)
		{
			isModified = true;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified

			executableToolTip.SetToolTip(executableTextBox, executableTextBox.Text);
		}

		private void executableBrowseButton_Click(object sender, EventArgs e)
		{
			using (var openFileDialog = new OpenFileDialog())
			{
				openFileDialog.InitialDirectory = EnvironmentManager.ProjectRoot;
				// The browse dialog starts in the folder of the current executable, or in the
				// project root when none is set. The executable box is read-only, so this dialog
				// is the only way to set it.
				if (!string.IsNullOrEmpty(executableTextBox.Text.Trim()))
					openFileDialog.InitialDirectory = Path.GetDirectoryName(executableTextBox.Text.Trim());
				openFileDialog.FileName = "*.exe";
				openFileDialog.Filter = Resources.FileOpenFilter;
				openFileDialog.FilterIndex = 1;
				openFileDialog.Title = Resources.OpenFileDialogCaption;

				DialogResult openFileDialogResult = openFileDialog.ShowDialog();

				if (openFileDialogResult == DialogResult.OK)
				{
					executableTextBox.Text = openFileDialog.FileName;
					isModified = true;
					rpPreference.PreferencesModified = isModified;
					CheckControl(false);
				}
			}
		}

		private void commandTextBox_TextChanged(object sender, EventArgs e)
		{
			isModified = true;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
		}

		private void openButton_Click(object sender, EventArgs e)
		{
			if (ideConfig == null)
				return;

			if (!CheckControl(true))
				return;

			// The entry is launched with the values currently in the fields, after the checks
			// above have passed with dialogs shown.
			ideConfig = IdeConfigurationData;
			ideConfig.Execute(null, null);
		}

		private void systemTemplateTextControl_TextChanged(object sender, EventArgs e)
		{
			isModified = true;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
		}

		private void ecuConfigurationTemplateTextControl_TextChanged(object sender, EventArgs e)
		{
			isModified = true;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
		}

		private void vpuTemplateTextControl_TextChanged(object sender, EventArgs e)
		{
			isModified = true;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
		}

		#endregion

		#region MemberMethods

		private void UpdateControl()
		{
			if (configList != null && configList.Count != 0)
			{
				string[] ideList = configList.GetIdeConfigurationListAsArrayOfStrings();
				if (ideList.Length != 0)
				{
					ideConfigurationsComboBox.Items.Clear();
					ideConfigurationsComboBox.Items.AddRange(ideList);
					// selectedItem must be a valid index into both the combo and configList at
					// this point.
					ideConfigurationsComboBox.SelectedIndex = selectedItem;
					IdeConfigurationData = configList[selectedItem];

					if (IdeConfigurationData.Executable != null &&
					    !string.IsNullOrEmpty(IdeConfigurationData.Executable.Trim()))
						openButton.Enabled = true;
				}
				else
					ResetControl(false);
			}
			else
			{
				ideConfigurationsComboBox.Items.Clear();
				ideConfigurationsComboBox.Items.Add(Resources.ComboBoxDefaultItem);
				ideConfigurationsComboBox.SelectedIndex = selectedItem;
				ResetControl(false);
			}
			// The templates are reloaded from Settings on every refresh. ApplyData writes them to
			// Settings before calling this, so edits are kept.
			ecuConfigurationTemplateTextControl.Text = Settings.Default.EcuConfigurationWorkingDirectoryTemplate;
			systemTemplateTextControl.Text = Settings.Default.SystemWorkingDirectoryTemplate;
		}

		private void ResetControl(bool isEnabled)
		{
			customNameTextBox.Text = string.Empty;
			descriptionTextBox.Text = string.Empty;
			selectedCategory = 0;
			toolCategoryComboBox.SelectedIndex = 0;
			executableTextBox.Text = string.Empty;
			commandTextBox.Text = string.Empty;
			deleteButton.Enabled = false;
			openButton.Enabled = false;

			executableBrowseButton.Enabled = isEnabled;
			customNameTextBox.Enabled = isEnabled;
			descriptionTextBox.Enabled = isEnabled;
			toolCategoryComboBox.Enabled = isEnabled;
			executableTextBox.Enabled = isEnabled;
			commandTextBox.Enabled = isEnabled;

			isModified = false;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
		}

		/// <summary>
		/// Returns true when another entry in the list already has the typed name. In that case the
		/// old name is restored and selected for correction. An empty list always returns false.
		/// </summary>
		private bool EqualNameOfIdeConfigs(bool showDialog)
		{
			if (configList != null && configList.Count != 0)
			{
				IdeConfiguration ideConfiguration = configList.GetIdeConfiguration(customNameTextBox.Text.Trim());
				if (ideConfiguration != null)
				{
					if (showDialog)
					{
						// Displaying the warning dialog which gives to user the information that a ide configuration with such name already exists.
						RawMessage message = new ExistedIdeConfigurationNameWarningMessage(customNameTextBox.Text);
						message.Submit().Display();
					}
					customNameTextBox.Text = ideConfig.Name;
					customNameTextBox.SelectAll();
					customNameTextBox.Focus();
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns true without checks when nothing was modified. The detailed checks run only when
		/// a category other than the placeholder is selected. When dialogs are off, errors are
		/// shown only through the error provider.
		/// </summary>
		private bool CheckControl(bool enableErrorMessagesDialog)
		{
			if (!isModified)
				return true;

			if (toolCategoryComboBox.SelectedItem.ToString() != Resources.ComboBoxDefaultItem)
			{
				if (!CheckIdeConfiguration(enableErrorMessagesDialog))
					return false;
			}
			ideErrorProvider.Clear();

			if (ideConfig != null && ideConfig.Executable != null &&
			    !string.IsNullOrEmpty(ideConfig.Executable.Trim()))
				openButton.Enabled = true;

			return true;
		}

		/// <summary>
		/// Rules: the name must be non-empty and at most 50 characters after trimming. Name,
		/// description and arguments must not contain '|'. The executable must be non-empty and
		/// must exist as a file. The first rule that fails returns false and focuses its field.
		/// </summary>
		private bool CheckIdeConfiguration(bool enableErrorMessagesDialog)
		{
			// IDE name
			if (customNameTextBox.Text.Trim() == string.Empty)
			{
				if (enableErrorMessagesDialog)
				{
					RawMessage message = new WrongOrEmptyIdeConfigurationNameWarningMessage(customNameTextBox.Text);
					message.Submit().Display();
					customNameTextBox.Focus();
				}
				return false;
			}

			if (customNameTextBox.Text.Trim().Length > 50)
			{
				if (enableErrorMessagesDialog)
				{
					RawMessage message = new WrongOrEmptyIdeConfigurationNameWarningMessage(customNameTextBox.Text);
					message.Submit().Display();
				}
				else
				{
					ideErrorProvider.SetError(customNameTextBox, Resources.WrongLengthOfName);
					ideErrorProvider.SetIconPadding(customNameTextBox, -18);
				}

				customNameTextBox.Focus();
				return false;
			}

			if (customNameTextBox.Text.Trim() != string.Empty)
			{
				if (customNameTextBox.Text.Contains("|"))
				{
					ideErrorProvider.SetError(customNameTextBox, Resources.IdeNameIsCorrupt);
					ideErrorProvider.SetIconPadding(customNameTextBox, -18);
					customNameTextBox.Focus();

					return false;
				}
				ideErrorProvider.Clear();
			}

			// IDE description
			if (descriptionTextBox.Text.Trim() != string.Empty)
			{
				if (descriptionTextBox.Text.Contains("|"))
				{
					ideErrorProvider.SetError(descriptionTextBox, Resources.IdeNameIsCorrupt);
					ideErrorProvider.SetIconPadding(descriptionTextBox, -18);
					descriptionTextBox.Focus();

					return false;
				}
				ideErrorProvider.Clear();
			}

			// IDE arguments
			if (commandTextBox.Text.Trim() != string.Empty)
			{
				if (commandTextBox.Text.Contains("|"))
				{
					ideErrorProvider.SetError(commandTextBox, Resources.IdeNameIsCorrupt);
					ideErrorProvider.SetIconPadding(commandTextBox, -18);
					commandTextBox.Focus();

					return false;
				}
				ideErrorProvider.Clear();
			}

			// Check Executable
			if (executableTextBox.Text.Trim() == string.Empty)
			{
				if (enableErrorMessagesDialog)
				{
					RawMessage message = new WrongExecutableWarningMessage(executableTextBox.Text.Trim());
					message.Submit().Display();
					executableTextBox.Focus();
				}
				return false;
			}

			// A missing file disables Open even if an executable path is set.
			if (!File.Exists(executableTextBox.Text.Trim()))
			{
				openButton.Enabled = false;
				ideErrorProvider.SetError(executableTextBox, Resources.WrongExecutable);
				ideErrorProvider.SetIconPadding(executableTextBox, -18);

				if (enableErrorMessagesDialog)
				{
					RawMessage message = new WrongExecutableWarningMessage(executableTextBox.Text.Trim());
					message.Submit().Display();
					executableTextBox.Focus();
				}

				return false;
			}
			ideErrorProvider.Clear();

			if (ideConfig != null && ideConfig.Executable != null &&
			    !string.IsNullOrEmpty(ideConfig.Executable.Trim()))
				openButton.Enabled = true;
			return true;
		}

		/// <summary>
		/// Stores the current entry into configList and the templates into Settings. Returns false
		/// when the user must correct input or cancelled, and callers then skip saving.
		/// </summary>
		private bool ApplyData()
		{
			// checking the configuration data of the current IdeConfiguration before updating the configuration list
			if (isModified & isNewConfig)
			{
				// with other narrow dependencies, newely created IdeConfiguration will not be saved automaticaly and therefore need to be handled separately
				if (ideConfig != null)
				{
					// A new entry is added only if its name is unique and its fields are valid.
					if (!EqualNameOfIdeConfigs(true) && CheckControl(true))
					{
						configList.Add(IdeConfigurationData);
						selectedItem = configList.Count - 1;
					}
					else
						return false;
				}
			}
			else if (isModified & !isNewConfig)
			{
				// On a rename, Yes keeps the old entry and adds the renamed one as a new entry. No
				// overwrites the current entry in place. Any other answer aborts, and so do fields
				// that fail the checks.
				if (isNameChanged && !EqualNameOfIdeConfigs(true))
				{
					RawMessage message = new IdeNameChangedWarningMessage(String.Empty);
					DialogResultCode dialogResult = message.Submit().Display().DialogResult;

					if (dialogResult == DialogResultCode.Yes && CheckControl(false))
					{
						ideConfig = new IdeConfiguration();
						ideConfig = IdeConfigurationData;
						configList.Add(ideConfig);
						selectedItem = configList.Count - 1;
					}
					else if (dialogResult == DialogResultCode.No)
					{
						if (ideConfig != null && CheckControl(false))
						{
							// when IdeConfiguration configuration data modified, the informations will not be saved automaticaly and therefore need to be handled
							configList[configList.IndexOf(ideConfig)] = IdeConfigurationData;
						}
						else
							return false;
					}
					else
						return false;
				}
				else if (ideConfig != null && CheckControl(true))
				{
					// when IdeConfiguration configuration data modified, the informations will not be saved automaticaly and therefore need to be handled
					configList[configList.IndexOf(ideConfig)] = IdeConfigurationData;
				}
				else if (ideConfig != null)
					return false;
			}
			// current IdeConfiguration updated

			Settings.Default.EcuConfigurationWorkingDirectoryTemplate = ecuConfigurationTemplateTextControl.Text;
			Settings.Default.SystemWorkingDirectoryTemplate = systemTemplateTextControl.Text;
			UpdateControl();
			return true;
		}

		#endregion

		#region Callbacks

		public override void Initialize()
		{
			// Initialize is the first callback to be invoked. The right pane of the Preference is completely empty.
			// That's why any dialog creation should be postponed until another callback (e.g. Ok) that will be invoked after Initialize. E.g. Here:
			configList = new IdeConfigurationList();
			configList.FillConfigList();
			selectedItem = 0;

			UpdateControl();
		}

		/// <summary>
		/// When validation fails but CanClose already got the user's consent, the page closes
		/// without saving. Otherwise Ok stays on the page.
		/// </summary>
		public override void Ok()

		{
			// Do not use try catch here!!! Because the Ok callback will be called when "Accept" and "Arrow left" are pressed.

			if (!CheckControl(false))
			{
				if (canClose == true)
				{
					// If CanClose returned true, do not cancel close in Ok.
				}
				else
					return;
			}
			else
			{
				// New already added the entry to the list, so, as in Apply, it is overwritten in place.
				isNewConfig = false;

				// checking the configuration data of the current IdeConfiguration before updating the configuration list
				if (!ApplyData())
					return;

				configList.SaveConfigData();
			}
		}

		public override void Apply()
		{
			// Dialogs are shown here because Apply keeps the page open for correction.
			if (!CheckControl(true))
				return;
			// Cleared before ApplyData so the entry is treated as an existing one that is
			// overwritten in place.
			isNewConfig = false;

			// checking the configuration data of the current IdeConfiguration before updating the configuration list
			if (!ApplyData())
				return;

			configList.SaveConfigData();

			isModified = false;
			rpPreference.PreferencesModified = isModified; // Is needed for the help button, false if nothing modified, true if something was modified
		}

		/// Callback for the Preferences Manager
		public override void Cancel()
		{
		}

		public override void Help()
		{
			IHelpContext helpContext = HelpManager.CreateHelpContext(IdeAdapterComponent.MainModuleNumber, IdeAdapterComponent.SubModuleNumber, 4);

			// if something goes wrong during help creation, helpContext is null
			if (helpContext != null)
				helpContext.Show();
		}

		/// <summary>
		/// Sets canClose, which Ok reads afterwards. Closing is refused only when invalid modified
		/// data is present and the user does not answer Yes.
		/// </summary>
		public override bool CanClose()
		{
			canClose = true;

			if (isModified)
			{
				if (!CheckControl(false))
				{
					RawMessage message = new ConfigurationChangeDataWarningMessage("IDE configuration data");
					DialogResultCode dialogResult = message.Submit().Display().DialogResult;

					if (dialogResult != DialogResultCode.Yes)
					{
						canClose = false;
						return false;
					}
				}
			}
			return true;
		}

		#endregion

		/// <summary>
		/// Leaving a text field validates quietly, marking errors without dialogs.
		/// </summary>
		private void CheckTextBox_OnLeave(object sender, EventArgs e)
		{
			CheckControl(false);
		}
	}
}
