/*
 * Root list of per-language text sets read from XML; the constructor's empty list keeps
 * localizations non-null when no LocalizationData elements exist.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TeldaDor.Model
{
    [XmlRoot("LocalizationLanguages", Namespace = "http://www.zallelia.de")]
    public class LocalizationLanguages
    {
        [XmlElement("LocalizationData")]
        public List<LocalizationData> localizations { get; set; }

        public LocalizationLanguages()
        {
            localizations = new List<LocalizationData>();
        }
    }
}
