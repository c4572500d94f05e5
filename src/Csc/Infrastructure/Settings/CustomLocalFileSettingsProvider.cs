/*
 * Stores application settings as name and text pairs in a single XML file for the .NET settings
 * system. Reads go through Load, which turns the file into a dictionary. Writes load that
 * dictionary, apply the changes and rewrite the whole file through Save. All of this runs under
 * one static lock, so a read and a rewrite in one process cannot interleave. Without a Filename,
 * reads return nothing and Save throws.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Csc.Infrastructure.Settings
{
    /// <summary>
    /// Keeps settings in the XML file <see cref="Filename"/> (set by the derived provider): one
    /// element per setting with its serialized value. Settings missing from the file take their
    /// default values; Reset forgets the file's values.
    /// </summary>
    public class CustomLocalFileSettingsProvider : SettingsProvider, IApplicationSettingsProvider
    {
        /// <summary>
        /// Static, so it is shared by all instances and derived providers, even ones that point at
        /// different files.
        /// </summary>
        private static readonly object FileLock = new object();

        public override string ApplicationName { get; set; }

        public override string Name => GetType().Name;

        /// <summary>
        /// The full path of the settings file.
        /// </summary>
        protected string Filename { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            // The base provider rejects a null or empty name, so the type name is used instead
            // when none is given.
            base.Initialize(string.IsNullOrEmpty(name) ? Name : name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var stored = Load();
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                // IsDirty starts false because the value comes straight from storage; a setting
                // absent from the file leaves SerializedValue unset, so the framework uses the
                // property's default.
                var value = new SettingsPropertyValue(property) { IsDirty = false };
                if (stored.TryGetValue(property.Name, out var serialized))
                {
                    // Binary values were stored as Base64 text and are decoded back to bytes here;
                    // every other kind gets the stored string.
                    value.SerializedValue = property.SerializeAs == SettingsSerializeAs.Binary
                        ? (object)Convert.FromBase64String(serialized)
                        : serialized;
                }

                values.Add(value);
            }

            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            lock (FileLock)
            {
                // Reads the current file inside the lock, so settings that are not in this
                // collection survive the rewrite.
                var stored = Load();
                foreach (SettingsPropertyValue value in collection)
                {
                    var serialized = value.SerializedValue;
                    if (serialized == null)
                    {
                        // A null serialized value drops the entry, so the next read falls back to
                        // the default.
                        stored.Remove(value.Name);
                    }
                    else
                    {
                        // Strings are stored as they are; any other value is taken as a byte array
                        // and stored as Base64, so the bytes 1, 2, 3 become "AQID".
                        stored[value.Name] = serialized as string ?? Convert.ToBase64String((byte[])serialized);
                    }

                    value.IsDirty = false;
                }

                Save(stored);
            }
        }

        public SettingsPropertyValue GetPreviousVersion(SettingsContext context, SettingsProperty property)
        {
            return new SettingsPropertyValue(property);
        }

        public void Reset(SettingsContext context)
        {
            lock (FileLock)
            {
                // Deleting the file is enough: every setting then reads as its default until the
                // next save.
                if (Filename != null && File.Exists(Filename))
                {
                    File.Delete(Filename);
                }
            }
        }

        /// <summary>
        /// The file is not tied to a version of the application: nothing to carry over.
        /// </summary>
        public void Upgrade(SettingsContext context, SettingsPropertyCollection properties)
        {
        }

        private Dictionary<string, string> Load()
        {
            lock (FileLock)
            {
                if (Filename == null || !File.Exists(Filename))
                {
                    return new Dictionary<string, string>();
                }

                try
                {
                    // Only setting elements with a name attribute count; when a name repeats, the
                    // last element wins, and a file with no root yields an empty dictionary.
                    return XDocument.Load(Filename).Root?.Elements("setting")
                               .Where(x => x.Attribute("name") != null)
                               .GroupBy(x => (string)x.Attribute("name"))
                               .ToDictionary(x => x.Key, x => x.Last().Value)
                           ?? new Dictionary<string, string>();
                }
                catch (System.Xml.XmlException)
                {
                    // A damaged file reads as empty; the next save writes it anew.
                    return new Dictionary<string, string>();
                }
            }
        }

        private void Save(Dictionary<string, string> stored)
        {
            if (Filename == null)
            {
                throw new InvalidOperationException("The settings file name is not set.");
            }

            var directory = Path.GetDirectoryName(Filename);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            new XDocument(new XElement("settings",
                stored.Select(x => new XElement("setting", new XAttribute("name", x.Key), x.Value)))).Save(Filename);
        }
    }
}
