/*
 * Maps one language's block of interface texts onto string properties through XmlSerializer
 * attributes. The lang attribute gives the language, and each child element fills one label,
 * option name, help text or error text. An element missing from the XML leaves its property null.
 * An element with an unknown name is skipped. The attribute strings, not the property names,
 * decide what is read, so changing a string stops older XML from filling that property.
 */
using System;
using System.Xml.Serialization;

namespace TeldaDor.Model
{
    /// <summary>
    /// This root name applies only when a LocalizationData element is the document root. When it is
    /// nested in LocalizationLanguages, the element name comes from that list's XmlElement
    /// attribute instead.
    /// </summary>
    [XmlRoot("LocalizationData")]
    public class LocalizationData
    {
        /// <summary>
        /// The language is read from an attribute on the element itself, not from a child element,
        /// so it is a string such as lang="en" on the opening tag.
        /// </summary>
        [XmlAttribute("lang")]
        public String Language { get; set; }

        #region Fields

        [XmlElement("title")]
        public String Title { get; set; }

        [XmlElement("publisher")]
        public String Publisher { get; set; }

        [XmlElement("gameName")]
        public String GameName { get; set; }

        /// <summary>
        /// Element matching is case-sensitive, so names such as textLoglevel and logLevelInfo must
        /// appear in the XML with exactly this capitalisation.
        /// </summary>
        [XmlElement("textConfigToolLanguage")]
        public String TextConfigToolLanguage { get; set; }

        [XmlElement("textFullscreen")]
        public String TextFullscreen { get; set; }

        [XmlElement("textResolution")]
        public String TextResolution { get; set; }

        [XmlElement("textUseTextureForWidescreen")]
        public String TextUseTextureForWidescreen { get; set; }

        [XmlElement("textUseTextureCompression")]
        public String TextUseTextureCompression { get; set; }

        [XmlElement("textUseHighResVideo")]
        public String TextUseHighResVideo { get; set; }

        [XmlElement("textUseSubtitles")]
        public String TextUseSubtitles { get; set; }

        [XmlElement("textMaxColorDepth")]
        public String TextMaxColorDepth { get; set; }

        [XmlElement("textUseAdditionalEffects")]
        public String TextUseAdditionalEffects { get; set; }

        [XmlElement("textUseInventoryClick")]
        public String TextUseInventoryClick { get; set; }

        [XmlElement("textLoglevel")]
        public String TextLoglevel { get; set; }

        [XmlElement("textMusicVolume")]
        public String TextMusicVolume { get; set; }

        [XmlElement("textSoundVolume")]
        public String TextSoundVolume { get; set; }

        [XmlElement("textSpeechVolume")]
        public String TextSpeechVolume { get; set; }

        [XmlElement("textMovieVolume")]
        public String TextMovieVolume { get; set; }

        [XmlElement("textGlobalVolume")]
        public String TextGlobalVolume { get; set; }

        [XmlElement("textSaveAndQuit")]
        public String TextSaveAndQuit { get; set; }

        /// <summary>
        /// These three element names are spelled additonal, and the XML must use that same spelling
        /// for the texts to load; an element spelled otherwise is skipped and the property stays
        /// null.
        /// </summary>
        [XmlElement("additonalEffectsLow")]
        public String AdditonalEffectsLow { get; set; }

        [XmlElement("additonalEffectsMedium")]
        public String AdditonalEffectsMedium { get; set; }

        [XmlElement("additonalEffectsHigh")]
        public String AdditonalEffectsHigh { get; set; }

        /// <summary>
        /// These three texts name the IxriliaLogLevel values INFO, WARNING and ERROR, in that
        /// order.
        /// </summary>
        [XmlElement("logLevelInfo")]
        public String LogLevelInfo { get; set; }

        [XmlElement("logLevelWarning")]
        public String LogLevelWarning { get; set; }

        [XmlElement("logLevelError")]
        public String LogLevelError { get; set; }

        /// <summary>
        /// The help entries use the same one-element-per-property mapping as the text labels above,
        /// each with its own element name.
        /// </summary>
        [XmlElement("helpConfigToolLanguageHint")]
        public String HelpConfigToolLanguageHint { get; set; }

        [XmlElement("helpFullscreen")]
        public String HelpFullscreen { get; set; }

        [XmlElement("helpResolution")]
        public String HelpResolution { get; set; }

        [XmlElement("helpUseTextureForWidescreen")]
        public String HelpUseTextureForWidescreen { get; set; }

        [XmlElement("helpUseTextureCompression")]
        public String HelpUseTextureCompression { get; set; }

        [XmlElement("helpUseHighResVideo")]
        public String HelpUseHighResVideo { get; set; }

        [XmlElement("helpUseSubtitles")]
        public String HelpUseSubtitles { get; set; }

        [XmlElement("helpUseInventoryClick")]
        public String HelpUseInventoryClick { get; set; }

        [XmlElement("helpMaxColorDepth")]
        public String HelpMaxColorDepth { get; set; }

        [XmlElement("helpUseAdditionalEffects")]
        public String HelpUseAdditionalEffects { get; set; }

        [XmlElement("helpLoglevel")]
        public String HelpLoglevel { get; set; }

        [XmlElement("helpMusicVolume")]
        public String HelpMusicVolume { get; set; }

        [XmlElement("helpSoundVolume")]
        public String HelpSoundVolume { get; set; }

        [XmlElement("helpSpeechVolume")]
        public String HelpSpeechVolume { get; set; }

        [XmlElement("helpMovieVolume")]
        public String HelpMovieVolume { get; set; }

        [XmlElement("helpGlobalVolume")]
        public String HelpGlobalVolume { get; set; }

        /// <summary>
        /// Both error texts are read like the others, so either one stays null if its element is
        /// absent from the language block.
        /// </summary>
        [XmlElement("errorCaption")]
        public String ErrorCaption { get; set; }

        [XmlElement("errorWriteConfig")]
        public String ErrorWriteConfig { get; set; }
        #endregion
    }
}
