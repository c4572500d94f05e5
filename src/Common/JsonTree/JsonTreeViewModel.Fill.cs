using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Garvanex.Shell.Views.Common.JsonTree
{
    public partial class JsonTreeViewModel
    {
        /// <summary>
        /// Adds an entry for the token under parentId, then the entries of its children: the
        /// values of an object's properties and the items of an array. Ids are taken from n
        /// (incremented first, so the first entry gets 1). The stack holds the item counter of
        /// each array being filled, so array items are named by their index.
        /// </summary>
        private static void Fill(IList<Entry> entries, JToken token, int parentId, ref int n, Stack<IndexContainer> indexes)
        {
            string name = null;
            if (token.Parent is JProperty property)
            {
                name = property.Name;
            }
            else if (token.Parent is JArray && indexes.Count > 0)
            {
                name = "[" + indexes.Peek().Inc() + "]";
            }

            string value;
            switch (token.Type)
            {
                case JTokenType.Object:
                    value = "{" + ((JObject)token).Count + "}";
                    break;
                case JTokenType.Array:
                    value = "[" + ((JArray)token).Count + "]";
                    break;
                default:
                    value = token.ToString(Formatting.None);
                    break;
            }

            var entry = new Entry(++n)
            {
                ParentId = parentId,
                JToken = token,
                Text = name == null ? value : name + " : " + value
            };
            entries.Add(entry);

            if (token is JObject jObject)
            {
                foreach (JProperty child in jObject.Properties().ToList())
                {
                    Fill(entries, child.Value, entry.Id, ref n, indexes);
                }
            }
            else if (token is JArray jArray)
            {
                indexes.Push(new IndexContainer());
                foreach (JToken item in jArray)
                {
                    Fill(entries, item, entry.Id, ref n, indexes);
                }
                indexes.Pop();
            }
        }
    }
}
