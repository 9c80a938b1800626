/*
 * Runs a settings window. Main builds a Controller, whose constructor creates the MainForm and
 * loads everything it shows, and starts the message loop only if that loading succeeded. Loading
 * reads the language list from languages.xml, picks a language, lists the primary display's
 * resolutions and parses the settings file. That file comes from a per-user folder under local
 * application data when present, else from config.ini in the current directory. The form changes
 * the shared IxriliaConfig through the Set methods, and SaveAndQuit or Closing writes it to the
 * per-user folder, creating that folder first.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TeldaDor.Model;
using TeldaDor.View;
using System.Xml.Serialization;
using System.Globalization;
using System.Diagnostics;

namespace TeldaDor.Control
{
    public class Controller
    {
        /// <summary>
        /// EnumDisplayDevices and EnumDisplaySettings are called with increasing indexes until they
        /// return false, which ends each enumeration.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool EnumDisplayDevices(IntPtr  device,
                                                      int     deviceNumber,
                                                      ref DisplayDevice displayDevice,
                                                      int     flags);

        [DllImport("User32.dll")]
        private static extern bool EnumDisplaySettings(String devName,int modeNum,ref DeviceMode devMode);

        [DllImport("user32.dll")]
        private static extern int ChangeDisplaySettings( ref DeviceMode devMode, int flags );

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(String className, String windowName);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr windowHandle, int cmdShow);

        #region variables
        private const String FilenameConfig = "config.ini";
        private const String FileNameLanguages = "languages.xml";
        private const String DirectoryScreenshots = "Screenshots";
        /// <summary>
        /// Tested against DisplayDevice.StateFlags to pick the device flagged as primary.
        /// </summary>
        private const int DisplayDevicePrimaryDevice = 4;
        private MainForm mainForm;
        /// <summary>
        /// Settings shared with the form; stays null when startup fails before the settings file is
        /// parsed, which every setter checks.
        /// </summary>
        private IxriliaConfig vc;
        /// <summary>
        /// Per-user directory ending in a backslash, built during startup from the chosen
        /// language's publisher and game names.
        /// </summary>
        private String pathToConfig;
        /// <summary>
        /// Distinct display sizes in sorted order; indexes coming from the form refer to positions
        /// in this list.
        /// </summary>
        private List<Resolution> supportedResolutions;
        /// <summary>
        /// Set by any exception caught in SetupMainForm; Main reads it before deciding to run the
        /// form.
        /// </summary>
        private bool errorOnStartup;
        private LocalizationData languageData;
        private LocalizationLanguages availableLanguages;
        #endregion
        #region constructors
        /// <summary>
        /// The form must exist before SetupMainForm, because setup pushes languages, resolutions
        /// and settings into it.
        /// </summary>
        public Controller()
        {
            mainForm = new MainForm(this);
            SetupMainForm();
        }
        #endregion
        #region properties
        public MainForm MainForm
        {
            get { return mainForm; }
        }

        public bool ErrorOnStartup
        {
            get { return errorOnStartup; }
        }
        #endregion

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Controller controller = new Controller();
            // When setup failed, the error has already been shown and the program ends without
            // opening the form.
            if (controller.errorOnStartup == false)
            {
                Application.Run(controller.MainForm);
            }
        }
        
        /// <summary>
        /// index must lie within supportedResolutions or the indexer throws
        /// ArgumentOutOfRangeException; only width and height are copied, the desktop flag is set
        /// through SetUseDesktopResolution.
        /// </summary>
        public void SetResolution(int index)
        {
            // Like every setter here, the call is ignored while vc is null, as after a startup
            // failure.
            if (vc != null)
            {
                vc.ResolutionWidth = supportedResolutions[index].Width;
                vc.ResolutionHeight = supportedResolutions[index].Height;
            }
        }

        public void SetUseDesktopResolution(bool useDesktopResolution)
        {
            if (vc != null)
            {
                vc.UseDesktopResolution = useDesktopResolution;
            }
        }

        public void SetFullScreen(bool enabled)
        {
            if (vc != null)
            {
                vc.FullScreen = enabled;
            }
        }

        public void SetTextureForWidescreen(bool enabled)
        {
            if (vc != null)
            {
                vc.UseTextureForWidescreen = enabled;
            }
        }

        public void SetTextureCompression(bool enabled)
        {
            if (vc != null)
            {
                vc.UseTextureCompression = enabled;
            }
        }

        public void SetHighResVideo(bool enabled)
        {
            if (vc != null)
            {
                vc.UseHighResVideo = enabled;
            }
        }

        public void SetSubtitles(bool enabled)
        {
            if (vc != null)
            {
                vc.UseSubtitles = enabled;
            }
        }

        public void SetInventoryClick(bool enabled)
        {
            if (vc != null)
            {
                vc.UseInventoryClick = enabled;
            }
        }

        public void SetMaxColorDepth(int colorDepth)
        {
            if (vc != null)
            {
                vc.MaxColorDepth = colorDepth;
            }
        }

        public void SetAdditionalEffects(IxriliaConfig.AdditionalEffects effectLevel)
        {
            if (vc != null)
            {
                vc.UseAdditionalEffects = effectLevel;
            }
        }

        public void SetLogLevel(IxriliaConfig.IxriliaLogLevel logLevel)
        {
            if (vc != null)
            {
                vc.LogLevel = logLevel;
            }
        }

        public void SetMusicVolume(int volume)
        {
            if (vc != null)
            {
                vc.MusicVolume = volume;
            }
        }

        public void SetSoundVolume(int volume)
        {
            if (vc != null)
            {
                vc.SoundVolume = volume;
            }
        }

        public void SetSpeechVolume(int volume)
        {
            if (vc != null)
            {
                vc.SpeechVolume = volume;
            }
        }

        public void SetMovieVolume(int volume)
        {
            if (vc != null)
            {
                vc.MovieVolume = volume;
            }
        }

        public void SetMasterVolume(int volume)
        {
            if (vc != null)
            {
                vc.MasterVolume = volume;
            }
        }

        public DialogResult ShowErrorMessage(String message)
        {
            return mainForm.ShowErrorMessage(message);
        }

        public DialogResult SafeShowErrorMessage(String message)
        {
            return mainForm.SafeShowErrorMessage(message);
        }

        #region eventhandler methods
        /// <summary>
        /// The folder is created first so Process.Start has a directory to open; access and IO
        /// errors are shown with the localized write error and not rethrown.
        /// </summary>
        internal void ShowGameFolder()
        { 
            try
            {
                CreateGameFolder();
                Process.Start(pathToConfig);
            }
            catch (UnauthorizedAccessException ex)
            {
                ShowErrorMessage(languageData.ErrorWriteConfig + "\r\n\r\n" + ex.Message);
            }
            catch (IOException ex)
            {
                ShowErrorMessage(languageData.ErrorWriteConfig + "\r\n\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Saving comes before Exit, and SaveConfig only reports its errors, so a failed save does
        /// not stop the exit.
        /// </summary>
        internal void SaveAndQuit()
        {
            SaveConfig();
            Application.Exit();
        }

        internal void Closing()
        {
            SaveConfig();
        }
        #endregion
        #region private methods
        /// <summary>
        /// Order matters: the language is chosen before the path is built because the path uses its
        /// publisher and game name, and resolutions are listed before the configured size is
        /// matched to an index.
        /// </summary>
        private void SetupMainForm()
        {
            FileStream fs = null;
                    
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(LocalizationLanguages));
                // Relative names such as this one resolve against the process's current directory.
                fs = File.OpenRead(FileNameLanguages);
                availableLanguages = (LocalizationLanguages)x.Deserialize(fs);
                InitializeChoosenLanguage();
                fs.Close();
                mainForm.SetAvailableLanguages(availableLanguages);
                mainForm.Localize(languageData);
                mainForm.updateMenuItemCheckedStatus(languageData.Language);

                FindSupportedResolutions();
                mainForm.ShowDisplayResolutions(supportedResolutions);
                this.pathToConfig = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" +
                                            languageData.Publisher + "\\" +
                                            languageData.GameName + "\\";
                // A per-user file takes precedence over config.ini in the current directory; fs
                // now holds this stream, which the finally block closes, while the languages
                // stream was closed above.
                if (File.Exists(pathToConfig + FilenameConfig))
                {
                    fs = File.OpenRead(pathToConfig + FilenameConfig);
                }
                else
                {
                    fs = File.OpenRead(FilenameConfig);
                }
                vc = ConfigParser.Parse(fs);
                mainForm.SetFullScreen(vc.FullScreen);
                Resolution vcResolution = new Resolution(vc.ResolutionWidth, vc.ResolutionHeight);
                // IndexOf gives -1 when no listed resolution equals the configured size, and that
                // -1 is passed to the form unchanged.
                mainForm.SetResolution(supportedResolutions.IndexOf(vcResolution));
                mainForm.SetTextureForWidescreen(vc.UseTextureForWidescreen);
                mainForm.SetTextureCompression(vc.UseTextureCompression);
                mainForm.SetHighResVideo(vc.UseHighResVideo);
                mainForm.SetSubtitles(vc.UseSubtitles);
                mainForm.SetUseInventoryClick(vc.UseInventoryClick);
                mainForm.SetMaxColorDepth(vc.MaxColorDepth);
                mainForm.SetAdditionalEffects(vc.UseAdditionalEffects);
                mainForm.SetLogLevel(vc.LogLevel);
                mainForm.SetMusicVolume(vc.MusicVolume);
                mainForm.SetSoundVolume(vc.SoundVolume);
                mainForm.SetSpeechVolume(vc.SpeechVolume);
                mainForm.SetMovieVolume(vc.MovieVolume);
                mainForm.SetMasterVolume(vc.MasterVolume);                
                // Also resolved against the current directory; a missing banner ends in the
                // FileNotFoundException handler.
                Image img = Image.FromFile("banner.jpg");
                mainForm.SetImage(img);
            }
            catch (FileNotFoundException ex)
            {
                SafeShowErrorMessage("The file " + ex.FileName + " is missing. Please re-install the application!");
                errorOnStartup = true;
            }
            catch (InvalidOperationException)
            {
                SafeShowErrorMessage("Some files of the application seem to be corrupt. Please re-install the application!");
                errorOnStartup = true;
            }
            catch (ArgumentNullException)
            {
                SafeShowErrorMessage("Some files of the application seem to be corrupt. Please re-install the application!");
                errorOnStartup = true;
            }
            catch (Exception ex)
            {
                SafeShowErrorMessage("Oooops, that shouldn't have happened... A critical error has occured:\r\n\r\n" + ex.Message);
                errorOnStartup = true;
            }
            finally
            {
                // Closes whichever stream fs holds last, including one left open by an exception.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Collects the width and height of every mode of the device flagged as primary, without
        /// duplicates and in sorted order.
        /// </summary>
        private void FindSupportedResolutions()
        {
            List<DisplayDevice> devices = new List<DisplayDevice>();
            List<DeviceMode> modes = new List<DeviceMode>();
            supportedResolutions = new List<Resolution>();
            //save available devices to EnumDisplayDevices function
            DisplayDevice dd = new DisplayDevice(0);
            // If no device reports the primary flag, useDevice keeps these empty strings and the
            // mode search runs with an empty name.
            DisplayDevice useDevice = new DisplayDevice();
            useDevice.DeviceString = "";
            useDevice.DeviceName = "";

            int deviceNum = 0;
            DeviceMode dm = new DeviceMode();
            Resolution res;
            int modeNum = 0;
            // dd is built with its size field set, which EnumDisplayDevices requires; the same
            // struct is refilled for each index and added to the list as a copy.
            while (EnumDisplayDevices(IntPtr.Zero, deviceNum, ref dd, 0))
            {
                devices.Add(dd);
                if ((dd.StateFlags & DisplayDevicePrimaryDevice) != 0)
                    useDevice = dd;

                deviceNum++;
            }
            string deviceName = useDevice.DeviceName;

            // dm is refilled for each mode index until the call fails and is added as a copy each
            // time.
            while (EnumDisplaySettings(deviceName,modeNum,ref dm))
            {
                modes.Add(dm);
                modeNum++;
            }

            foreach(DeviceMode mode in modes)
            {
                res = new Resolution(mode.dmPelsWidth, mode.dmPelsHeight);
                // Modes that differ only in colour depth or refresh rate share a size, so two 1920
                // by 1080 modes at different rates add a single entry.
                if (!supportedResolutions.Contains(res))
                {
                    supportedResolutions.Add(res);
                }
            }

            // Sorting uses Resolution's own ordering, which the form's list and SetResolution's
            // index then follow.
            supportedResolutions.Sort();
        }

        private void SaveConfig()
        {
            FileStream fs = null;
            try
            {
                CreateGameFolder();
                // FileMode.Create replaces any existing file, and Write fills it from vc; access
                // and IO errors are shown with the localized message and swallowed.
                fs = File.Open(pathToConfig + FilenameConfig, FileMode.Create);
                ConfigParser.Write(vc, fs);
            }
            catch (UnauthorizedAccessException ex)
            {
                ShowErrorMessage(languageData.ErrorWriteConfig + "\r\n\r\n" + ex.Message); 
            }
            catch (IOException ex)
            {
                ShowErrorMessage(languageData.ErrorWriteConfig + "\r\n\r\n" + ex.Message); 
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        private void CreateGameFolder()
        {
            // Each directory is checked separately, so a missing Screenshots folder is created
            // even when the game folder already exists.
            if (!Directory.Exists(pathToConfig))
            {
                Directory.CreateDirectory(pathToConfig);
            }
            if (!Directory.Exists(pathToConfig + "\\" + DirectoryScreenshots))
            {
                Directory.CreateDirectory(pathToConfig + "\\" + DirectoryScreenshots);
            }
        }
        private void InitializeChoosenLanguage()
        {
            //initialize setting with default languag
            languageData = availableLanguages.localizations[Math.Min(1, availableLanguages.localizations.Count - 1)];
            // The starting choice above is the second entry when there are at least two and the
            // first otherwise: three languages give index 1, one language gives index 0, and an
            // empty list gives index -1, which throws.
            bool found = false;

            // Two-letter code of the installed UI culture; the comparison below is case-sensitive,
            // so entries must use the same spelling to match.
            string uiLanguage = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
            foreach (LocalizationData curLangData in availableLanguages.localizations)
            {
                //find file for current installed UI language
                if (String.Compare(curLangData.Language, uiLanguage, false) == 0)
                {
                    found = true;
                    languageData = curLangData; break;
                }
            }

            // If neither the UI language nor "en" is listed, the starting choice made above stays.
            if (found) 
                return;

            //try to set to default english
            uiLanguage = "en";

            foreach (LocalizationData curLangData in availableLanguages.localizations)
            {
                if (String.Compare(curLangData.Language, uiLanguage, false) == 0)
                {
                    languageData = curLangData; break;
                }
            }
        }
        #endregion
        #region change language
        /// <summary>
        /// An unknown code leaves the language and the form unchanged; the comparison is
        /// case-sensitive.
        /// </summary>
        public void changeLanguage(string langCode)
        {
            for (int i = 0; i < availableLanguages.localizations.Count; i++)
            {
                if (String.Compare(langCode, availableLanguages.localizations[i].Language) == 0)
                {
                    languageData = availableLanguages.localizations[i];
                    mainForm.Localize(languageData);
                    mainForm.updateMenuItemCheckedStatus(languageData.Language);
                    // Localize rebuilds the colour depth, effects and log level choices, so the
                    // current selections are set again after it.
                    mainForm.SetMaxColorDepth(vc.MaxColorDepth);
                    mainForm.SetAdditionalEffects(vc.UseAdditionalEffects);
                    mainForm.SetLogLevel(vc.LogLevel);
                    break;
                }
            }
        }
        #endregion
    }
}
