/*
 * Translates between IxriliaConfig and a line-based settings text of "KEY = value" entries. Parse
 * scans each line for a known key prefix and stores the converted value in a fresh config object.
 * Write emits a fixed sequence of "#" help blocks, each followed by its key line. Keys, value
 * words and help text all come from the constants at the top, so a key changed there changes both
 * reading and writing. The help lines and the fixed FILE and quality lines match no branch in
 * Parse, so they are skipped on reading.
 */
using System;
using System.Globalization;
using System.IO;
using TeldaDor.Model;

namespace TeldaDor.Control
{
    /// <summary>
    /// Holds no state; both methods are static and share only the constants below.
    /// </summary>
    public class ConfigParser
    {
        /// <summary>
        /// Written verbatim as the first line; Parse has no branch for it, so it is skipped when
        /// read back.
        /// </summary>
        private const string LineFile = "FILE = data.vis";
        /// <summary>
        /// Each key prefix ends in " = " with single spaces and is matched with StartsWith ignoring
        /// case, so "fullscreen = yes" is read, while "FULLSCREEN=YES" matches no prefix and the
        /// line is ignored.
        /// </summary>
        private const string LineFullScreen = "FULLSCREEN = ";
        private const string LineResolution = "RESOLUTION = ";
        private const string LineUseTextureForWidescreen = "UseTextureForWidescreen = ";
        private const string LineUseTextureCompression = "UseTextureCompression = ";
		/// <summary>
		/// Key and value are one string written as is; Parse has no branch for this key, so the
		/// value written is always Low whatever was read.
		/// </summary>
		private const string LineUseTextureCompressionQuality = "UseTextureCompressionQuality = Low";
        private const string LineMaxColorDepth = "MaxColorDepth = ";
        private const string LineUseHighResVideo = "UseHighResVideo = ";
        private const string LineUseAdditionalEffects = "UseAdditionalEffects = ";
        private const string LineUseSubtitles = "UseSubtitles = ";
        private const string LineUseInventoryClick = "UseInventoryClick = ";
        private const string LineLogLevel = "LOGLEVEL = ";
        private const string LineMusicVolume = "MusicVolume = ";
        private const string LineSoundVolume = "SoundVolume = ";
        private const string LineSpeechVolume = "SpeechVolume = ";
        private const string LineMovieVolume = "MovieVolume = ";
        private const string LineMasterVolume = "GlobalVolume = ";

        /// <summary>
        /// Value words are compared against the upper-cased text read from the file, and Write
        /// emits them in this same upper-case form.
        /// </summary>
        private const string ValueYes = "YES";
        private const string ValueNo = "NO";
        private const string ValueEnabled = "ENABLED";
        private const string ValueDisabled = "DISABLED";
        private const string ValueDesktop = "DESKTOP";

