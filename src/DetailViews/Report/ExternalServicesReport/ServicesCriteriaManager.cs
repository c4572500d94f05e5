/*
 * Builds a deduplicated token list for each criterion name from the search criteria of a set of
 * external services. Any change to Services triggers Refresh, which clears every token list and
 * rebuilds them all by deserializing each service's SearchCriteria JSON. Within a criterion,
 * values with the same title and color from different services share one TokenItem, and the
 * identifiers each service used are kept. This lets FindTokens map a service-side identifier to
 * tokens and GetTokenSource map a token id back to its title and color. Token ids restart at each
 * Refresh, so an id from before a change may name a different token afterwards.
 */
using CentralServer;
using Clt.Serialization.ExternalServices;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    using ExternalService = CentralServer.ExternalService;

    public class ServicesCriteriaManager
    {
        /// <summary>
        /// Holds one source per criterion name, fixed at construction; lookups with any other name
        /// throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, TokenItemsSource> _tokensItems = new Dictionary<string, TokenItemsSource>();
        private readonly BindingList<ExternalService> _services = new BindingList<ExternalService>();

        /// <summary>
        /// Duplicate names make Dictionary.Add throw ArgumentException. The handler is attached
        /// only after all sources exist, so a Refresh always finds every criterion.
        /// </summary>
        public ServicesCriteriaManager(string[] criteriaNames)
        {
            foreach (var name in criteriaNames)
                _tokensItems.Add(name, new TokenItemsSource(name));

            _services.ListChanged += _services_ListChanged;
        }

        /// <summary>
        /// Returns the live list instance, which Refresh clears and refills in place rather than
        /// replacing.
        /// </summary>
        public BindingList<TokenItem> this[string name] { get { return _tokensItems[name].TokensItems; } }

        public BindingList<ExternalService> Services { get { return _services; } }

        public TokenItem GetTokenItem(string name, string title, string color)
        {
            return _tokensItems[name].GetTokenItem(title, color);
        }

        public TokenItem GetTokenItem(string name, TokenSource tokenSource)
        {
            return _tokensItems[name].GetTokenItem(tokenSource);
        }

        public TokenSource GetTokenSource(string name, object tokenItemId)
        {
            return _tokensItems[name].GetTokenSource(tokenItemId);
        }

        /// <summary>
        /// The lookup is lazy: it runs when the result is enumerated, against whatever the last
        /// Refresh built.
        /// </summary>
        public IEnumerable<TokenItem> FindTokens(string name, string id)
        {
            return _tokensItems[name].GetTokenSources(id).Select(x => GetTokenItem(name, x));
        }

        #region Private methods

        /// <summary>
        /// Any ListChanged event, whatever its type, triggers a full rebuild of every criterion's
        /// tokens.
        /// </summary>
        private void _services_ListChanged(object sender, ListChangedEventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
            // Events on each token list stay suspended for the whole rebuild, and the handles are
            // disposed only after all lists are refilled. If deserialization throws, Refresh exits
            // before that disposal.
            List<IDisposable> suppresions =
                _tokensItems.Select(tokenItemsSource => tokenItemsSource.Value.TokensItems.SuspendListChangedEvents(true)).ToList();

            foreach (var tokensItem in _tokensItems)
                tokensItem.Value.Clear();

            foreach (var service in _services)
            {
                // Each service's criteria are deserialized once and then searched for every
                // criterion name.
                var searchCriterias = JsonConvert.DeserializeObject<List<ExternalServiceCriteria>>(service.SearchCriteria);

                foreach (var tokensItem in _tokensItems)
                {
                    // Only the first criterion with a matching name is used; a service without one
                    // adds nothing to that list.
                    var searchCriteria = searchCriterias.FirstOrDefault(x => x.Name == tokensItem.Key);

                    if (searchCriteria != null)
                    {
                        var valueList = new ExternalServiceValueListCriteria(searchCriteria);
                        // Example: services 4 and 7 both listing a value titled "Red" with color
                        // "#F00" yield a single token, with id "1" if it is the first in this
                        // list, whose map holds an identifier for each of the two services.
                        foreach (var value in valueList.Values)
                            tokensItem.Value.Add(value.Title, value.Color, value.Identifier, service.Id);
                    }
                }
            }

            foreach (var suppression in suppresions)
            {
                suppression.Dispose();
            }
        }

        #endregion Private methods

        #region Nested Types

        /// <summary>
        /// Per-criterion store: the bound token list plus a map from each title/color pair to its
        /// token and per-service identifiers. _counter numbers new tokens and is reset by Clear.
        /// </summary>
        private class TokenItemsSource
        {
            private readonly BindingList<TokenItem> _tokenItemLists;
            private int _counter;
            private readonly Dictionary<TokenSource, TokenItemData> _tokenItemDatas = new Dictionary<TokenSource, TokenItemData>();

            public TokenItemsSource(string name)
            {
                Name = name;
                _tokenItemLists = new BindingList<TokenItem>();
            }

            public string Name { get; private set; }

            public BindingList<TokenItem> TokensItems { get { return _tokenItemLists; } }

            public void Add(string title, string color, string id, int sourceId)
            {
                var tokenSource = new TokenSource(title, color);

                string previousId;
                TokenItemData tokenItemData;
                if (!_tokenItemDatas.TryGetValue(tokenSource, out tokenItemData))
                {
                    // Only a new title/color pair creates a TokenItem. Its id is the next counter
                    // value as a string, so after a Clear the first distinct value gets "1" and
                    // the second "2".
                    tokenItemData = new TokenItemData(tokenSource)
                    {
                        TokenItem = new TokenItem((++_counter).ToString(), title, Helpers.ParseColor(color))
                    };

                    _tokenItemDatas[tokenSource] = tokenItemData;
                    TokensItems.Add(tokenItemData.TokenItem);
                }
                tokenItemData.TokenIdBySource.TryGetValue(sourceId, out previousId);
                // A later value from the same service with the same title and color overwrites
                // that service's identifier.
                tokenItemData.TokenIdBySource[sourceId] = id;
            }

            public void Clear()
            {
                // Resetting the counter along with the lists makes ids restart from "1".
                TokensItems.Clear();
                _tokenItemDatas.Clear();
                _counter = 0;
            }

            public TokenItem GetTokenItem(string title, string color)
            {
                TokenItemData tokenItemData;
                return !_tokenItemDatas.TryGetValue(new TokenSource(title, color), out tokenItemData) ? null : tokenItemData.TokenItem;
            }

            public TokenItem GetTokenItem(TokenSource tokenSource)
            {
                TokenItemData tokenItemData;
                return !_tokenItemDatas.TryGetValue(tokenSource, out tokenItemData) ? null : tokenItemData.TokenItem;
            }

            public TokenSource GetTokenSource(object tokenItemId)
            {
                // Ids are compared by value with object.Equals, so a string id equal in value
                // but a different instance still matches.
                var tokenItemData = _tokenItemDatas.FirstOrDefault(x => Equals(x.Value.TokenItem.Id, tokenItemId)).Value;
                return tokenItemData == null ? null : tokenItemData.TokenSource;
            }

            /// <summary>
            /// Yields each title/color pair for which any service recorded exactly this identifier,
            /// using ordinal comparison; an identifier shared by several pairs yields them all.
            /// </summary>
            public IEnumerable<TokenSource> GetTokenSources(string id)
            {
                foreach (var item in _tokenItemDatas)
                    if (item.Value.TokenIdBySource.Values.Any(x=> string.Equals(x, id)))
                        yield return item.Key;
            }

            /// <summary>
            /// Detaches one service from a title/color pair, returning false when the pair or that
            /// service's entry is absent. When no service remains, the pair is dropped from the
            /// map, but its TokenItem stays in TokensItems and _counter is unchanged.
            /// </summary>
            public bool Remove(string title, string color, string id, int serviceId)
            {
                var tokenSource = new TokenSource(title, color);

                TokenItemData tokenItemData;
                if (!_tokenItemDatas.TryGetValue(tokenSource, out tokenItemData))
                    return false;

                string removedId;
                if (!tokenItemData.TokenIdBySource.TryGetValue(serviceId, out removedId))
                    return false;

                if (!tokenItemData.TokenIdBySource.Remove(serviceId))
                    return false;

                if (tokenItemData.TokenIdBySource.Count == 0)
                    _tokenItemDatas.Remove(tokenSource);

                return true;
            }

            #region Nested Types

            /// <summary>
            /// Links a title/color key to its display TokenItem and to the identifier each service
            /// id used for it.
            /// </summary>
            private class TokenItemData
            {
                public TokenItemData(TokenSource tokenSource)
                {
                    TokenSource = tokenSource;
                    TokenIdBySource = new Dictionary<int, string>();
                }

                public Dictionary<int, string> TokenIdBySource { get; private set; }

                public TokenItem TokenItem { get; set; }

                public TokenSource TokenSource { get; set; }
            }

            #endregion Nested Types
        }

        #endregion Nested Types
    }
}
