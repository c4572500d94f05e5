/*
 * Describes what a table is showing: a path of names and optionally the objects it was opened for.
 * It derives Parent and ParentGroup whenever Resources is set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.TableViews
{
    [Localizable(false)]
    public class TableViewContext
    {
        private IList<ICSObject> _resources;

        public TableViewContext(IList<string> path)
        {
            Path = path;
        }

        public IResource Parent { get; private set; }
        public IResource ParentGroup { get; private set; }

        public IList<ICSObject> Resources 
        { 
            get { return _resources; }
            set 
            { 
                _resources = value;
                // Parent is set only for exactly one resource that is an IResource. ParentGroup
                // equals Parent when its type counts as a group, and both are cleared otherwise,
                // including for null.
                if (_resources != null && _resources.Count == 1 && _resources[0] is IResource)
                {
                    Parent = (IResource)_resources[0];
                    ParentGroup = ServerModelHelpers.GetIsGroup(Parent.Type) ? Parent : null;
                }
                else
                {
                    Parent = null;
                    ParentGroup = null;
                }
            }
        }

        public IList<string> Path { get; }

        public override string ToString()
        {
            if (Resources == null || Resources.Count == 0)
            {
                return string.Join("/", Path) ?? "";
            }

            // For example, two objects of type X with ids 3 and 4 and the path a, b give "X,
            // {X:3},{X:4}, a/b".
            return $"{Resources[0].ObjectType}, {string.Join(",", Resources.Select(x => $"{{{x.ObjectType}:{x.Id}}}"))}, {string.Join("/", Path)}";
        }
    }
}
