/*
 * Turns a JSON string into a flat, bindable list of entries for a dialog. LoadJson keeps the raw
 * text, rebuilds Entries from the parsed token while list-change events are suspended, then calls
 * Update. Each Entry keeps the token it shows and a ParentId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JsonConverter = Newtonsoft.Json.JsonConverter;

namespace Garvanex.Shell.Views.Common.JsonTree
{
    public partial class JsonTreeViewModel:DialogViewModel
    {
        string _json;
        public BindingList<Entry> Entries { get; } = new BindingList<Entry>();
        private string _heading = "Object tree";
        private ICommand _refreshCommand;

        public JsonTreeViewModel()
        {
        }

        public class Entry
        {
            public Entry(int id)
            {
                Id = id;
            }

            public int Id { get; set; }
            public int ParentId { get; set; }
            public string Text { get; set; }
            public JToken JToken{get; set;}

            /// <summary>
            /// Prefixes the property name when the token is a property's value, so for {"a":1} the
            /// value token gives "a : 1".
            /// </summary>
            public string GetLine()
            {
                if (JToken.Parent != null && JToken.Parent.Type == JTokenType.Property)
                    return ((JProperty) JToken.Parent).Name + " : " + JToken.ToString(Formatting.Indented);
                return JToken.ToString(Formatting.Indented);
            }
        }

        [NotifyPropertyChanged(false)]
        public string Json
        {
            get { return _json; }
        }

        [NotifyPropertyChanged(false)]
        public string Heading
        {
            get => _heading;
            set => SetField2(ref _heading, value);
        }

        [NotifyPropertyChanged(false)]
        public ICommand RefreshCommand
        {
            get => _refreshCommand;
            set => SetField2(ref _refreshCommand, value);
        }

        public void LoadJson(string json)
        {
            _json = json;
            // The clear and refill run while list-change events are suspended, so they are not
            // raised one entry at a time.
            using (Entries.SuspendListChangedEvents(true))
            {
                Entries.Clear();
                // Passed by ref, so changes Fill makes to it carry across all its calls.
                var n = 0;
                Fill(Entries, JsonConvert.DeserializeObject<JToken>(_json), 0, ref n, new Stack<IndexContainer>());
            }
            Update();
        }

        /// <summary>
        /// Inc returns the count before incrementing it, so the first call yields 0.
        /// </summary>
        sealed class IndexContainer
        {
            int _n;
            public int Inc()
            {
                return _n++;
            }
        }
    }
}
