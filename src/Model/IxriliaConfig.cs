/*
 * Holds the game's settings as public get/set properties, with two nested enums for the effect
 * level and the log level.
 */
namespace TeldaDor.Model
{
    public class IxriliaConfig
    {
        public enum AdditionalEffects{
            LOW, MEDIUM, HIGH
        };
        
        public enum IxriliaLogLevel {
            INFO, WARNING, ERROR
        };

		public bool FullScreen { get; set; }
		public bool UseTextureCompression { get; set; }
		public int MaxColorDepth { get; set; }
		public int ResolutionWidth { get; set; }
		public int ResolutionHeight { get; set; }
		public bool UseDesktopResolution { get; set; }
		public bool UseTextureForWidescreen { get; set; }
		public bool UseHighResVideo { get; set; }
		public AdditionalEffects UseAdditionalEffects { get; set; }
		public bool UseSubtitles { get; set; }
		public bool UseInventoryClick { get; set; }
		public IxriliaLogLevel LogLevel { get; set; }
		public int MusicVolume { get; set; }
		public int SoundVolume { get; set; }
		public int SpeechVolume { get; set; }
		public int MovieVolume { get; set; }
        public int MasterVolume { get; set; }


        /// <summary>
        /// Only movie and master volume start at 100; the other volumes start at 0, every flag at
        /// false, and both enums at their first members, LOW and INFO.
        /// </summary>
        public IxriliaConfig() {
            MovieVolume = 100;
            MasterVolume = 100;
        }
	}
}
