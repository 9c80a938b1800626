/*
 * Each test starts a Controller in its own temp folder seeded with the shipped data files. It
 * drives MainForm's controls, found by name, then closes the form and reads back the config.ini
 * that was written to the user folder. Message boxes would block the test thread, so a timer
 * closes them and records them in messages for assertions. Dispose disposes every form started,
 * restores the working directory and deletes the temp folder. Because the working directory and
 * XDG_DATA_HOME are process-wide, these tests depend on parallel runs being off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TeldaDor.Control;
using TeldaDor.Model;
using Xunit;

namespace TeldaDor.Tests
{
    /// <summary>
    /// Starts the tool through Controller, as Main does, in a temp working folder that holds the
    /// shipped data, with the user's data folder (XDG_DATA_HOME under Mono) in that temp folder too.
    /// </summary>
    public class ControllerTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor changes the working directory, so Dispose can put it
        /// back.
        /// </summary>
        private readonly string previousFolder = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own random folder.
        /// </summary>
        private readonly string workFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Holds every started controller, including both when a test starts twice, so Dispose can
        /// dispose each form.
        /// </summary>
        private readonly List<Controller> controllers = new List<Controller>();
        private readonly List<string> messages = new List<string>();

        public ControllerTests()
        {
            Directory.CreateDirectory(workFolder);
            // Copies from the test output folder let a test delete or rewrite these files without
            // touching the build output.
            foreach (var file in new[] { "languages.xml", "config.ini", "banner.jpg" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(workFolder, file));
            }
            // Relative paths such as the ones the tests use for languages.xml and config.ini now
            // resolve inside workFolder.
            Environment.CurrentDirectory = workFolder;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(workFolder, "data"));
        }

        public void Dispose()
        {
            // Any message box shown while forms are disposed is closed, so it cannot block
            // Dispose.
            CloseMessageBoxes(() => controllers.ForEach(controller => controller.MainForm.Dispose()));
            Environment.CurrentDirectory = previousFolder;
            // Recursive delete also removes the user data folder created under workFolder.
            Directory.Delete(workFolder, true);
        }

        /// <summary>
        /// The path the controller's saved files are expected in under XDG_DATA_HOME; it must match
        /// the folder names the controller builds.
        /// </summary>
        private string UserFolder
        {
            get { return Path.Combine(workFolder, "data", "ExamplePublisher", "ExampleGame"); }
        }

        private Controller Start()
        {
            Controller controller = null;
            // The constructor can show a modal error box on a startup failure, so it runs under
            // CloseMessageBoxes.
            CloseMessageBoxes(() => controller = new Controller());
            controllers.Add(controller);
            // After a failed start the form is left hidden, and tests only check ErrorOnStartup
            // and messages.
            if (!controller.ErrorOnStartup)
            {
                controller.MainForm.Show();
            }
            return controller;
        }

        /// <summary>
        /// Runs the action while a timer closes every message box it shows, keeping each as
        /// "caption: text". The text sits in a private field of Mono's MessageBoxForm.
        /// </summary>
        private void CloseMessageBoxes(Action action)
        {
            // A Windows Forms timer ticks through the message loop, and a modal message box runs
            // its own loop. The Tick therefore fires every 100 ms while action is stuck inside a
            // box.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // MainForm is skipped, so only the other open forms (the message boxes) are
                    // closed. ToList copies the list because Close changes OpenForms during the
                    // loop.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(form => !(form is View.MainForm)).ToList())
                    {
                        // If the private field is absent, only the caption is kept, giving
                        // "caption: ".
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        messages.Add(box.Text + ": " + (text == null ? "" : text.GetValue(box)));
                        box.Close();
                    }
                };
                timer.Start();
                // Leaving the using block disposes the timer, so ticks stop once action returns.
                action();
            }
        }

        private static T Find<T>(Controller controller, string name) where T : System.Windows.Forms.Control
        {
            // Searches all nested controls; Single throws if the name is missing or appears twice.
            return (T)controller.MainForm.Controls.Find(name, true).Single();
        }

        private static ToolStripMenuItem LanguageItem(Controller controller, string language)
        {
            // The first top-level menu item is treated as the language menu, and each entry is
            // identified by the language code in its Tag.
            var menu = (ToolStripMenuItem)Find<MenuStrip>(controller, "menuStrip1").Items[0];
            return menu.DropDownItems.OfType<ToolStripMenuItem>().Single(item => (string)item.Tag == language);
        }

        private IxriliaConfig SavedConfig()
        {
            using (var fs = File.OpenRead(Path.Combine(UserFolder, "config.ini")))
            {
                return ConfigParser.Parse(fs);
            }
        }

        private string SavedLine(string key)
        {
            // Single requires exactly one line starting with the key, and StartsWith here is
            // case-sensitive.
            return File.ReadAllLines(Path.Combine(UserFolder, "config.ini")).Single(line => line.StartsWith(key));
        }

        [Fact]
        public void StartLocalizesListsTheModesOnceInOrderAndShowsTheConfig()
        {
            var controller = Start();

            Assert.Empty(messages);
            // The expected title depends on the machine's installed UI language: German systems
            // start in German.
            var german = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName == "de";
            Assert.Equal(german ? "Einstellungen" : "Settings", controller.MainForm.Text);
            var resolutions = Find<ComboBox>(controller, "comboBoxResolution");
            Assert.Equal(new[] { "640 x 480", "800 x 600", "1024 x 768", "1280 x 720", "1280 x 1024", "1920 x 1080" },
                resolutions.Items.Cast<Resolution>().Select(resolution => resolution.ToString()));
            // The expected selections here and below come from the shipped config.ini.
            Assert.Equal("1024 x 768", resolutions.SelectedItem.ToString());
            Assert.False(Find<CheckBox>(controller, "checkBoxFullScreen").Checked);
            Assert.True(Find<CheckBox>(controller, "checkBoxTextureCompression").Checked);
            Assert.Equal(32, Find<ComboBox>(controller, "comboBoxMaxColorDepth").SelectedItem);
            Assert.Equal(2, Find<ComboBox>(controller, "comboBoxAdditionalEffects").SelectedIndex);
            Assert.Equal(1, Find<ComboBox>(controller, "comboBoxLOGLEVEL").SelectedIndex);
            Assert.Equal(80, Find<NumericUpDown>(controller, "numericUpDownMusicVolume").Value);
            Assert.NotNull(Find<PictureBox>(controller, "pictureBox").Image);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("<LocalizationLanguages xmlns=\"http://www.zallelia.de\"><LocalizationData>")]
        public void StartWithLanguagesMissingOrMalformedShowsTheMessageAndSetsTheError(string languages)
        {
            // File.Delete does not throw when the file is absent. The null case tests a missing
            // file and the other case tests truncated XML.
            File.Delete("languages.xml");
            if (languages != null)
            {
                File.WriteAllText("languages.xml", languages);
            }

            var controller = Start();

            Assert.True(controller.ErrorOnStartup);
            // Each recorded message is "caption: text", so "Error!: " is the box caption followed
            // by the start of its text.
            Assert.StartsWith(languages == null ? "Error!: The file " : "Error!: Some files", Assert.Single(messages));
        }

        [Fact]
        public void EditedSettingsReachTheSavedConfig()
        {
            var controller = Start();
            foreach (var name in new[] { "checkBoxUseTextureForWidescreen", "checkBoxTextureCompression", "checkBoxUseHighResVideo", "checkBoxUseSubtitles", "checkBoxUseInventoryClick" })
            {
                var checkBox = Find<CheckBox>(controller, name);
                checkBox.Checked = !checkBox.Checked;
            }
            Find<ComboBox>(controller, "comboBoxMaxColorDepth").SelectedItem = 16;
            Find<ComboBox>(controller, "comboBoxAdditionalEffects").SelectedIndex = 0;
            Find<ComboBox>(controller, "comboBoxLOGLEVEL").SelectedIndex = 2;
            Find<NumericUpDown>(controller, "numericUpDownMusicVolume").Value = 1;
            Find<NumericUpDown>(controller, "numericUpDownSoundVolume").Value = 2;
            Find<NumericUpDown>(controller, "numericUpDownSpeechVolume").Value = 3;
            Find<NumericUpDown>(controller, "numericUpDownMovieVolume").Value = 4;
            Find<NumericUpDown>(controller, "numericUpDownMasterVolume").Value = 5;

            // Closing the form is what writes config.ini.
            controller.MainForm.Close();

            var vc = SavedConfig();
            Assert.True(vc.UseTextureForWidescreen);
            Assert.False(vc.UseTextureCompression);
            Assert.False(vc.UseHighResVideo);
            Assert.False(vc.UseSubtitles);
            Assert.True(vc.UseInventoryClick);
            Assert.Equal(16, vc.MaxColorDepth);
            Assert.Equal(IxriliaConfig.AdditionalEffects.LOW, vc.UseAdditionalEffects);
            Assert.Equal(IxriliaConfig.IxriliaLogLevel.ERROR, vc.LogLevel);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { vc.MusicVolume, vc.SoundVolume, vc.SpeechVolume, vc.MovieVolume, vc.MasterVolume });
        }

        [Fact]
        public void VolumesOutsideZeroToHundredAreShownAndSavedClamped()
        {
            // Worked clamps: 150 becomes 100, -5 becomes 0, 101 becomes 100, -1 becomes 0, and
            // GlobalVolume 1000 becomes 100 as MasterVolume.
            File.AppendAllText("config.ini", "MusicVolume = 150\r\nSoundVolume = -5\r\nSpeechVolume = 101\r\nMovieVolume = -1\r\nGlobalVolume = 1000\r\n");
            var controller = Start();

            Assert.Equal(100, Find<NumericUpDown>(controller, "numericUpDownMusicVolume").Value);
            Assert.Equal(0, Find<NumericUpDown>(controller, "numericUpDownSoundVolume").Value);
            controller.MainForm.Close();

            var vc = SavedConfig();
            Assert.Equal(new[] { 100, 0, 100, 0, 100 }, new[] { vc.MusicVolume, vc.SoundVolume, vc.SpeechVolume, vc.MovieVolume, vc.MasterVolume });
        }

        [Fact]
        public void FullscreenSavesDesktopAndLocksTheResolutionsAndOffAgainSavesTheChosenSize()
        {
            var controller = Start();
            Find<CheckBox>(controller, "checkBoxFullScreen").Checked = true;

            // Checking full screen disables the resolution list, so the chosen size is not used.
            Assert.False(Find<ComboBox>(controller, "comboBoxResolution").Enabled);
            controller.MainForm.Close();
            Assert.Equal("RESOLUTION = DESKTOP", SavedLine("RESOLUTION"));
            Assert.Equal("FULLSCREEN = YES", SavedLine("FULLSCREEN"));

            // The second start reads the DESKTOP config just saved. Unchecking full screen lets
            // index 3, which is 1280 x 720 in the listed order, be saved without spaces as
            // 1280x720.
            controller = Start();
            Find<CheckBox>(controller, "checkBoxFullScreen").Checked = false;
            Find<ComboBox>(controller, "comboBoxResolution").SelectedIndex = 3;
            controller.MainForm.Close();
            Assert.Equal("RESOLUTION = 1280x720", SavedLine("RESOLUTION"));
        }

        [Fact]
        public void HoverHelpShowsTheTextInTheCurrentLanguageAndLeavingClearsIt()
        {
            var controller = Start();
            LanguageItem(controller, "de").PerformClick();
            var checkBox = Find<CheckBox>(controller, "checkBoxFullScreen");
            var help = Find<TextBox>(controller, "textBoxHelp");
            // OnMouseEnter and OnMouseLeave are protected, so reflection raises the hover events
            // without a real mouse. Single works because each has one overload.
            var raise = typeof(System.Windows.Forms.Control).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance);

            raise.Single(method => method.Name == "OnMouseEnter").Invoke(checkBox, new object[] { EventArgs.Empty });
            Assert.Equal("Startet das Spiel im Vollbild mit der Auflösung des Desktops.", help.Text);
            raise.Single(method => method.Name == "OnMouseLeave").Invoke(checkBox, new object[] { EventArgs.Empty });
            Assert.Equal("", help.Text);
        }

        [Fact]
        public void SwitchingTheLanguageChangesTheTextsMovesTheCheckAndKeepsTheSelections()
        {
            var controller = Start();

            LanguageItem(controller, "de").PerformClick();

            Assert.Equal("Einstellungen", controller.MainForm.Text);
            Assert.True(LanguageItem(controller, "de").Checked);
            Assert.False(LanguageItem(controller, "en").Checked);
            // The effect and log lists are refilled with German names at the same indices. Viele
            // is index 2, which saves as HIGH, and Warnung is index 1, which saves as WARNING,
            // matching the startup indices.
            Assert.Equal(32, Find<ComboBox>(controller, "comboBoxMaxColorDepth").SelectedItem);
            Assert.Equal("Viele", Find<ComboBox>(controller, "comboBoxAdditionalEffects").SelectedItem);
            Assert.Equal("Warnung", Find<ComboBox>(controller, "comboBoxLOGLEVEL").SelectedItem);
            controller.MainForm.Close();
            var vc = SavedConfig();
            Assert.Equal(32, vc.MaxColorDepth);
            Assert.Equal(IxriliaConfig.AdditionalEffects.HIGH, vc.UseAdditionalEffects);
            Assert.Equal(IxriliaConfig.IxriliaLogLevel.WARNING, vc.LogLevel);
        }

        [Fact]
        public void SaveAndQuitWritesTheConfigThatTheNextStartReads()
        {
            var controller = Start();
            Find<NumericUpDown>(controller, "numericUpDownMusicVolume").Value = 42;

            Find<Button>(controller, "buttonSaveAndQuit").PerformClick();

            Assert.True(Directory.Exists(Path.Combine(UserFolder, "Screenshots")));
            Assert.Equal(42, SavedConfig().MusicVolume);
            Assert.Equal("FILE = data.vis", SavedLine("FILE"));
            // A fresh controller reads the file just written, so the 42 survives the round trip.
            Assert.Equal(42, Find<NumericUpDown>(Start(), "numericUpDownMusicVolume").Value);
        }

        [Fact]
        public void ClosingTheWindowWritesTheConfig()
        {
            var controller = Start();
            Find<NumericUpDown>(controller, "numericUpDownSoundVolume").Value = 7;

            controller.MainForm.Close();

            // Closing also creates the Screenshots folder, as Save and Quit does.
            Assert.True(Directory.Exists(Path.Combine(UserFolder, "Screenshots")));
            Assert.Equal(7, SavedConfig().SoundVolume);
        }

        [Fact]
        public void AFailedWriteShowsTheLocalizedErrorAndTheToolGoesOn()
        {
            // A folder named config.ini makes writing the file fail.
            Directory.CreateDirectory(Path.Combine(UserFolder, "config.ini"));
            var controller = Start();
            LanguageItem(controller, "de").PerformClick();

            // The save-failure box appears during Close, so Close runs under CloseMessageBoxes.
            CloseMessageBoxes(() => controller.MainForm.Close());

            // After the switch, the caption is German, and the text goes on past a blank line.
            Assert.StartsWith("Fehler: Die Einstellungen konnten nicht gespeichert werden.\r\n\r\n", Assert.Single(messages));
        }

        [Fact]
        public void GameFolderButtonCreatesTheFoldersAndHandsThemToTheShell()
        {
            var controller = Start();

            // Mono 6.8 can't open a folder through Process.Start, so the hand-over fails here.
            Assert.Throws<Win32Exception>(() => Find<Button>(controller, "buttonShowFolder").PerformClick());

            // The folders are created before the shell hand-over, so they exist even though it
            // throws.
            Assert.True(Directory.Exists(Path.Combine(UserFolder, "Screenshots")));
        }
    }
}
