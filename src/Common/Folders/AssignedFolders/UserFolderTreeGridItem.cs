/*
 * Wraps a Folder as one row of the folder tree. Id and ParentId come from the folder, and
 * HtmlDisplayName is formatted once when the item is built. The selection and inheritance values
 * are read from and written to the IInheritedSelector by the folder's Id, so the item keeps no
 * selection state of its own.
 */
using System.Collections.Generic;

using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders
{
    public class UserFolderTreeGridItem
    {
        private readonly IInheritedSelector _model;
        private readonly Folder _folder;
        public string HtmlDisplayName { get; private set; }

        /// <summary>
        /// Defaults to true. When false, the tree view draws this row's checkbox disabled and its
        /// node stops changing IsSelected.
        /// </summary>
        public bool IsEditable { get; set; } = true;

        public UserFolderTreeGridItem(IInheritedSelector model, Folder folder)
        {
            _model = model;
            _folder = folder;
            // Formatted only here, so the shown name stays as it was when the item was
            // constructed.
            HtmlDisplayName = _folder.FormatWith(Globals.Formatters.ResourceHtmlFormatter);
        }

        public int Id
        {
            get
            {
                return _folder.Id;
            }
        }

        public IEnumerable<int> InheritedFrom
        {
            get
            {
                return _model.GetInheritedFrom(Id);
            }
        }

        public bool IsInherited
        {
            get
            {
                return _model.GetIsInherited(Id);
            }
        }

        public bool IsSelected
        {
            get
            {
                return _model.GetIsSelected(Id);
            }
            set
            {
                _model.SetIsSelected(Id, value);
            }
        }

        public int ParentId
        {
            get
            {
                return _folder.FolderId;
            }
        }
    }
}