        /// <summary>
        /// Help blocks embed CRLF pairs, so one WriteLine emits several lines, each starting with
        /// "#"; no key prefix begins with "#", which keeps Parse from reading them as settings.
        /// </summary>
        private const string CommentFullScreen = "#\r\n# FULLSCREEN = {yes|no}\r\n# yes - starts the game in fullscreen\r\n# no - starts the game in a window";
        private const string CommentResolution = "#\r\n# RESOLUTION = {Auto|Desktop|Game}\r\n# Auto - wide-screen support is activated if a wide-screen display is detected\r\n" +
        	                                     "# Desktop - current desktop resolution is used when game is started in full screen mode\r\n" +
                                                 "# Game - game is initialized with the resolution specified in the game";
        private const string CommentUseTextureForWidescreen = "#\r\n# UseTextureForWidescreen = {yes|no}\r\n# yes - use OpenGL viewport transformations. Offers better compability for old graphic accelerators\r\n" +
                                                "# no - use OpenGL framebuffer";
        private const string CommentUseTextureCompression = "#\r\n# UseTextureCompression = {Enabled|Disabled}\r\n# Enabled - use texture compression\r\n# Disabled - disables textures compression";
        private const string CommentMaxColorDepth = "#\r\n# MaxColorDepth = {32|20|16}\r\n# 32 - 32 Bit color mode using 8 Bit per channel\r\n" +
                                                "# 20 - 20 Bit color mode using 5 Bit per channel\r\n# 16 - 16 Bit color mode using 4 Bit per channel";
        private const string CommentUseTextureCompressionQuality = "#\r\n# UseTextureCompressionQuality = {Low|Medium|High}\r\n# Low - use a fast but low quality colour compressor\r\n" +
                                                "# Medium - use a slow but high quality colour compressor\r\n# High - use a very slow but very high quality colour compressor";
        private const string CommentUseHighResVideo = "#\r\n# UseHighResVideo = {yes|no}\r\n# yes - use high resolution videos\r\n# no - use lower resolution videos for better performance";
        private const string CommentUseAdditionalEffects = "#\r\n# UseAdditionalEffects = {Low|Medium|High}\r\n# Low - hide many special effects and animations for better performance\r\n" +
                                                "# Medium - hide some special effects and animations\r\n# High - show additional special effects and animations";
        private const string CommentUseSubtitles = "#\r\n# UseSubtitles = {yes|no}\r\n# yes - show subtitles during the game and videos\r\n" +
                                                "# no - don't show subtitles during the game and videos";
        private const string CommentUseInventoryClick = "#\r\n# UseInventoryClick = {yes|no}\r\n# yes - open the inventory with a click\r\n# no - open the inventory by touching the screen border";
        private const string CommentLogLevel = "#\r\n# LOGLEVEL = {Info|Warning|Error}";
        /// <summary>
        /// A lone "#" line that separates the five volume lines from the block above; the volumes
        /// get no help text.
        /// </summary>
        private const string CommentMusicVolume = "#";

