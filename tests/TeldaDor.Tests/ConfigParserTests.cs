/*
 * Tests ConfigParser in both directions: a config written by Write must parse back unchanged, and
 * Parse must accept the documented text forms and reject malformed ones. The assembly attribute
 * below turns off parallel test runs for the whole test assembly, which the controller tests rely
 * on because they change process-wide state.
 */
using System;
using System.IO;
using System.Text;
using TeldaDor.Control;
using TeldaDor.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeldaDor.Tests
{
    public class ConfigParserTests
    {
        /// <summary>
        /// Parse takes a stream, so the test text is wrapped as UTF-8 bytes in memory.
        /// </summary>
        private static IxriliaConfig Parse(string text)
        {
            return ConfigParser.Parse(new MemoryStream(Encoding.UTF8.GetBytes(text)));
        }

        [Fact]
        public void WrittenConfigParsesBackToTheSameSettings()
        {
            var written = new IxriliaConfig
            {
                FullScreen = true,
                ResolutionWidth = 1280,
                ResolutionHeight = 720,
                UseTextureForWidescreen = true,
                UseTextureCompression = true,
                MaxColorDepth = 20,
                UseHighResVideo = true,
                UseAdditionalEffects = IxriliaConfig.AdditionalEffects.MEDIUM,
                UseSubtitles = true,
                UseInventoryClick = true,
                LogLevel = IxriliaConfig.IxriliaLogLevel.ERROR,
                MusicVolume = 11,
                SoundVolume = 22,
                SpeechVolume = 33,
                MovieVolume = 44,
                MasterVolume = 55
            };
            var stream = new MemoryStream();
            ConfigParser.Write(written, stream);
            // Write leaves the stream at its end, so without rewinding Parse would read nothing.
            stream.Position = 0;

            var read = ConfigParser.Parse(stream);

            // Every public property is compared, but properties left unset above are at their
            // defaults on both sides, so a new property is only really checked once it gets a
            // non-default value here.
            foreach (var property in typeof(IxriliaConfig).GetProperties())
            {
                Assert.Equal(property.GetValue(written), property.GetValue(read));
            }
        }

        [Fact]
        public void KeysAndNamesMatchInAnyCase()
        {
            // Besides case, the file key globalvolume differs from the property it fills,
            // MasterVolume.
            var vc = Parse("fullscreen = yes\nuseadditionaleffects = medium\nLogLevel = error\nglobalvolume = 7\n");

            Assert.True(vc.FullScreen);
            Assert.Equal(IxriliaConfig.AdditionalEffects.MEDIUM, vc.UseAdditionalEffects);
            Assert.Equal(IxriliaConfig.IxriliaLogLevel.ERROR, vc.LogLevel);
            Assert.Equal(7, vc.MasterVolume);
        }

        [Fact]
        public void DesktopOrAResolutionWithoutXLeavesTheSizeUnset()
        {
            var desktop = Parse("RESOLUTION = Desktop\n");
            var auto = Parse("RESOLUTION = Auto\n");
            var size = Parse("RESOLUTION = 1024 x 768\n");

            Assert.True(desktop.UseDesktopResolution);
            Assert.Equal(0, desktop.ResolutionWidth);
            // Auto is neither DESKTOP nor contains an x, so both size fields stay 0.
            Assert.False(auto.UseDesktopResolution);
            Assert.Equal(0, auto.ResolutionWidth);
            Assert.Equal(0, auto.ResolutionHeight);
            Assert.Equal(1024, size.ResolutionWidth);
            Assert.Equal(768, size.ResolutionHeight);
        }

        [Fact]
        public void OnlyEnabledTurnsTextureCompressionOn()
        {
            Assert.True(Parse("UseTextureCompression = enabled\n").UseTextureCompression);
            // YES, which turns FullScreen on, does not turn this option on.
            Assert.False(Parse("UseTextureCompression = YES\n").UseTextureCompression);
        }

        [Fact]
        public void MalformedValuesThrow()
        {
            Assert.Throws<FormatException>(() => Parse("MusicVolume = loud\n"));
            // The value contains an x, so it reaches number parsing and fails there instead of
            // being left unset.
            Assert.Throws<FormatException>(() => Parse("RESOLUTION = widex768\n"));
            // An unknown enum name throws ArgumentException, not FormatException.
            Assert.Throws<ArgumentException>(() => Parse("UseAdditionalEffects = Ultra\n"));
        }
    }
}
