// Stand-in for DevExpress XtraEditors TokenEditTokenCollection: the tokens a token editor offers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraEditors
{
    public class TokenEditTokenCollection : System.Collections.ObjectModel.Collection<TokenEditToken>
    {
        private int _updateCount;

        public event EventHandler CollectionChanged;

        public TokenEditToken AddToken(object value) => AddToken(Convert.ToString(value), value);

        public TokenEditToken AddToken(string description, object value)
        {
            var token = new TokenEditToken(description, value);
            Add(token);
            return token;
        }

        public void AddRange(IEnumerable<TokenEditToken> tokens)
        {
            BeginUpdate();
            foreach (var token in tokens)
            {
                Add(token);
            }
            EndUpdate();
        }

        public TokenEditToken FindByValue(object value) => this.FirstOrDefault(x => Equals(x.Value, value) || string.Equals(Convert.ToString(x.Value), Convert.ToString(value)));

        public TokenEditToken FindByDescription(string description) => this.FirstOrDefault(x => string.Equals(x.Description, description, StringComparison.CurrentCultureIgnoreCase));

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (--_updateCount <= 0)
            {
                _updateCount = 0;
                CollectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void InsertItem(int index, TokenEditToken item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (_updateCount == 0)
            {
                CollectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
