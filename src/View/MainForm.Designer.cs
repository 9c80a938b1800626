namespace TeldaDor.View
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.checkBoxFullScreen = new System.Windows.Forms.CheckBox();
            this.checkBoxTextureCompression = new System.Windows.Forms.CheckBox();
            this.buttonSaveAndQuit = new System.Windows.Forms.Button();
            this.checkBoxUseTextureForWidescreen = new System.Windows.Forms.CheckBox();
            this.checkBoxUseHighResVideo = new System.Windows.Forms.CheckBox();
            this.checkBoxUseSubtitles = new System.Windows.Forms.CheckBox();
            this.comboBoxLOGLEVEL = new System.Windows.Forms.ComboBox();
            this.numericUpDownMusicVolume = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSoundVolume = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSpeechVolume = new System.Windows.Forms.NumericUpDown();
            this.labelLogLevel = new System.Windows.Forms.Label();
            this.labelMusicVolume = new System.Windows.Forms.Label();
            this.labelSoundVolume = new System.Windows.Forms.Label();
            this.labelSpeechVolume = new System.Windows.Forms.Label();
            this.textBoxHelp = new System.Windows.Forms.TextBox();
            this.labelResolution = new System.Windows.Forms.Label();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.comboBoxAdditionalEffects = new System.Windows.Forms.ComboBox();
            this.comboBoxMaxColorDepth = new System.Windows.Forms.ComboBox();
            this.labelMaxColorDepth = new System.Windows.Forms.Label();
            this.labelAdditionalEffects = new System.Windows.Forms.Label();
            this.checkBoxUseInventoryClick = new System.Windows.Forms.CheckBox();
            this.buttonShowFolder = new System.Windows.Forms.Button();
            this.labelMovieVolume = new System.Windows.Forms.Label();
            this.numericUpDownMovieVolume = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMasterVolume = new System.Windows.Forms.NumericUpDown();
            this.labelMasterVolume = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemToolLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLanguageHint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMusicVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSoundVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeechVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMovieVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMasterVolume)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxFullScreen
            // 
            this.checkBoxFullScreen.AutoSize = true;
            this.checkBoxFullScreen.Location = new System.Drawing.Point(11, 173);
            this.checkBoxFullScreen.Name = "checkBoxFullScreen";
            this.checkBoxFullScreen.Size = new System.Drawing.Size(124, 17);
            this.checkBoxFullScreen.TabIndex = 0;
            this.checkBoxFullScreen.Text = "checkBoxFullScreen";
            this.checkBoxFullScreen.UseVisualStyleBackColor = true;
            this.checkBoxFullScreen.CheckedChanged += new System.EventHandler(this.CheckBoxFullScreen_CheckedChanged);
            this.checkBoxFullScreen.MouseEnter += new System.EventHandler(this.CheckBoxFullScreen_MouseEnter);
            this.checkBoxFullScreen.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // checkBoxTextureCompression
            // 
            this.checkBoxTextureCompression.AutoSize = true;
            this.checkBoxTextureCompression.Location = new System.Drawing.Point(11, 219);
            this.checkBoxTextureCompression.Name = "checkBoxTextureCompression";
            this.checkBoxTextureCompression.Size = new System.Drawing.Size(170, 17);
            this.checkBoxTextureCompression.TabIndex = 1;
            this.checkBoxTextureCompression.Text = "checkBoxTextureCompression";
            this.checkBoxTextureCompression.UseVisualStyleBackColor = true;
            this.checkBoxTextureCompression.CheckedChanged += new System.EventHandler(this.CheckBoxTextureCompression_CheckedChanged);
            this.checkBoxTextureCompression.MouseEnter += new System.EventHandler(this.CheckBoxTextureCompression_MouseEnter);
            this.checkBoxTextureCompression.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // buttonSaveAndQuit
            // 
            this.buttonSaveAndQuit.Location = new System.Drawing.Point(12, 690);
            this.buttonSaveAndQuit.Name = "buttonSaveAndQuit";
            this.buttonSaveAndQuit.Size = new System.Drawing.Size(260, 23);
            this.buttonSaveAndQuit.TabIndex = 2;
            this.buttonSaveAndQuit.Text = "buttonSaveAndQuit";
            this.buttonSaveAndQuit.UseVisualStyleBackColor = true;
            this.buttonSaveAndQuit.Click += new System.EventHandler(this.ButtonSaveAndQuit_Click);
            // 
            // checkBoxUseTextureForWidescreen
            // 
            this.checkBoxUseTextureForWidescreen.AutoSize = true;
            this.checkBoxUseTextureForWidescreen.Location = new System.Drawing.Point(11, 196);
            this.checkBoxUseTextureForWidescreen.Name = "checkBoxUseTextureForWidescreen";
            this.checkBoxUseTextureForWidescreen.Size = new System.Drawing.Size(201, 17);
            this.checkBoxUseTextureForWidescreen.TabIndex = 3;
            this.checkBoxUseTextureForWidescreen.Text = "checkBoxUseTextureForWidescreen";
            this.checkBoxUseTextureForWidescreen.UseVisualStyleBackColor = true;
            this.checkBoxUseTextureForWidescreen.CheckedChanged += new System.EventHandler(this.CheckBoxUseTextureForWidescreen_CheckedChanged);
            this.checkBoxUseTextureForWidescreen.MouseEnter += new System.EventHandler(this.CheckBoxUseTextureForWidescreen_MouseEnter);
            this.checkBoxUseTextureForWidescreen.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // checkBoxUseHighResVideo
            // 
            this.checkBoxUseHighResVideo.AutoSize = true;
            this.checkBoxUseHighResVideo.Location = new System.Drawing.Point(11, 242);
            this.checkBoxUseHighResVideo.Name = "checkBoxUseHighResVideo";
            this.checkBoxUseHighResVideo.Size = new System.Drawing.Size(161, 17);
            this.checkBoxUseHighResVideo.TabIndex = 4;
            this.checkBoxUseHighResVideo.Text = "checkBoxUseHighResVideo";
            this.checkBoxUseHighResVideo.UseVisualStyleBackColor = true;
            this.checkBoxUseHighResVideo.CheckedChanged += new System.EventHandler(this.CheckBoxUseHighResVideo_CheckedChanged);
            this.checkBoxUseHighResVideo.MouseEnter += new System.EventHandler(this.CheckBoxUseHighResVideo_MouseEnter);
            this.checkBoxUseHighResVideo.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // checkBoxUseSubtitles
            // 
            this.checkBoxUseSubtitles.AutoSize = true;
            this.checkBoxUseSubtitles.Location = new System.Drawing.Point(11, 265);
            this.checkBoxUseSubtitles.Name = "checkBoxUseSubtitles";
            this.checkBoxUseSubtitles.Size = new System.Drawing.Size(133, 17);
            this.checkBoxUseSubtitles.TabIndex = 6;
            this.checkBoxUseSubtitles.Text = "checkBoxUseSubtitles";
            this.checkBoxUseSubtitles.UseVisualStyleBackColor = true;
            this.checkBoxUseSubtitles.CheckedChanged += new System.EventHandler(this.CheckBoxUseSubtitles_CheckedChanged);
            this.checkBoxUseSubtitles.MouseEnter += new System.EventHandler(this.CheckBoxUseSubtitles_MouseEnter);
            this.checkBoxUseSubtitles.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // comboBoxLOGLEVEL
            // 
            this.comboBoxLOGLEVEL.FormattingEnabled = true;
            this.comboBoxLOGLEVEL.Location = new System.Drawing.Point(151, 386);
            this.comboBoxLOGLEVEL.Name = "comboBoxLOGLEVEL";
            this.comboBoxLOGLEVEL.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLOGLEVEL.TabIndex = 7;
            this.comboBoxLOGLEVEL.SelectedValueChanged += new System.EventHandler(this.ComboBoxLOGLEVEL_SelectedValueChanged);
            this.comboBoxLOGLEVEL.MouseEnter += new System.EventHandler(this.ComboBoxLOGLEVEL_MouseEnter);
            this.comboBoxLOGLEVEL.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // numericUpDownMusicVolume
            // 
            this.numericUpDownMusicVolume.Location = new System.Drawing.Point(152, 453);
            this.numericUpDownMusicVolume.Name = "numericUpDownMusicVolume";
            this.numericUpDownMusicVolume.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMusicVolume.TabIndex = 8;
            this.numericUpDownMusicVolume.ValueChanged += new System.EventHandler(this.NumericUpDownMusicVolume_ValueChanged);
            // 
            // numericUpDownSoundVolume
            // 
            this.numericUpDownSoundVolume.Location = new System.Drawing.Point(152, 479);
            this.numericUpDownSoundVolume.Name = "numericUpDownSoundVolume";
            this.numericUpDownSoundVolume.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownSoundVolume.TabIndex = 9;
            this.numericUpDownSoundVolume.ValueChanged += new System.EventHandler(this.NumericUpDownSoundVolume_ValueChanged);
            // 
            // numericUpDownSpeechVolume
            // 
            this.numericUpDownSpeechVolume.Location = new System.Drawing.Point(152, 505);
            this.numericUpDownSpeechVolume.Name = "numericUpDownSpeechVolume";
            this.numericUpDownSpeechVolume.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownSpeechVolume.TabIndex = 10;
            this.numericUpDownSpeechVolume.ValueChanged += new System.EventHandler(this.NumericUpDownSpeechVolume_ValueChanged);
            // 
            // labelLogLevel
            // 
            this.labelLogLevel.AutoSize = true;
            this.labelLogLevel.Location = new System.Drawing.Point(9, 389);
            this.labelLogLevel.Name = "labelLogLevel";
            this.labelLogLevel.Size = new System.Drawing.Size(73, 13);
            this.labelLogLevel.TabIndex = 11;
            this.labelLogLevel.Text = "labelLogLevel";
            this.labelLogLevel.MouseEnter += new System.EventHandler(this.LabelLogLevel_MouseEnter);
            this.labelLogLevel.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // labelMusicVolume
            // 
            this.labelMusicVolume.AutoSize = true;
            this.labelMusicVolume.Location = new System.Drawing.Point(8, 455);
            this.labelMusicVolume.Name = "labelMusicVolume";
            this.labelMusicVolume.Size = new System.Drawing.Size(92, 13);
            this.labelMusicVolume.TabIndex = 12;
            this.labelMusicVolume.Text = "labelMusicVolume";
            this.labelMusicVolume.MouseEnter += new System.EventHandler(this.LabelMusicVolume_MouseEnter);
            this.labelMusicVolume.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // labelSoundVolume
            // 
            this.labelSoundVolume.AutoSize = true;
            this.labelSoundVolume.Location = new System.Drawing.Point(8, 479);
            this.labelSoundVolume.Name = "labelSoundVolume";
            this.labelSoundVolume.Size = new System.Drawing.Size(95, 13);
            this.labelSoundVolume.TabIndex = 13;
            this.labelSoundVolume.Text = "labelSoundVolume";
            this.labelSoundVolume.MouseEnter += new System.EventHandler(this.LabelSoundVolume_MouseEnter);
            this.labelSoundVolume.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // labelSpeechVolume
            // 
            this.labelSpeechVolume.AutoSize = true;
            this.labelSpeechVolume.Location = new System.Drawing.Point(8, 505);
            this.labelSpeechVolume.Name = "labelSpeechVolume";
            this.labelSpeechVolume.Size = new System.Drawing.Size(101, 13);
            this.labelSpeechVolume.TabIndex = 14;
            this.labelSpeechVolume.Text = "labelSpeechVolume";
            this.labelSpeechVolume.MouseEnter += new System.EventHandler(this.LabelSpeechVolume_MouseEnter);
            this.labelSpeechVolume.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // textBoxHelp
            // 
            this.textBoxHelp.Location = new System.Drawing.Point(12, 557);
            this.textBoxHelp.Multiline = true;
            this.textBoxHelp.Name = "textBoxHelp";
            this.textBoxHelp.ReadOnly = true;
            this.textBoxHelp.Size = new System.Drawing.Size(260, 127);
            this.textBoxHelp.TabIndex = 15;
            // 
            // labelResolution
            // 
            this.labelResolution.AutoSize = true;
            this.labelResolution.Location = new System.Drawing.Point(11, 139);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(79, 13);
            this.labelResolution.TabIndex = 16;
            this.labelResolution.Text = "labelResolution";
            // 
            // comboBoxResolution
            // 
            this.comboBoxResolution.FormattingEnabled = true;
            this.comboBoxResolution.Location = new System.Drawing.Point(150, 136);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new System.Drawing.Size(121, 21);
            this.comboBoxResolution.TabIndex = 17;
            this.comboBoxResolution.SelectedIndexChanged += new System.EventHandler(this.ComboBoxResolution_SelectedIndexChanged);
            this.comboBoxResolution.MouseEnter += new System.EventHandler(this.ComboBoxResolution_MouseEnter);
            this.comboBoxResolution.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(11, 30);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(260, 99);
            this.pictureBox.TabIndex = 18;
            this.pictureBox.TabStop = false;
            // 
            // comboBoxAdditionalEffects
            // 
            this.comboBoxAdditionalEffects.FormattingEnabled = true;
            this.comboBoxAdditionalEffects.Location = new System.Drawing.Point(150, 350);
            this.comboBoxAdditionalEffects.Name = "comboBoxAdditionalEffects";
            this.comboBoxAdditionalEffects.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAdditionalEffects.TabIndex = 19;
            this.comboBoxAdditionalEffects.SelectedValueChanged += new System.EventHandler(this.ComboBoxAdditionalEffects_SelectedValueChanged);
            this.comboBoxAdditionalEffects.MouseEnter += new System.EventHandler(this.ComboBoxAdditionalEffects_MouseEnter);
            this.comboBoxAdditionalEffects.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // comboBoxMaxColorDepth
            // 
            this.comboBoxMaxColorDepth.FormattingEnabled = true;
            this.comboBoxMaxColorDepth.Location = new System.Drawing.Point(150, 323);
            this.comboBoxMaxColorDepth.Name = "comboBoxMaxColorDepth";
            this.comboBoxMaxColorDepth.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMaxColorDepth.TabIndex = 20;
            this.comboBoxMaxColorDepth.SelectedValueChanged += new System.EventHandler(this.ComboBoxMaxColorDepth_SelectedValueChanged);
            this.comboBoxMaxColorDepth.MouseEnter += new System.EventHandler(this.ComboBoxMaxColorDepth_MouseEnter);
            this.comboBoxMaxColorDepth.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // labelMaxColorDepth
            // 
            this.labelMaxColorDepth.AutoSize = true;
            this.labelMaxColorDepth.Location = new System.Drawing.Point(9, 326);
            this.labelMaxColorDepth.Name = "labelMaxColorDepth";
            this.labelMaxColorDepth.Size = new System.Drawing.Size(102, 13);
            this.labelMaxColorDepth.TabIndex = 21;
            this.labelMaxColorDepth.Text = "labelMaxColorDepth";
            this.labelMaxColorDepth.MouseEnter += new System.EventHandler(this.LabelMaxColorDepth_MouseEnter);
            this.labelMaxColorDepth.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // labelAdditionalEffects
            // 
            this.labelAdditionalEffects.AutoSize = true;
            this.labelAdditionalEffects.Location = new System.Drawing.Point(9, 353);
            this.labelAdditionalEffects.Name = "labelAdditionalEffects";
            this.labelAdditionalEffects.Size = new System.Drawing.Size(108, 13);
            this.labelAdditionalEffects.TabIndex = 22;
            this.labelAdditionalEffects.Text = "labelAdditionalEffects";
            this.labelAdditionalEffects.MouseEnter += new System.EventHandler(this.LabelAdditionalEffects_MouseEnter);
            this.labelAdditionalEffects.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // checkBoxUseInventoryClick
            // 
            this.checkBoxUseInventoryClick.AutoSize = true;
            this.checkBoxUseInventoryClick.Location = new System.Drawing.Point(11, 288);
            this.checkBoxUseInventoryClick.Name = "checkBoxUseInventoryClick";
            this.checkBoxUseInventoryClick.Size = new System.Drawing.Size(160, 17);
            this.checkBoxUseInventoryClick.TabIndex = 23;
            this.checkBoxUseInventoryClick.Text = "checkBoxUseInventoryClick";
            this.checkBoxUseInventoryClick.UseVisualStyleBackColor = true;
            this.checkBoxUseInventoryClick.CheckedChanged += new System.EventHandler(this.CheckBoxUseInventoryClick_CheckedChanged);
            this.checkBoxUseInventoryClick.MouseEnter += new System.EventHandler(this.CheckBoxUseInventoryClick_MouseEnter);
            this.checkBoxUseInventoryClick.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // buttonShowFolder
            // 
            this.buttonShowFolder.Image = global::TeldaDor.Properties.Resources.IconGameFolder;
            this.buttonShowFolder.Location = new System.Drawing.Point(232, 173);
            this.buttonShowFolder.Name = "buttonShowFolder";
            this.buttonShowFolder.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.buttonShowFolder.Size = new System.Drawing.Size(40, 40);
            this.buttonShowFolder.TabIndex = 24;
            this.buttonShowFolder.UseVisualStyleBackColor = true;
            this.buttonShowFolder.Click += new System.EventHandler(this.ButtonShowFolder_Click);
            // 
            // labelMovieVolume
            // 
            this.labelMovieVolume.AutoSize = true;
            this.labelMovieVolume.Location = new System.Drawing.Point(8, 531);
            this.labelMovieVolume.Name = "labelMovieVolume";
            this.labelMovieVolume.Size = new System.Drawing.Size(93, 13);
            this.labelMovieVolume.TabIndex = 25;
            this.labelMovieVolume.Text = "labelMovieVolume";
            this.labelMovieVolume.MouseEnter += new System.EventHandler(this.LabelMovieVolume_MouseEnter);
            this.labelMovieVolume.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // numericUpDownMovieVolume
            // 
            this.numericUpDownMovieVolume.Location = new System.Drawing.Point(152, 531);
            this.numericUpDownMovieVolume.Name = "numericUpDownMovieVolume";
            this.numericUpDownMovieVolume.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMovieVolume.TabIndex = 26;
            this.numericUpDownMovieVolume.ValueChanged += new System.EventHandler(this.NumericUpDownMovieVolume_ValueChanged);
            // 
            // numericUpDownMasterVolume
            // 
            this.numericUpDownMasterVolume.Location = new System.Drawing.Point(152, 427);
            this.numericUpDownMasterVolume.Name = "numericUpDownMasterVolume";
            this.numericUpDownMasterVolume.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMasterVolume.TabIndex = 27;
            this.numericUpDownMasterVolume.ValueChanged += new System.EventHandler(this.NumericUpDownMasterVolume_ValueChanged);
            // 
            // labelMasterVolume
            // 
            this.labelMasterVolume.AutoSize = true;
            this.labelMasterVolume.Location = new System.Drawing.Point(8, 429);
            this.labelMasterVolume.Name = "labelMasterVolume";
            this.labelMasterVolume.Size = new System.Drawing.Size(96, 13);
            this.labelMasterVolume.TabIndex = 28;
            this.labelMasterVolume.Text = "labelMasterVolume";
            this.labelMasterVolume.MouseEnter += new System.EventHandler(this.LabelMasterVolume_MouseEnter);
            this.labelMasterVolume.MouseLeave += new System.EventHandler(this.ClearHelp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemToolLanguage});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(284, 24);
            this.menuStrip1.TabIndex = 31;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItemToolLanguage
            // 
            this.toolStripMenuItemToolLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLanguageHint,
            this.toolStripSeparator1});
            this.toolStripMenuItemToolLanguage.Name = "toolStripMenuItemToolLanguage";
            this.toolStripMenuItemToolLanguage.Size = new System.Drawing.Size(150, 20);
            this.toolStripMenuItemToolLanguage.Text = "textConfigToolLanguage";
            // 
            // toolStripMenuItemLanguageHint
            // 
            this.toolStripMenuItemLanguageHint.Enabled = false;
            this.toolStripMenuItemLanguageHint.Name = "toolStripMenuItemLanguageHint";
            this.toolStripMenuItemLanguageHint.Size = new System.Drawing.Size(232, 22);
            this.toolStripMenuItemLanguageHint.Text = "helpConfigToolLanguageHint";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(229, 6);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 722);
            this.Controls.Add(this.labelMasterVolume);
            this.Controls.Add(this.numericUpDownMasterVolume);
            this.Controls.Add(this.numericUpDownMovieVolume);
            this.Controls.Add(this.labelMovieVolume);
            this.Controls.Add(this.buttonShowFolder);
            this.Controls.Add(this.checkBoxUseInventoryClick);
            this.Controls.Add(this.labelAdditionalEffects);
            this.Controls.Add(this.labelMaxColorDepth);
            this.Controls.Add(this.comboBoxMaxColorDepth);
            this.Controls.Add(this.comboBoxAdditionalEffects);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.comboBoxResolution);
            this.Controls.Add(this.labelResolution);
            this.Controls.Add(this.textBoxHelp);
            this.Controls.Add(this.labelSpeechVolume);
            this.Controls.Add(this.labelSoundVolume);
            this.Controls.Add(this.labelMusicVolume);
            this.Controls.Add(this.labelLogLevel);
            this.Controls.Add(this.numericUpDownSpeechVolume);
            this.Controls.Add(this.numericUpDownSoundVolume);
            this.Controls.Add(this.numericUpDownMusicVolume);
            this.Controls.Add(this.comboBoxLOGLEVEL);
            this.Controls.Add(this.checkBoxUseSubtitles);
            this.Controls.Add(this.checkBoxUseHighResVideo);
            this.Controls.Add(this.checkBoxUseTextureForWidescreen);
            this.Controls.Add(this.buttonSaveAndQuit);
            this.Controls.Add(this.checkBoxTextureCompression);
            this.Controls.Add(this.checkBoxFullScreen);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMusicVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSoundVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeechVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMovieVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMasterVolume)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxFullScreen;
        private System.Windows.Forms.CheckBox checkBoxTextureCompression;
        private System.Windows.Forms.Button buttonSaveAndQuit;
        private System.Windows.Forms.CheckBox checkBoxUseTextureForWidescreen;
        private System.Windows.Forms.CheckBox checkBoxUseHighResVideo;
        private System.Windows.Forms.CheckBox checkBoxUseSubtitles;
        private System.Windows.Forms.ComboBox comboBoxLOGLEVEL;
        private System.Windows.Forms.NumericUpDown numericUpDownMusicVolume;
        private System.Windows.Forms.NumericUpDown numericUpDownSoundVolume;
        private System.Windows.Forms.NumericUpDown numericUpDownSpeechVolume;
        private System.Windows.Forms.Label labelLogLevel;
        private System.Windows.Forms.Label labelMusicVolume;
        private System.Windows.Forms.Label labelSoundVolume;
        private System.Windows.Forms.Label labelSpeechVolume;
        private System.Windows.Forms.TextBox textBoxHelp;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.ComboBox comboBoxResolution;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ComboBox comboBoxAdditionalEffects;
        private System.Windows.Forms.ComboBox comboBoxMaxColorDepth;
        private System.Windows.Forms.Label labelMaxColorDepth;
        private System.Windows.Forms.Label labelAdditionalEffects;
        private System.Windows.Forms.CheckBox checkBoxUseInventoryClick;
        private System.Windows.Forms.Button buttonShowFolder;
        private System.Windows.Forms.Label labelMovieVolume;
        private System.Windows.Forms.NumericUpDown numericUpDownMovieVolume;
        private System.Windows.Forms.NumericUpDown numericUpDownMasterVolume;
        private System.Windows.Forms.Label labelMasterVolume;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolLanguage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLanguageHint;
    }
}