        /// <summary>
        /// Reads the settings file line by line into a new IxriliaConfig. Keys match
        /// case-insensitively by prefix, unknown lines are skipped, and a key that appears twice
        /// keeps its last value. Malformed numbers or enum names throw out of this method. The
        /// reader is not disposed, so closing the stream stays with the caller.
        /// </summary>
        public static IxriliaConfig Parse(Stream s)
        {
            // Settings missing from the file keep whatever value IxriliaConfig has after
            // construction.
            IxriliaConfig vc = new IxriliaConfig();
            StreamReader sr = new StreamReader(s);
            String line;
            String value;
            // Branches are tested in order and the first matching prefix wins; blank lines, "#"
            // help lines and unknown keys match none and fall through untouched.
            while ((line = sr.ReadLine()) != null)
            {
                if (line.StartsWith(LineFullScreen, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineFullScreen.Length);
                    // The fixed en-US culture keeps upper-casing independent of the machine's
                    // culture, so "yes" becomes "YES" even under cultures with special casing
                    // rules for the letter i.
                    value = value.ToUpper(new CultureInfo("en-US"));
                    // Contains rather than equality: any value holding YES, such as " yes " with
                    // spaces, turns the flag on, while anything else, including an empty value,
                    // sets it to false.
                    vc.FullScreen = value.Contains(ValueYes);
                }

                else if (line.StartsWith(LineResolution, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineResolution.Length);
                    value = value.ToUpper(new CultureInfo("en-US"));
                    // Only leading spaces are trimmed; Int32.Parse below accepts surrounding white
                    // space on each half anyway.
                    value = value.TrimStart();
                    // DESKTOP anywhere in the value selects the desktop resolution and leaves
                    // width and height as they were.
                    vc.UseDesktopResolution = value.Contains(ValueDesktop);
                    if (vc.UseDesktopResolution == false)
                    {
                        // Write puts a lower-case x between the numbers, which the upper-casing
                        // above turns into X; for "1280x720" the X sits at index 4, so characters
                        // 0 to 3 give width 1280 and the text from index 5 gives height 720.
                        int position = value.IndexOf('X');
                        // A value without X, such as AUTO or GAME, changes nothing; a non-number
                        // on either side of the X throws FormatException out of Parse.
                        if (position != -1)
                        {
                            vc.ResolutionWidth = Int32.Parse(value.Substring(0, position));
                            vc.ResolutionHeight = Int32.Parse(value.Substring(position + 1));
                        }
                    }
                }

                else if (line.StartsWith(LineUseTextureForWidescreen, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineUseTextureForWidescreen.Length);
                    value = value.ToUpper(new CultureInfo("en-US"));
                    vc.UseTextureForWidescreen = value.Contains(ValueYes);
                }

                else if (line.StartsWith(LineUseTextureCompression, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineUseTextureCompression.Length);
                    value = value.ToUpper(new CultureInfo("en-US"));
                    // Only text containing ENABLED counts as on; DISABLED or any other word gives
                    // false.
                    vc.UseTextureCompression = value.Contains(ValueEnabled);
                }

                else if (line.StartsWith(LineMaxColorDepth, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineMaxColorDepth.Length);
                    value = value.ToUpper(new CultureInfo("en-US"));
                    // Upper-casing leaves digits alone; a non-numeric value throws FormatException
                    // out of Parse.
                    vc.MaxColorDepth = Int32.Parse(value);
                }

                else if (line.StartsWith(LineUseHighResVideo, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineUseHighResVideo.Length);
                    value = value.ToUpper(new CultureInfo("en-US"));
                    vc.UseHighResVideo = value.Contains(ValueYes);
                }

                else if (line.StartsWith(LineUseAdditionalEffects, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineUseAdditionalEffects.Length);
                    value = value.ToUpper(new CultureInfo("en-US"));
                    // The upper-cased text goes to Enum.Parse; a name it cannot match throws
                    // ArgumentException, and Parse then returns no config at all.
                    vc.UseAdditionalEffects = (IxriliaConfig.AdditionalEffects)Enum.Parse(typeof(IxriliaConfig.AdditionalEffects), value);
                }

                else if (line.StartsWith(LineUseSubtitles, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineUseSubtitles.Length);
                    value = value.ToUpper(new CultureInfo("en-US"));
                    vc.UseSubtitles = value.Contains(ValueYes);
                }

                else if (line.StartsWith(LineUseInventoryClick, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineUseInventoryClick.Length);
                    value = value.ToUpper(new CultureInfo("en-US"));
                    vc.UseInventoryClick = value.Contains(ValueYes);
                }
                else if (line.StartsWith(LineLogLevel, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineLogLevel.Length);
                    value = value.ToUpper(new CultureInfo("en-US"));
                    // Same conversion as the effects level: the upper-cased name goes through
                    // Enum.Parse and throws on an unknown name.
                    vc.LogLevel = (IxriliaConfig.IxriliaLogLevel)Enum.Parse(typeof(IxriliaConfig.IxriliaLogLevel), value);
                }
                else if (line.StartsWith(LineMusicVolume, StringComparison.OrdinalIgnoreCase))
                {
                    // Volume values are not upper-cased and the rest of the line goes straight to
                    // Int32.Parse, so "80" gives 80, a blank or non-numeric value throws
                    // FormatException, and no range is enforced.
                    value = line.Substring(LineMusicVolume.Length);
                    vc.MusicVolume = Int32.Parse(value);
                }
                else if (line.StartsWith(LineSoundVolume, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineSoundVolume.Length);
                    vc.SoundVolume = Int32.Parse(value);
                }
                else if (line.StartsWith(LineSpeechVolume, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineSpeechVolume.Length);
                    vc.SpeechVolume = Int32.Parse(value);
                }
                else if (line.StartsWith(LineMovieVolume, StringComparison.OrdinalIgnoreCase))
                {
                    value = line.Substring(LineMovieVolume.Length);
                    vc.MovieVolume = Int32.Parse(value);
                }
                else if (line.StartsWith(LineMasterVolume, StringComparison.OrdinalIgnoreCase))
                {
                    // The key in the file is GlobalVolume while the property is MasterVolume; only
                    // the key text takes part in matching.
                    value = line.Substring(LineMasterVolume.Length);
                    vc.MasterVolume = Int32.Parse(value);
                }
            }

            return vc;
        }

