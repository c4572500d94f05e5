// Stand-in for the device library's XPath helper over an ONVIF notification message: evaluates paths and matches handler conditions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace VMSManagedDevices.Serialization.Data
{
    public class XPathHelper
    {
        public XPathHelper(XDocument document)
        {
            XDocument = document;
            var manager = new XmlNamespaceManager(new NameTable());
            if (document?.Root != null)
            {
                foreach (var attribute in document.Descendants().Attributes().Where(x => x.IsNamespaceDeclaration))
                {
                    var prefix = attribute.Name.Namespace == XNamespace.None ? string.Empty : attribute.Name.LocalName;
                    if (manager.LookupNamespace(prefix) == null)
                        manager.AddNamespace(prefix, attribute.Value);
                }
            }
            XmlNamespaceResolver = manager;
        }

        public XDocument XDocument { get; }

        public XmlNamespaceManager XmlNamespaceResolver { get; }

        /// <summary>
        /// The value of an XPath on the message: a number, string or boolean, or the text of the
        /// selected nodes joined by new lines.
        /// </summary>
        public object Evaluate(string xpath)
        {
            var result = XDocument.XPathEvaluate(xpath, XmlNamespaceResolver);
            if (result is IEnumerable nodes && !(result is string))
                return string.Join(Environment.NewLine, nodes.Cast<object>().Select(NodeText));
            return result;
        }

        /// <summary>
        /// True when every condition's XPath gives a value that matches its statement (a regular
        /// expression when IsRegExp, else equal text; case-insensitive unless IsCaseSensitive).
        /// </summary>
        public bool Match(IEnumerable<Condition> conditions)
        {
            foreach (var condition in conditions ?? Enumerable.Empty<Condition>())
            {
                if (condition.XPath == null)
                    return false;
                var value = Convert.ToString(Evaluate(condition.XPath)) ?? string.Empty;
                var statement = condition.Statement ?? string.Empty;
                bool matched;
                if (condition.IsRegExp)
                    matched = Regex.IsMatch(value, statement, condition.IsCaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
                else
                    matched = string.Equals(value, statement, condition.IsCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
                if (!matched)
                    return false;
            }
            return true;
        }

        private static string NodeText(object node)
        {
            switch (node)
            {
                case XElement element: return element.Value;
                case XAttribute attribute: return attribute.Value;
                case XText text: return text.Value;
                default: return Convert.ToString(node);
            }
        }
    }
}
