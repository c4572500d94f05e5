/*
 * Groups permission bindings under an integer key, and builds a resource group from flat lists of
 * relations and permissions. Both types use UserPermissionComparer to decide when two bindings are
 * the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Data;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions {
    /// <summary>
    /// Maps a key computed by the supplied function to the set of bindings that share it. A key is
    /// present only while its set is non-empty.
    /// </summary>
    public class PermissionMap : Dictionary<int, ISet<PermissionBinding>> {
        private readonly Func<PermissionBinding, int> _keyGetter;
        private readonly SetComparer<PermissionBinding> _comparer = new SetComparer<PermissionBinding>();
        public PermissionMap( Func<PermissionBinding, int> keyGetter ) {
            _keyGetter = keyGetter;
        }
        public bool AddPermission( PermissionBinding permission ) {
            ISet<PermissionBinding> set;
            var key = _keyGetter( permission );
            if( !TryGetValue( key, out set ) ) {
                set = new HashSet<PermissionBinding>( UserPermissionComparer.Default );
                Add( key, set );
            }

            // Returns false when the comparer already finds an equal binding in the set.
            return set.Add( permission );
        }
        public bool ContainsPermission( PermissionBinding permission ) {
            var key = _keyGetter( permission );
            ISet<PermissionBinding> set;
            return TryGetValue( key, out set ) && set.Contains( permission );
        }
        public bool RemovePermission( PermissionBinding permission ) {
            var key = _keyGetter( permission );
            ISet<PermissionBinding> set;
            if( !TryGetValue( key, out set ) ) {
                return false;
            }

            var result = set.Remove( permission );

            // Empty sets are dropped so that maps holding the same bindings compare equal in
            // SequenceEqual.
            if( set.Count == 0 ) {
                Remove( key );
            }

            return result;
        }
        /// <summary>
        /// Compares both maps key by key, using this map's SetComparer for the sets.
        /// </summary>
        public bool SequenceEqual( PermissionMap map2 ) {
            return this.DictionaryEqual( map2, _comparer );
        }
    }

    public class ResourceGroup {
        public ResourceGroup(
            IResource group,
            IEnumerable<Relation> relations,
            IEnumerable<PermissionBinding> permissions ) {
            Group = group;
            // Only relations whose ChildId is this group's Id are kept, so Parents holds the links
            // to this group's parents. The relations argument may be null.
            Parents = new SortedSet<Relation>( RelationComparer.Default );
            if( relations != null ) {
                foreach( var item in relations ) {
                    if( item.ChildId == group.Id ) {
                        Parents.Add( item );
                    }
                }
            }
            // The permissions argument must not be null, because the SortedSet constructor rejects
            // a null collection.
            Permissions = new SortedSet<PermissionBinding>( permissions, UserPermissionComparer.Default );
        }

        public IResource Group { get; private set; }

        public ISet<Relation> Parents { get; }

        public ISet<PermissionBinding> Permissions { get; private set; }
    }
}