        /// <summary>
        /// Writes each setting in a fixed order, each after its help block, in the layout Parse
        /// reads. The writer is flushed but never disposed, so s stays open and the caller closes
        /// it.
        /// </summary>
        public static void Write(IxriliaConfig vc, Stream s)
        {
            StreamWriter sw = new StreamWriter(s);
            sw.WriteLine(LineFile);
            sw.WriteLine(CommentFullScreen);
            // Flags are written as YES or NO, the words Parse checks with Contains.
            sw.WriteLine(LineFullScreen + (vc.FullScreen ? ValueYes : ValueNo));			//-- fullscreen mode
            sw.WriteLine(CommentResolution);
            // Desktop mode writes DESKTOP instead of a size, so width and height are not stored;
            // otherwise 1280 by 720 is written as "RESOLUTION = 1280x720".
            if (vc.UseDesktopResolution)
            {
                sw.WriteLine(LineResolution + ValueDesktop);									//-- resolutions
            }
            else
            {
                sw.WriteLine(LineResolution + vc.ResolutionWidth + "x" + vc.ResolutionHeight);
            }
            sw.WriteLine(CommentUseTextureForWidescreen);
            sw.WriteLine(LineUseTextureForWidescreen + (vc.UseTextureForWidescreen ? ValueYes : ValueNo));
            sw.WriteLine(CommentUseTextureCompression);
            // Texture compression uses ENABLED and DISABLED rather than YES and NO, matching the
            // word Parse looks for under this key.
            sw.WriteLine(LineUseTextureCompression + (vc.UseTextureCompression ? ValueEnabled : ValueDisabled));
			sw.WriteLine(CommentUseTextureCompressionQuality);								//-- texture compression quality
			sw.WriteLine(LineUseTextureCompressionQuality);
            sw.WriteLine(CommentMaxColorDepth);
            sw.WriteLine(LineMaxColorDepth + vc.MaxColorDepth.ToString());
            sw.WriteLine(CommentUseHighResVideo);
            sw.WriteLine(LineUseHighResVideo + (vc.UseHighResVideo ? ValueYes : ValueNo));
            sw.WriteLine(CommentUseAdditionalEffects);
            // Enum settings are written as their member names, which Parse feeds back through
            // Enum.Parse.
            sw.WriteLine(LineUseAdditionalEffects + vc.UseAdditionalEffects.ToString());
            sw.WriteLine(CommentUseSubtitles);
            sw.WriteLine(LineUseSubtitles + (vc.UseSubtitles ? ValueYes : ValueNo));
            sw.WriteLine(CommentUseInventoryClick);
            sw.WriteLine(LineUseInventoryClick + (vc.UseInventoryClick ? ValueYes : ValueNo));
            sw.WriteLine(CommentLogLevel);
            sw.WriteLine(LineLogLevel + vc.LogLevel.ToString());
            sw.WriteLine(CommentMusicVolume);                                               //-- music volume / sound volume / speech volume
            sw.WriteLine(LineMusicVolume + vc.MusicVolume.ToString());
            sw.WriteLine(LineSoundVolume + vc.SoundVolume.ToString());
            sw.WriteLine(LineSpeechVolume + vc.SpeechVolume.ToString());
            sw.WriteLine(LineMovieVolume + vc.MovieVolume.ToString());
            sw.WriteLine(LineMasterVolume + vc.MasterVolume.ToString());
            // Flush pushes the buffered text into s; without it text could stay in the writer's
            // buffer, since the writer is never closed here.
            sw.Flush();
        }
    }
}
