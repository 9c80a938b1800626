/*
 * Shows the settings window, passing values both ways between its controls and a Controller. The
 * controller pushes stored settings in through the public Set methods, and the user's edits flow
 * back out through the change handlers, which call the matching controller setters. Localize must
 * run before help texts or ShowErrorMessage are used, and it fills the colour-depth, effects and
 * log-level lists. ShowDisplayResolutions must fill the resolution list before SetResolution
 * selects from it. Hovering a label or control shows its localized help text, and leaving it
 * clears the text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TeldaDor.Control;
using TeldaDor.Model;
using TeldaDor.Properties;

namespace TeldaDor.View
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds only the language items added by SetAvailableLanguages, not the hint item or the
        /// separator, so updateMenuItemCheckedStatus ticks and unticks just those.
        /// </summary>
        private List<ToolStripMenuItem> toolLanguageMenuItems;
        private Controller controller;
        /// <summary>
        /// Null until Localize runs; ShowErrorMessage and every MouseEnter help handler read from
        /// it.
        /// </summary>
        private LocalizationData languageData;

        /// <summary>
        /// The controller and the list are assigned before InitializeComponent, which wires the
        /// event handlers that use them.
        /// </summary>
        public MainForm(Controller controller)
        {
            this.controller = controller;
            this.toolLanguageMenuItems = new List<ToolStripMenuItem>();
            this.InitializeComponent();

            // Every volume control gets the range 0 to 100, which the SetXxxVolume methods clamp
            // against.
            this.numericUpDownMusicVolume.Minimum = new decimal(0);
            this.numericUpDownMusicVolume.Maximum = new decimal(100);
            this.numericUpDownSoundVolume.Minimum = new decimal(0);
            this.numericUpDownSoundVolume.Maximum = new decimal(100);
            this.numericUpDownSpeechVolume.Minimum = new decimal(0);
            this.numericUpDownSpeechVolume.Maximum = new decimal(100);
            this.numericUpDownMovieVolume.Minimum = new decimal(0);
            this.numericUpDownMovieVolume.Maximum = new decimal(100);
            this.numericUpDownMasterVolume.Minimum = new decimal(0);
            this.numericUpDownMasterVolume.Maximum = new decimal(100);
        }

        public void SetImage(Image image)
        {
            this.pictureBox.Image = image;
            // CenterImage draws the image at its own size in the middle of the 260 by 99 box,
            // without scaling it.
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        public void SetResolution(int index)
        {
            // A negative index such as -1 becomes 0 and selects the first resolution. The list
            // must already be filled, and the change raises SelectedIndexChanged, which sends the
            // index back to the controller.
            this.comboBoxResolution.SelectedIndex = Math.Max(0, index);
        }

        public void SetFullScreen(bool enabled)
        {
            // Setting Checked raises CheckedChanged only when the state actually changes. When it
            // does, the handler also updates the desktop-resolution flag and enables or disables
            // the resolution list.
            this.checkBoxFullScreen.Checked = enabled;
        }

        public void SetTextureForWidescreen(bool enabled)
        {
            this.checkBoxUseTextureForWidescreen.Checked = enabled;
        }

        public void SetTextureCompression(bool enabled)
        {
            this.checkBoxTextureCompression.Checked = enabled;
        }

        public void SetHighResVideo(bool enabled)
        {
            this.checkBoxUseHighResVideo.Checked = enabled;
        }

        public void SetSubtitles(bool enabled)
        {
            this.checkBoxUseSubtitles.Checked = enabled;
        }

        public void SetUseInventoryClick(bool enabled)
        {
            this.checkBoxUseInventoryClick.Checked = enabled;
        }

        public void SetMaxColorDepth(int colorDepth)
        {
            // The boxed int is matched by value against the items Localize adds: 32, 20 and 16.
            // Only those numbers can be selected.
            this.comboBoxMaxColorDepth.SelectedItem = colorDepth;
        }

        public void SetAdditionalEffects(IxriliaConfig.AdditionalEffects effectLevel)
        {
            // The enum value is used directly as the list position, so Low, Medium and High must
            // sit at the positions equal to their enum numbers.
            this.comboBoxAdditionalEffects.SelectedIndex = (int)effectLevel;
        }

        public void SetLogLevel(IxriliaConfig.IxriliaLogLevel logLevel)
        {
            // As with the effects list, the enum number is the position among Info, Warning and
            // Error as added by Localize.
            this.comboBoxLOGLEVEL.SelectedIndex = (int)logLevel;
        }

        public void SetMusicVolume(int volume)
        {
            // Clamps to the control range, for example 150 becomes 100 and -5 becomes 0. Setting
            // Value raises ValueChanged only when the shown number changes, so the clamped number
            // is also handed back to the controller directly.
            this.numericUpDownMusicVolume.Value = (volume < numericUpDownMusicVolume.Minimum)
                ? numericUpDownMusicVolume.Minimum
                : (volume > numericUpDownMusicVolume.Maximum)
                    ? numericUpDownMusicVolume.Maximum
                    : volume;
            // When the shown number does change, the controller receives it twice: once through
            // ValueChanged and once here.
            this.controller.SetMusicVolume((int)this.numericUpDownMusicVolume.Value);
        }

        public void SetSoundVolume(int volume)
        {
            // Clamps and hands over exactly as SetMusicVolume does.
            this.numericUpDownSoundVolume.Value = (volume < numericUpDownSoundVolume.Minimum)
                ? numericUpDownSoundVolume.Minimum
                : (volume > numericUpDownSoundVolume.Maximum)
                    ? numericUpDownSoundVolume.Maximum
                    : volume;
            this.controller.SetSoundVolume((int)this.numericUpDownSoundVolume.Value);
        }

        public void SetSpeechVolume(int volume)
        {
            // Clamps and hands over exactly as SetMusicVolume does.
            this.numericUpDownSpeechVolume.Value = (volume < numericUpDownSpeechVolume.Minimum)
                ? numericUpDownSpeechVolume.Minimum
                : (volume > numericUpDownSpeechVolume.Maximum)
                    ? numericUpDownSpeechVolume.Maximum
                    : volume;
            this.controller.SetSpeechVolume((int)this.numericUpDownSpeechVolume.Value);
        }

        public void SetMovieVolume(int volume)
        {
            // Clamps and hands over exactly as SetMusicVolume does.
            this.numericUpDownMovieVolume.Value = (volume < numericUpDownMovieVolume.Minimum)
                ? numericUpDownMovieVolume.Minimum
                : (volume > numericUpDownMovieVolume.Maximum)
                    ? numericUpDownMovieVolume.Maximum
                    : volume;
            this.controller.SetMovieVolume((int)this.numericUpDownMovieVolume.Value);
        }

        public void SetMasterVolume(int volume)
        {
            // Clamps and hands over exactly as SetMusicVolume does.
            this.numericUpDownMasterVolume.Value = (volume < numericUpDownMasterVolume.Minimum)
                ? numericUpDownMasterVolume.Minimum
                : (volume > numericUpDownMasterVolume.Maximum)
                    ? numericUpDownMasterVolume.Maximum
                    : volume;
            this.controller.SetMasterVolume((int)this.numericUpDownMasterVolume.Value);
        }

        public DialogResult SafeShowErrorMessage(string message)
        {
            // Uses a fixed caption rather than languageData, so it can report errors before
            // Localize has run.
            return MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public DialogResult ShowErrorMessage(string message)
        {
            // Needs Localize to have run, because the caption comes from languageData.
            return MessageBox.Show(message, this.languageData.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        internal void SetAvailableLanguages(LocalizationLanguages localizationsLanguages)
        {
            // Each item is appended after the designer's hint item and separator. Calling this
            // again appends another full set.
            foreach (var localization in localizationsLanguages.localizations)
            {
                // The Language string must be a culture name that CultureInfo accepts, otherwise
                // the constructor throws. The menu shows the language's own name for itself, while
                // Tag keeps the raw string for the click handler and the check-status update.
                var ci = new CultureInfo(localization.Language);
                var itemLanguage = new ToolStripMenuItem(ci.NativeName);
                itemLanguage.Tag = localization.Language;
                itemLanguage.Click += new EventHandler(this.MenuItemLanguageClickHandler);
                this.toolStripMenuItemToolLanguage.DropDownItems.Add(itemLanguage);
                this.toolLanguageMenuItems.Add(itemLanguage);
            }
        }

        private void MenuItemLanguageClickHandler(object sender, EventArgs e)
        {
            var itemLanguage = (ToolStripMenuItem)sender;
            // Only asks the controller to switch. Ticking the chosen item is left to
            // updateMenuItemCheckedStatus.
            this.controller.changeLanguage((string)itemLanguage.Tag);
        }

        internal void Localize(LocalizationData languageData)
        {
            this.languageData = languageData;

            Text = languageData.Title;
            labelResolution.Text = languageData.TextResolution;
            checkBoxFullScreen.Text = languageData.TextFullscreen;
            checkBoxUseTextureForWidescreen.Text = languageData.TextUseTextureForWidescreen;
            checkBoxTextureCompression.Text = languageData.TextUseTextureCompression;
            checkBoxUseHighResVideo.Text = languageData.TextUseHighResVideo;
            checkBoxUseSubtitles.Text = languageData.TextUseSubtitles;
            checkBoxUseInventoryClick.Text = languageData.TextUseInventoryClick;
            labelMaxColorDepth.Text = languageData.TextMaxColorDepth;
            // Clearing the items also drops the current selection, so colour depth, effects and
            // log level have to be selected again after every call.
            comboBoxMaxColorDepth.Items.Clear();
            comboBoxMaxColorDepth.Items.Add(32);
            comboBoxMaxColorDepth.Items.Add(20);
            comboBoxMaxColorDepth.Items.Add(16);
            labelAdditionalEffects.Text = languageData.TextUseAdditionalEffects;
            comboBoxAdditionalEffects.Items.Clear();
            // The order Low, Medium, High fixes the index-to-enum mapping used by
            // SetAdditionalEffects and its change handler.
            comboBoxAdditionalEffects.Items.Add(languageData.AdditonalEffectsLow);
            comboBoxAdditionalEffects.Items.Add(languageData.AdditonalEffectsMedium);
            comboBoxAdditionalEffects.Items.Add(languageData.AdditonalEffectsHigh);
            labelLogLevel.Text = languageData.TextLoglevel;
            comboBoxLOGLEVEL.Items.Clear();
            // The order Info, Warning, Error fixes the index-to-enum mapping used by SetLogLevel
            // and its change handler.
            comboBoxLOGLEVEL.Items.Add(languageData.LogLevelInfo);
            comboBoxLOGLEVEL.Items.Add(languageData.LogLevelWarning);
            comboBoxLOGLEVEL.Items.Add(languageData.LogLevelError);
            labelMusicVolume.Text = languageData.TextMusicVolume;
            labelSoundVolume.Text = languageData.TextSoundVolume;
            labelSpeechVolume.Text = languageData.TextSpeechVolume;
            labelMovieVolume.Text = languageData.TextMovieVolume;
            labelMasterVolume.Text = languageData.TextGlobalVolume;
            buttonSaveAndQuit.Text = languageData.TextSaveAndQuit;
            toolStripMenuItemLanguageHint.Text = languageData.HelpConfigToolLanguageHint;
            toolStripMenuItemToolLanguage.Text = languageData.TextConfigToolLanguage;
        }

        internal void ShowDisplayResolutions(List<Resolution> resolutions)
        {
            // Binding replaces the items with the given list. Each Resolution is shown by its
            // ToString, because no DisplayMember is set.
            this.comboBoxResolution.DataSource = resolutions;
        }
        #region Event handler
        private void ButtonSaveAndQuit_Click(object sender, EventArgs e)
        {
            controller.SaveAndQuit();
        }

        private void ButtonShowFolder_Click(object sender, EventArgs e)
        {
            controller.ShowGameFolder();
        }

        private void ComboBoxResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            // The index is passed on unchanged, including -1 when nothing is selected.
            controller.SetResolution(comboBox.SelectedIndex);
        }

        private void CheckBoxFullScreen_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = (CheckBox)sender;
            var enabled = checkbox.Checked;
            controller.SetFullScreen(enabled);
            //Set the resolution setting automatically to the desktop resolution
            controller.SetUseDesktopResolution(enabled);
            // Re-sends the current index right after the desktop flag changes, so the controller
            // sees both updates together.
            controller.SetResolution(comboBoxResolution.SelectedIndex);
            // While full screen is on, the list is greyed out, so the user cannot pick a
            // resolution alongside the desktop one.
            comboBoxResolution.Enabled = !enabled;
        }

        private void CheckBoxUseTextureForWidescreen_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = (CheckBox)sender;
            var enabled = checkbox.Checked;
            controller.SetTextureForWidescreen(enabled);
        }

        private void CheckBoxTextureCompression_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = (CheckBox)sender;
            var enabled = checkbox.Checked;
            controller.SetTextureCompression(enabled);
        }

        private void CheckBoxUseHighResVideo_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = (CheckBox)sender;
            var enabled = checkbox.Checked;
            controller.SetHighResVideo(enabled);
        }

        private void CheckBoxUseSubtitles_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = (CheckBox)sender;
            var enabled = checkbox.Checked;
            controller.SetSubtitles(enabled);
        }

        private void CheckBoxUseInventoryClick_CheckedChanged(object sender, EventArgs e)
        {
            var checkbox = (CheckBox)sender;
            var enabled = checkbox.Checked;
            controller.SetInventoryClick(enabled);
        }

        private void ComboBoxMaxColorDepth_SelectedValueChanged(object sender, EventArgs e)
        {
            var combobox = (ComboBox)sender;
            // The cast works because Localize adds plain ints as items.
            var colorDepth = (int)combobox.SelectedItem;
            controller.SetMaxColorDepth(colorDepth);
        }

        private void ComboBoxAdditionalEffects_SelectedValueChanged(object sender, EventArgs e)
        {
            var combobox = (ComboBox)sender;
            // Converts position back to enum using the order set in Localize, e.g. position 2
            // gives the third value.
            var additionalEffect = (IxriliaConfig.AdditionalEffects)combobox.SelectedIndex;
            controller.SetAdditionalEffects(additionalEffect);
        }

        private void ComboBoxLOGLEVEL_SelectedValueChanged(object sender, EventArgs e)
        {
            var combobox = (ComboBox)sender;
            // Position 0, 1 or 2 becomes the log level with that number.
            var logLevel = (IxriliaConfig.IxriliaLogLevel)combobox.SelectedIndex;
            controller.SetLogLevel(logLevel);
        }

        private void NumericUpDownMusicVolume_ValueChanged(object sender, EventArgs e)
        {
            var numericupdown = (NumericUpDown)sender;
            // The control has no decimal places, so the cast keeps the whole number shown, from 0
            // to 100.
            var volume = (int)numericupdown.Value;
            this.controller.SetMusicVolume(volume);
        }

        private void NumericUpDownSoundVolume_ValueChanged(object sender, EventArgs e)
        {
            var numericupdown = (NumericUpDown)sender;
            var volume = (int)numericupdown.Value;
            this.controller.SetSoundVolume(volume);
        }

        private void NumericUpDownSpeechVolume_ValueChanged(object sender, EventArgs e)
        {
            var numericupdown = (NumericUpDown)sender;
            var volume = (int)numericupdown.Value;
            this.controller.SetSpeechVolume(volume);
        }

        private void NumericUpDownMasterVolume_ValueChanged(object sender, EventArgs e)
        {
            var numericupdown = (NumericUpDown)sender;
            var volume = (int)numericupdown.Value;
            this.controller.SetMasterVolume(volume);
        }

        private void NumericUpDownMovieVolume_ValueChanged(object sender, EventArgs e)
        {
            var numericupdown = (NumericUpDown)sender;
            var volume = (int)numericupdown.Value;
            this.controller.SetMovieVolume(volume);
        }
        #endregion

        #region Help events
        private void ComboBoxResolution_MouseEnter(object sender, EventArgs e)
        {
            // Every help handler reads languageData, so hovering before Localize would fail.
            ShowHelp(languageData.HelpResolution);
        }

        private void CheckBoxFullScreen_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpFullscreen);
        }

        private void CheckBoxUseTextureForWidescreen_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpUseTextureForWidescreen);
        }

        private void CheckBoxTextureCompression_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpUseTextureCompression);
        }

        private void CheckBoxUseHighResVideo_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpUseHighResVideo);
        }

        private void CheckBoxUseAdditionalEffects_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpUseAdditionalEffects);
        }

        private void CheckBoxUseSubtitles_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpUseSubtitles);
        }

        private void CheckBoxUseInventoryClick_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpUseInventoryClick);
        }

        private void LabelMaxColorDepth_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpMaxColorDepth);
        }

        private void ComboBoxMaxColorDepth_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpMaxColorDepth);
        }

        private void LabelAdditionalEffects_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpUseAdditionalEffects);
        }

        private void ComboBoxAdditionalEffects_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpUseAdditionalEffects);
        }

        private void LabelLogLevel_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpLoglevel);
        }

        private void ComboBoxLOGLEVEL_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpLoglevel);
        }

        private void LabelMusicVolume_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpMusicVolume);
        }

        private void LabelSoundVolume_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpSoundVolume);
        }

        private void LabelSpeechVolume_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpSpeechVolume);
        }

        private void LabelMasterVolume_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpGlobalVolume);
        }

        private void LabelMovieVolume_MouseEnter(object sender, EventArgs e)
        {
            ShowHelp(languageData.HelpMovieVolume);
        }

        private void ShowHelp(string s)
        {
            // The text box is read-only, so this is the only way its text changes.
            this.textBoxHelp.Text = s;           
        }

        /// <summary>
        /// Blanks the help box. The designer wires every control's MouseLeave to the overload
        /// below.
        /// </summary>
        private void ClearHelp()
        {
            ShowHelp("");
        }

        private void ClearHelp(object sender, EventArgs e)
        {
            // Matches the EventHandler signature so one method can serve as the MouseLeave handler
            // for many controls.
            ClearHelp();
        }
        #endregion

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaves e.Cancel alone, so the form closes after the controller has been told.
            controller.Closing();
        }

        public void updateMenuItemCheckedStatus(string tag)
        {
            foreach (var item in this.toolLanguageMenuItems)
            {
                // String.Compare returns 0 only for equal strings, so exactly the items whose Tag
                // equals the given tag are ticked. For example, tag "de" with items "en" and "de"
                // ticks only "de", and a tag matching no item leaves every item unticked.
                if (String.Compare(tag, ((string)item.Tag)) == 0)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }
    }
}
