/*
 * Holds one MessageHandler and its messages context, and builds its navigation pages from the
 * handler's type. On every Loading event it unregisters and drops the old pages and nav items. It
 * then adds a details page and a Mapping page under one group and registers each page as a
 * sub-model keyed by its nav item's value. Title is read from the first page, so the details page
 * has to be added before the Mapping page. A handler with no Uid counts as changed.
 */
using System;
using System.Linq;
using Garvanex.Controls.NavBar;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages;
using Csc.Views;
using VMSManagedDevices.Serialization.Data;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    public class MessageHandlerViewModel : MultiPageViewModel, ITitleProvider
    {
        #region Constructors

        public MessageHandlerViewModel(
            MessageHandler item,
            MessagesContextViewModel messagesContext )
        {
            Item = item;
            MessagesContext = messagesContext;

            // Every nav item created in OnLoading uses Groups[0], so this group must exist before
            // the first load.
            Groups.Add( new NavBarGroupViewModel { Image = ImageHelper.GetImage16( ImageType.Add ), Text = "Item" } );

            // No pages are built here; they appear only once the Loading event fires.
            Loading += OnLoading;
            // The check returns true when Item is null or its Uid is null or empty, so an unsaved
            // handler with Uid "" reads as changed.
            RegisterGetIsChangedDelegate( () => String.IsNullOrEmpty( Item?.Uid ) );
        }

        #endregion

        public MessageHandler Item { get; }

        public MessagesContextViewModel MessagesContext { get; }

        [NotifyPropertyChanged( false )]
        public String Title => (Pages.FirstOrDefault() as ITitleProvider)?.Title;

        #region Methods

        private void OnLoading( Object sender, EventArgs e )
        {
            // Old pages are unregistered under the same keys they were registered with at the end
            // of this method, so a reload leaves no stale sub-models. This has to run before Pages
            // is cleared.
            foreach ( PageViewModel pageViewModel in Pages )
            {
                UnregisterSubModel( pageViewModel.NavBarItem.Value.ToString() );
            }

            Pages.Clear();
            Items.Clear();

            // Each case adds item 0 for details and item 1 for Mapping, so Items[0] and Items[1]
            // pair with the pages in the same order. A type that matches no case leaves both lists
            // empty, and Title then returns null.
            switch ( Item.Type )
            {
                case MessageHandlerType.Convert:
                    Items.Add(
                        new NavBarItemViewModel
                        {
                            Text = Resources.Caption_Details,
                            Image = ImageHelper.GetImage16( ImageType.Information ),
                            Group = Groups[0],
                            Value = 0,
                            IsNotificationVisible = true
                        } );
                    // Items was cleared above, so the item just added is at index 0 and becomes
                    // this page's nav item.
                    Pages.Add( new EventDetailPageViewModel( this ) { NavBarItem = Items[0] } );
                    Items.Add(
                        new NavBarItemViewModel
                        {
                            Text = "Mapping",
                            Image = ImageHelper.GetImage16( ImageType.MatrixMappingInverse ),
                            Group = Groups[0],
                            Value = 1
                        } );
                    Pages.Add( new MappingPageViewModel( this ) { NavBarItem = Items[1] } );
                    break;
                case MessageHandlerType.Camera:
                    Items.Add(
                        new NavBarItemViewModel
                        {
                            Text = Resources.Caption_Details,
                            Image = ImageHelper.GetImage16( ImageType.Information ),
                            Group = Groups[0],
                            Value = 0,
                            IsNotificationVisible = true
                        } );
                    Pages.Add( new EventDetailPageViewModel( this ) { NavBarItem = Items[0] } );
                    Items.Add(
                        new NavBarItemViewModel
                        {
                            Text = "Mapping",
                            Image = ImageHelper.GetImage16( ImageType.MatrixMappingInverse ),
                            Group = Groups[0],
                            Value = 1
                        } );
                    Pages.Add( new MappingPageViewModel( this ) { NavBarItem = Items[1] } );
                    break;
                case MessageHandlerType.BiDirectional:
                    Items.Add(
                        new NavBarItemViewModel
                        {
                            Text = Resources.Caption_Details,
                            Image = ImageHelper.GetImage16( ImageType.Information ),
                            Group = Groups[0],
                            Value = 0,
                            IsNotificationVisible = true
                        } );
                    Pages.Add( new EventDetailPageViewModel( this ) { NavBarItem = Items[0] } );
                    Items.Add(
                        new NavBarItemViewModel
                        {
                            Text = "Mapping",
                            Image = ImageHelper.GetImage16( ImageType.MatrixMappingInverse ),
                            Group = Groups[0],
                            Value = 1
                        } );
                    Pages.Add( new MappingPageViewModel( this ) { NavBarItem = Items[1] } );
                    break;
                // Static uses VariableDetailPageViewModel instead of EventDetailPageViewModel for
                // its details page. Its Mapping page is built the same way as in the other cases.
                case MessageHandlerType.Static:
                    Items.Add(
                        new NavBarItemViewModel
                        {
                            Text = Resources.Caption_Details,
                            Image = ImageHelper.GetImage16( ImageType.Information ),
                            Group = Groups[0],
                            Value = 0,
                            IsNotificationVisible = true
                        } );
                    Pages.Add( new VariableDetailPageViewModel( this ) { NavBarItem = Items[0] } );
                    Items.Add(
                        new NavBarItemViewModel
                        {
                            Text = "Mapping",
                            Image = ImageHelper.GetImage16( ImageType.MatrixMappingInverse ),
                            Group = Groups[0],
                            Value = 1
                        } );
                    Pages.Add( new MappingPageViewModel( this ) { NavBarItem = Items[1] } );
                    break;
            }

            foreach ( PageViewModel pageViewModel in Pages )
            {
                // Keys come from each nav item's Value, so the details page registers as "0" and
                // the Mapping page as "1".
                RegisterSubModel( pageViewModel.NavBarItem.Value.ToString(), pageViewModel );
            }
        }
        #endregion
    }
}
