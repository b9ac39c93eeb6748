/*
 * Loads MindTouch settings once, in the constructor, from an XML file whose name comes from the
 * MindTouchConfigFileName app setting and whose root element must be HelpConfig. Three text values
 * become the read-only properties, and two child lists fill dictionaries that the Try methods
 * later answer from. The steps run in a fixed order, and a failure is logged rather than thrown,
 * so a bad file leaves a partly filled object: values due after the failing step stay null, and
 * the maps hold only the entries added so far.
 */
using Fenrario.Base.MindTouch.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using log4net;

namespace Fenrario.Base.MindTouch
{
    public class MindTouchConfigurationService : IMindTouchConfigurationService
    {
        /// <summary>
        /// Keyed by the pagekey attribute and holding the parsed helppageid; keys compare
        /// case-sensitively.
        /// </summary>
        private readonly Dictionary<string, int> _contextHelpMaps;
        /// <summary>
        /// Maps each module attribute to its value attribute, as read from ModuleMapping.
        /// </summary>
        private readonly Dictionary<string, string> _mindTouchModulesMap;

        protected readonly ILog _logger = LogManager.GetLogger(typeof(MindTouchConfigurationService));

        private const string mindTouchConfigFileNameKey = "MindTouchConfigFileName";
        /// <summary>
        /// Absolute XPath prefix, so every lookup starts at the document root; a file with another
        /// root element yields no nodes, and the first read throws.
        /// </summary>
        private const string _configFileRootElement = "/HelpConfig";

        public MindTouchConfigurationService()
        {
            _contextHelpMaps = new Dictionary<string, int>();
            _mindTouchModulesMap = new Dictionary<string, string>();

            try
            {
                var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                var filename = ConfigurationManager.AppSettings[mindTouchConfigFileNameKey];
                // Plain concatenation: the setting is appended to the application base directory
                // as it is, so it must be a path relative to that directory.
                var mindTouchConfigFile = baseDirectory + filename;

                var doc = new XmlDocument();
                doc.Load(mindTouchConfigFile);

                if (doc.DocumentElement != null)
                {
                    // Each read throws if its element is missing, and the catch below then skips
                    // all later steps. For example, a missing MindTouchServerUrl keeps ApiKey but
                    // leaves ServerUrl, MindTouchFenrarioServerUrl and both maps empty.
                    ApiKey = ReadXmlNodeTextByPath(doc, _configFileRootElement + "/MindTouchApiKey");
                    ServerUrl = ReadXmlNodeTextByPath(doc, _configFileRootElement + "/MindTouchServerUrl");
                    MindTouchFenrarioServerUrl = ReadXmlNodeTextByPath(doc, _configFileRootElement + "/MindTouchFenrarioServerUrl");
                    ReadContextHelpMaps(doc);
                    ReadModuleMaps(doc);
                }
            }
            catch (Exception e)
            {
                // Swallowed after logging, so a bad file does not stop construction; callers see
                // null settings or missing map entries instead of an exception.
                _logger.Error("Unable to read MindTouch config file.", e);
            }
        }

        public string ApiKey { get; }
        public string ServerUrl { get; }

        public string MindTouchFenrarioServerUrl { get; }

        /// <summary>
        /// Returns false for an unknown key; a null identifier makes the dictionary throw
        /// ArgumentNullException.
        /// </summary>
        public bool TryGetPageId(string identifier, out int id)
        {
            return _contextHelpMaps.TryGetValue(identifier, out id);
        }

        public bool TryGetMindTouchModuleFromRNAModule(string RNAModule, out string mindTouchValue)
        {
            return _mindTouchModulesMap.TryGetValue(RNAModule, out mindTouchValue);
        }

        private void ReadContextHelpMaps(XmlDocument document)
        {
            var nodes = document.DocumentElement?.SelectSingleNode($"{_configFileRootElement}/ContextHelpMapping");

            var childNodes = nodes?.ChildNodes;
            if (childNodes != null)
            {
                foreach (XmlNode node in childNodes)
                {
                    // Only element nodes have an attribute collection, so comment nodes inside
                    // ContextHelpMapping are skipped.
                    if (node.Attributes != null)
                    {
                        // An element without pagekey or helppageid throws a NullReferenceException
                        // here, which ends loading through the constructor's catch.
                        var identifier = node.Attributes["pagekey"].Value;

                        // A non-numeric helppageid is skipped silently, while a repeated pagekey
                        // makes Add throw and stops the rest of the loading.
                        if (int.TryParse(node.Attributes["helppageid"].Value, out int pageId))
                        {
                            _contextHelpMaps.Add(identifier, pageId);
                        }
                    }
                }
            }
            else
            {
                throw new Exception($"Unable to read the ContextHelpMapping from file {mindTouchConfigFileNameKey}");
            }
        }

        /// <summary>
        /// Walks ModuleMapping the same way as ReadContextHelpMaps, but keeps both attributes as
        /// strings without checking them; a missing attribute or a repeated module key throws and
        /// ends loading.
        /// </summary>
        private void ReadModuleMaps(XmlDocument document)
        {
            var nodes = document.DocumentElement?.SelectSingleNode($"{_configFileRootElement}/ModuleMapping");

            var childNodes = nodes?.ChildNodes;
            if (childNodes != null)
            {
                foreach (XmlNode node in childNodes)
                {
                    if (node.Attributes != null)
                    {
                        var fenrarioModuleKey = node.Attributes["module"].Value;
                        var mindTouchModuleKey = node.Attributes["value"].Value;
                        _mindTouchModulesMap.Add(fenrarioModuleKey, mindTouchModuleKey);
                    }
                }
            }
            else
            {
                throw new Exception($"Unable to read the ModuleMapping from file {mindTouchConfigFileNameKey}");
            }
        }

        /// <summary>
        /// Returns the InnerText of the node at an absolute XPath such as
        /// /HelpConfig/MindTouchApiKey; an empty element gives an empty string, and a missing one
        /// throws.
        /// </summary>
        private static string ReadXmlNodeTextByPath(XmlDocument document, string path)
        {
            var node = document.DocumentElement?.SelectSingleNode(path);
            if (node != null)
            {
                return node.InnerText;
            }
            else
            {
                throw new Exception($"Unable to read key {path} from file {mindTouchConfigFileNameKey}");
            }
        }
    }
}
