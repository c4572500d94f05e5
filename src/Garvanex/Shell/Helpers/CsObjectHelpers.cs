namespace Garvanex.Shell.Helpers {
    using CentralServer;
    using Csc.Data;
    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Tools;
    using Csc.Infrastructure.Utililities;
    using Garvanex.Shell.Data;
    using Garvanex.Shell.Properties;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VMSManagedDevices.Serialization;
    using VMSManagedDevices.Serialization.Data;

    /// <summary>
    /// Provides set of helper methods for <see cref="CsObject">Server objects</see>.
    /// </summary>
    public static class CsObjectHelpers {
        /// <summary>
        /// Format of device channel title with index.
        /// </summary>
        public static readonly string CsObjectHelpers_ComposeDeviceChannelTitle_IsIndex_Format = Resources.CsObjectHelpers_ComposeDeviceChannelTitle_IsIndex_Format;

        /// <summary>
        /// Format of device channel title without index.
        /// </summary>
        public static readonly string CsObjectHelpers_ComposeDeviceChannelTitle_NotIndex_Format = Resources.CsObjectHelpers_ComposeDeviceChannelTitle_NotIndex_Format;

        /// <summary>
        /// Format of device title.
        /// </summary>
        public static readonly string CsObjectHelpers_ComposeDeviceTitle_Format = Resources.CsObjectHelpers_ComposeDeviceTitle_Format;

        /// <summary>
        /// Format of title with ID.
        /// </summary>
        public static readonly string CsObjectHelpers_ComposeTitleWithId_Format = Resources.CsObjectHelpers_ComposeTitleWithId_Format;

        /// <summary>
        /// Display title of a missing resource.
        /// </summary>
        public static readonly string CsObjectHelpers_GetDisplayTitle_Null = Resources.None;

        /// <summary>
        /// Format of device model display title.
        /// </summary>
        public static readonly string CsObjectHelpers_GetDisplayTitle_Format = Resources.CsObjectHelpers_GetDisplayTitle_Format;

        /// <summary>
        /// Short string for the create separate action pause mode.
        /// </summary>
        public static readonly string CsObjectHelpers_GetPauseModeShortString_CreateSeparateAction = Resources.CsObjectHelpers_GetPauseModeShortString_CreateSeparateAction;

        /// <summary>
        /// Short string for the extend postponed action pause time pause mode.
        /// </summary>
        public static readonly string CsObjectHelpers_GetPauseModeShortString_ExtendPostponedActionPauseTime = Resources.CsObjectHelpers_GetPauseModeShortString_ExtendPostponedActionPauseTime;

        /// <summary>
        /// Format of timer string.
        /// </summary>
        public static readonly string CsObjectHelpers_GetTimerString_Format = Resources.CsObjectHelpers_GetTimerString_Format;

        /// <summary>
        /// Format of event title.
        /// </summary>
        public static readonly string VcaEventDetailViewModel_GenerateTitle_Format = Resources.VcaEventDetailViewModel_GenerateTitle_Format;

        /// <summary>
        /// Gets separator between two titles.
        /// </summary>
        public static readonly string Separator = DxHtmlTools.AppendImageTag(null, ImageType.Separator, DxHtmlTools.ImageVerticalAlignment.Default, new System.Drawing.Size(4, 4));

        /// <summary>
        /// Composes channel title from device title or device model title and channel index.
        /// </summary>
        /// <param name="modelTitle">Device model title.</param>
        /// <param name="deviceTitle">Device title.</param>
        /// <param name="index">Channel index.</param>
        /// <param name="addIndex"><c>true</c> if channel index should be added.</param>
        /// <returns>String containing composed device channel title.</returns>
        public static string ComposeDeviceChannelTitle(this string modelTitle, string deviceTitle, int index, bool addIndex) {
            // When deviceTitle is null, empty or whitespace the model title stands in, so a
            // channel of an unnamed device is labelled by its model.
            if (!addIndex) {
                return string.Format(CsObjectHelpers_ComposeDeviceChannelTitle_NotIndex_Format, string.IsNullOrWhiteSpace(deviceTitle) ? modelTitle : deviceTitle);
            }
            else {
                // The index is passed as the second format argument, so the indexed format must
                // reference it as {1}.
                return string.Format(CsObjectHelpers_ComposeDeviceChannelTitle_IsIndex_Format, string.IsNullOrWhiteSpace(deviceTitle) ? modelTitle : deviceTitle, index);
            }
        }

        /// <summary>
        /// Composes device title.
        /// </summary>
        /// <param name="model">Device model.</param>
        /// <param name="index">Device index.</param>
        /// <returns>String containing composed device title.</returns>
        public static string ComposeDeviceTitle(string model, int index) {
            return string.Format(CsObjectHelpers_ComposeDeviceTitle_Format, model, index);
        }

        /// <summary>
        /// Composes title with ID (if allowed) from item ID and title.
        /// </summary>
        /// <param name="id">Item ID.</param>
        /// <param name="title">Item title.</param>
        /// <returns>String containing composed ID-title string.</returns>
        public static string ComposeTitleWithId(this int id, string title) {
            var showIds = Globals.ShowIds;
            // Id 0 means no stored object, so it is never appended; the id is appended only when
            // the global ShowIds setting is on.
            return id != 0 && showIds ? string.Format(CsObjectHelpers_ComposeTitleWithId_Format, title, id) : title;
        }

        /// <summary>
        /// Composes title with ID (if allowed) from item ID and title.
        /// </summary>
        /// <param name="id">Item ID.</param>
        /// <param name="title">Item title.</param>
        /// <returns>String containing composed ID-title string.</returns>
        public static string ComposeTitleWithId(string id, string title) {
            var showIds = Globals.ShowIds;
            // A null, empty or whitespace id is treated like id 0 in the integer overload and
            // never shown.
            return !string.IsNullOrWhiteSpace(id) && showIds ? string.Format(CsObjectHelpers_ComposeTitleWithId_Format, title, id) : title;
        }

        /// <summary>
        /// Generates <see cref="UpdateRequest" /> objects based on differences between <c>old</c> and <c>new</c> <see cref="IList{T}" />
        /// instances, transforming the <c>old</c> <see cref="IList{T}" /> into the <c>new</c> one. The old and new <see cref="IList{T}" />
        /// instances can contain entities of different types (<c>T</c>), but as a result of this operation, a list of request
        /// objects containing only <see cref="CsObject" />-derived types is generated (<c>TCsObject</c>). <c>T</c> is mapped to
        /// <c>TCsObject</c> by a <c>getter</c> function.
        /// </summary>
        /// <typeparam name="T">Item type of the input <c>old</c> and <c>new</c> <see cref="IList{T}" /> collections.</typeparam>
        /// <typeparam name="TCsObject">Generated request object type, must implement <see cref="ICSObject" />.</typeparam>
        /// <param name="request">The <see cref="UpdateRequest" />, where the generated request objects will be added.</param>
        /// <param name="old">List of all original items of type <c>T</c>.</param>
        /// <param name="new">List of all modified items of type <c>T</c> that should supersede <c>old</c> collection.</param>
        /// <param name="getter">Getter for conversion of <c>T</c> instances to <see cref="CsObject" />-derived <c>TCsObject</c> instances.</param>
        /// <param name="activator">Activator of entity of type <c>TCsObject</c> from entity of type <c>T</c> which will be used if the entity was not found.</param>
        /// <param name="keyEqualityComparer">Equality comparer to identify two items as referencing the same underlying conceptual data entity, as well as aggregating into one instance.</param>
        /// <param name="updateEqualityComparer">Equality comparer to identify two items that should result in update request.</param>
        /// <param name="updater">Updates the instance. Will be invoked when instance is created or updated.</param>
        public static void CreateUpdateRequestObjects<T, TCsObject>(
            this UpdateRequest request,
            IList<T> old,
            IList<T> @new,
            Func<T, TCsObject> getter,
            Func<T, TCsObject> activator,
            IEqualityComparer<T> keyEqualityComparer,
            IEqualityComparer<T> updateEqualityComparer,
            Action<T, TCsObject> updater = null)
            where TCsObject : ICSObject {
            // Compare splits the two lists by key into created, deleted, updated and unchanged
            // items; unchanged items produce no request.
            var create = default(IList<T>);
            var delete = default(IList<T>);
            var update = default(IList<T>);
            var equal = default(IList<T>);
            Csc.Infrastructure.Utililities.CollectionHelpers.Compare(old, @new, keyEqualityComparer, updateEqualityComparer, out create, out delete, out update, out equal);

            // Deleted items exist only in the old list, so they are mapped with getter rather than
            // created with activator.
            foreach (var item in delete) {
                var value = getter(item); // conversion of T to CsObject
                var requestObj = new UpdateRequestObject(RequestOperationType.Delete, value);
                request.UpdateRequestObjects.Add(requestObj);
            }
            // Created items have no server object yet, so activator builds one and updater fills
            // it before the create request is queued.
            foreach (var item in create) {
                var value = activator(item); // conversion of T to CsObject
                if (updater != null) {
                    updater(item, value);
                }
                var requestObj = new UpdateRequestObject(RequestOperationType.Create, value);
                request.UpdateRequestObjects.Add(requestObj);
            }
            // Updated items keep their identity, so getter returns the existing object and updater
            // applies the edits to it.
            foreach (var item in update) {
                var value = getter(item); // conversion of T to CsObject
                if (updater != null) {
                    updater(item, value);
                }

                // Requests are appended in the order deletes, creates, updates, and the server
                // receives them in that order.
                var requestObj = new UpdateRequestObject(RequestOperationType.Update, value);
                request.UpdateRequestObjects.Add(requestObj);
            }
        }

        /// <summary>
        /// Generates the advanced device event title.
        /// </summary>
        /// <param name="source">The source device title.</param>
        /// <param name="event">The event title.</param>
        /// <returns></returns>
        /// <remarks>
        /// The generated title has the format as follows:
        /// <para>
        ///   ${SOURCE} - Advanced device event - ${EVENT}
        /// Where the items in the title are as follows:
        /// <list type="table">
        /// <item>
        /// <term>${SOURCE}</term>
        /// <description>The source title.</description>
        /// </item>
        /// <item>
        /// <term>${EVENT}</term>
        /// <description>The event title.</description>
        /// </item>
        /// </list>
        /// </para>
        /// </remarks>
        public static string GenerateDeviceAdvancedEventTitle(string source, string @event) {
            // Both event title methods share one three-argument format: source, localized event
            // type, event title.
            var eventType = Csc.Data.Localization.Utils.GetDisplayName(EventTypes.DeviceAdvancedEvent);
            return string.Format(VcaEventDetailViewModel_GenerateTitle_Format, source, eventType, @event);
        }

        /// <summary>
        /// Generates the VCA event title.
        /// </summary>
        /// <param name="source">The source device title.</param>
        /// <param name="vca">The VCA event title.</param>
        /// <returns></returns>
        /// <remarks>
        /// The generated title has the format as follows:
        /// <para>
        ///   ${SOURCE} - VCA event - ${VCA_EVENT}
        /// Where the items in the title are as follows:
        /// <list type="table">
        /// <item>
        /// <term>${SOURCE}</term>
        /// <description>The source title.</description>
        /// </item>
        /// <item>
        /// <term>${VCA_EVENT}</term>
        /// <description>The VCA event title.</description>
        /// </item>
        /// </list>
        /// </para>
        /// </remarks>
        public static string GenerateVcaEventTitle(string source, string vca) {
            var eventType = Csc.Data.Localization.Utils.GetDisplayName(EventTypes.VcaEvent);
            return string.Format(VcaEventDetailViewModel_GenerateTitle_Format, source, eventType, vca);
        }

        /// <summary>
        /// Gets the action HTML display string.
        /// </summary>
        /// <param name="actionId">The action ID.</param>
        /// <param name="targetId">The target ID.</param>
        /// <param name="actionParameter">The action parameter.</param>
        /// <param name="set">The read-only entity set with entities.</param>
        /// <returns>The action HTML display string.</returns>
        public static string GetActionHtmlDisplayString(this int actionId, int targetId, int actionParameter, IReadOnlyEntitySet set) {
            // Action id 0 means no action is assigned, so there is nothing to display.
            if (actionId == 0) {
                return null;
            }
            CentralServer.Action action;
            if (set.TryGetItem(actionId, out action)) {
                var title = action.GetDisplayString(true, true);
                // The parameter is looked up against targetId, because for a reset-indicator
                // action the target is the indicator whose state is named.
                var parameter = GetActionParameterDisplayHtmlString(action.ActionType, targetId, actionParameter, set);
                if (!string.IsNullOrWhiteSpace(parameter)) {
                    title = title + " " + parameter;
                }
                return title;
            }
            else {
                // Reached only when the lookup failed, so action is the value left by TryGetItem
                // and the formatter decides how a missing action is shown.
                return Conversion.FormatWith(action, Globals.Formatters.ResourceHtmlDisplayNameFormatter, null);
            }
        }

        /// <summary>
        /// Gets the string for HTML display of an action parameter.
        /// </summary>
        /// <param name="actionType">The action type.</param>
        /// <param name="resourceId">The resource id.</param>
        /// <param name="actionParameter">The action parameter.</param>
        /// <param name="set">The read-only entity set with entities.</param>
        /// <returns>The string for HTML display of an action parameter.</returns>
        public static string GetActionParameterDisplayHtmlString(ActionTypes actionType, int resourceId, int actionParameter, IReadOnlyEntitySet set) {
            // Resource id 0 means no target, so there is no parameter to show.
            if (resourceId == 0) {
                return null;
            }
            switch (actionType) {
                case ActionTypes.ResetIndicator:
                    System.Drawing.Color? color = null;
                    string text = null;
                    CentralServer.Indicator indicator;
                    if (set.TryGetItem(resourceId, out indicator)) {
                        // The parameter is an index into the indicator states; an index outside
                        // 0..Count-1 falls back to the numeric text below.
                        if (actionParameter >= 0 && actionParameter < indicator.States.Count) {
                            var state = indicator.States[actionParameter];
                            if (state != null) {
                                text = state.Title;
                                color = System.Drawing.Color.FromArgb(state.ArgbColor);
                            }
                        }
                    }
                    // Falls back to the raw state number when the indicator or the state is
                    // missing, for example "state 3" style text from the resource format.
                    if (text == null) {
                        text = string.Format(Resources.CsObjectHelpers_GetActionParameterDisplayHtmlString_StateFormat, actionParameter);
                    }
                    var html = DxHtmlTools.AppendImageTag(null, ImageType.ParameterIcon, DxHtmlTools.ImageVerticalAlignment.Default, new System.Drawing.Size());
                    if (color.HasValue) {
                        // The icon takes the state color only when a state was found; the numeric
                        // fallback keeps the default icon color.
                        html = DxHtmlTools.Color(html, color.Value);
                    }
                    // Only the text is escaped; the image markup must stay intact.
                    return CombineImageTitle(html, DxHtmlTools.EscapeHtmlTags(text));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets default minimal frame interval for specified MD mode.
        /// </summary>
        /// <param name="mode">MD mode.</param>
        /// <returns>Default minimal frame interval.</returns>
        public static int GetDefaultMDMinimalFrameInterval(this MotionDetectorModes mode) {
            // Values are milliseconds: Light mode defaults to 1000, every other mode, including
            // unknown ones, to 200.
            switch (mode) {
                case MotionDetectorModes.Light:
                    return 1000;
                case MotionDetectorModes.Auto:
                case MotionDetectorModes.Smart:
                    return 200;
                default:
                    return 200;
            }
        }

        /// <summary>
        /// Gets the display string for the specified CS object.
        /// </summary>
        /// <param name="csObject">Read-only CS object to get display string for.</param>
        /// <param name="set">The read-only entity set with entities.</param>
        /// <param name="html">if set to <see langword="true" /> writes HTML.</param>
        /// <param name="image">If set to <see langword="true" /> writes ID element with an image.</param>
        /// <returns>The display string of the CS object.</returns>
        public static string GetDisplayString(this ICSObject csObject, IReadOnlyEntitySet set, bool html = false, bool image = false) {
            if (csObject == null) {
                return null;
            }
            // The object type selects the metadata (name and image) used when no title can be read
            // from the object.
            var info = csObject.ObjectType.GetCsObjectInfo();
            if (info == null) {
                return ComposeTitleWithId(csObject.Id, csObject.ObjectType.ToString()).EscapeHtmlTags(html);
            }
            return GetDisplayString(csObject, info, set, html, image);
        }

        /// <summary>
        /// Gets the display string for the CS object with specified type and ID.
        /// </summary>
        /// <param name="id">The ID of the CS object to get display string for.</param>
        /// <param name="objectType">Type of the CS object to get display string for.</param>
        /// <param name="set">The read-only entity set with entities.</param>
        /// <param name="html">if set to <see langword="true" /> writes HTML.</param>
        /// <param name="image">If set to <see langword="true" /> writes ID element with an image.</param>
        /// <returns>The display string of the CS object.</returns>
        public static string GetDisplayString(int id, CSObjectTypes objectType, IReadOnlyEntitySet set, bool html = false, bool image = false) {
            var info = objectType.GetCsObjectInfo();
            if (info == null) {
                // Types without metadata show the enum name plus the id, escaped only when HTML
                // output is requested.
                return ComposeTitleWithId(id, objectType.ToString()).EscapeHtmlTags(html);
            }
            return GetDisplayString(id, info, set, html, image);
        }

        /// <summary>
        /// Gets the display string for the specified CS object.
        /// </summary>
        /// <param name="id">The ID of the CS object to get display string for.</param>
        /// <param name="info">Object &#x201C;CS object info&#x201D; that contains CS objects metadata.</param>
        /// <param name="set">The read-only entity set with entities.</param>
        /// <param name="html">if set to <see langword="true" /> writes HTML.</param>
        /// <param name="image">If set to <see langword="true" /> writes ID element with an image.</param>
        /// <returns>The display string of the CS object.</returns>
        public static string GetDisplayString(int id, CsObjectInfo info, IReadOnlyEntitySet set, bool html = false, bool image = false) {
            if (info == null) {
                throw new ArgumentNullException("info");
            }
            if (set == null) {
                throw new ArgumentNullException("set");
            }

            object obj;
            // The result of TryGetItem is ignored; a null obj covers both a missing and an
            // unresolved entry.
            set.TryGetItem(info.Type, id, out obj);
            // Id 0 with nothing found means no reference at all, so null is returned instead of a
            // placeholder.
            if (obj == null && id == 0) {
                return null;
            }

            var csObject = obj as ICSObject;
            if (csObject == null) {
                // A nonzero id with no loaded object is treated as deleted and shown by the type
                // name and id.
                var deletedText = ComposeTitleWithId(id, info.Name).EscapeHtmlTags(html);
                if (html && image) {
                    return CombineImageTitle(DxHtmlTools.AppendImageTag(null, info.ImageType, DxHtmlTools.ImageVerticalAlignment.Default, new System.Drawing.Size()), deletedText);
                }
                return deletedText;
            }
            return GetDisplayString(csObject, info, set, html, image);
        }

        /// <summary>
        /// Gets the display string for the specified resource.
        /// </summary>
        /// <param name="resource">The resource to get display string for.</param>
        /// <param name="html">if set to <see langword="true" /> writes HTML.</param>
        /// <param name="itemImage">If set to <see langword="true" /> writes ID element with an image.</param>
        /// <returns>The display string of the resource.</returns>
        public static string GetDisplayString(this IResource resource, bool html = false, bool itemImage = false) {
            var title = ComposeTitleWithId(resource.Id, resource.Title);
            if (!html) {
                return title;
            }
            // Escaping comes after the id is composed so the whole title is protected before image
            // markup is added.
            title = DxHtmlTools.EscapeHtmlTags(title);
            if (!itemImage) {
                return title;
            }
            var image = DxHtmlTools.AppendImageTag(null, resource.GetImageType(), DxHtmlTools.ImageVerticalAlignment.Default, new System.Drawing.Size());
            return CombineImageTitle(image, title);
        }

        /// <summary>
        /// Gets the display title for the specified resource based on its ID and the given model.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="id">If the <c>id</c> is <c>0</c>, then returns the value passed with <c>default</c> parameter; if <c>resource</c> is <c>null</c>, then returns the value of <c>missing</c> parameter; otherwise returns <see cref="DeviceModelWrapper.GetDisplayTitle"/>.</param>
        /// <param name="default">The default string to return if the id is <c>0</c>.</param>
        /// <param name="missing">The string for the missing resource.</param>
        /// <returns></returns>
        public static string GetDisplayTitle(this DeviceModelWrapper resource, int id, string @default = default(string), string missing = default(string)) {
            // Id 0 is checked before the resource, so a default title wins even if a resource
            // object was passed.
            if (id == 0) {
                return @default ?? FormatterCollection.ResourceDisplayNameFormatterDefault;
            }
            else if (resource == null) {
                return ComposeTitleWithId(id, missing ?? FormatterCollection.DeviceModelDisplayNameFormatterMissing);
            }
            return GetDisplayTitle(resource);
        }

        /// <summary>
        /// Gets the display title of the specified server storage.
        /// </summary>
        /// <param name="serverStorage">The resource.</param>
        /// <param name="id">If the <c>id</c> is <see cref="SystemId.DefaultStorageId" />, then returns the value passed with <c>default</c> parameter; if <c>resource</c> is <c>null</c>, then returns the value of <c>missing</c> parameter; otherwise returns <see cref="Csc.Shell.Helpers.CsObjectHelpers.GetDisplayTitle(Csc.CentralServer.IResource)" />.</param>
        /// <param name="default">The default string to return if the id is <c>0</c>.</param>
        /// <param name="missing">The string for the missing server storage.</param>
        /// <returns></returns>
        public static string GetDisplayTitle(this ServerStorage serverStorage, int id, string @default = default(string), string missing = default(string)) {
            // The default storage is recognized by its system id, not by 0, unlike the resource
            // overloads.
            if (id == SystemId.DefaultStorageId) {
                return @default ?? FormatterCollection.ServerStorageDefault;
            }
            else if (serverStorage == null) {
                return ComposeTitleWithId(id, missing ?? FormatterCollection.DisplayNameUnknownServerStorage);
            }
            return GetDisplayTitle(serverStorage);
        }

        /// <summary>
        /// Gets the display title for the specified resource based on its ID and the given model.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="id">If the <c>id</c> is <c>0</c>, then returns the value passed with <c>default</c> parameter; if <c>resource</c> is <c>null</c>, then returns the value of <c>missing</c> parameter; otherwise returns <see cref="CsObjectHelpers.GetDisplayTitle(IResource)"/>.</param>
        /// <param name="default">The default string to return if the id is <c>0</c>.</param>
        /// <param name="missing">The string for the missing resource.</param>
        /// <returns></returns>
        public static string GetDisplayTitle<T>(this T resource, int id, string @default = default(string), string missing = default(string))
            where T : CentralServer.IResource {
            if (id == 0) {
                return @default ?? FormatterCollection.ResourceDisplayNameFormatterDefault;
            }
            else if (resource == null) {
                return ComposeTitleWithId(id, missing ?? FormatterCollection.ResourceDisplayNameFormatterMissing);
            }
            // The cast selects the IResource overload instead of recursing into this generic one.
            return GetDisplayTitle((IResource)resource);
        }

        /// <summary>
        /// Gets the display title for the specified resource.
        /// </summary>
        /// <param name="resource">The resource to get the display title for.</param>
        /// <returns>The display title of the resource.</returns>
        public static string GetDisplayTitle(this IResource resource) {
            // A null resource yields the "None" text from resources.
            return resource.GetDisplayTitle(CsObjectHelpers_GetDisplayTitle_Null);
        }

        /// <summary>
        /// Gets the display title for the specified resource.
        /// </summary>
        /// <param name="resource">The resource to get the display title for.</param>
        /// <param name="default">The default value to be returned if the resource is the default one.</param>
        /// <returns>The display title of the resource.</returns>
        public static string GetDisplayTitle(this IResource resource, string @default) {
            if (resource == null) {
                return @default;
            }

            return ComposeTitleWithId(resource.Id, resource.Title);
        }

        /// <summary>
        /// Gets the display title for the specified device model.
        /// </summary>
        /// <param name="model">The device model to get the display title for.</param>
        /// <returns>The display title of the device model.</returns>
        public static string GetDisplayTitle(this DeviceModelWrapper model) {
            // Device models have no id, so the title is vendor and model title with no
            // ComposeTitleWithId step.
            return model != null
                ? string.Format(CsObjectHelpers_GetDisplayTitle_Format, model.Vendor, model.Title)
                : FormatterCollection.DeviceModelDisplayNameFormatterMissing;
        }

        /// <summary>
        /// Gets the display title for the specified server storage.
        /// </summary>
        /// <param name="serverStorage">The server storage to get the display title for.</param>
        /// <returns>The display title of the server storage.</returns>
        public static string GetDisplayTitle(this ServerStorage serverStorage) {
            return serverStorage != null
                ? serverStorage.Title
                : FormatterCollection.DisplayNameUnknownServerStorage;
        }

        /// <summary>
        /// Gets the display title for the specified CS object. Unlike <c>ToString()</c> method, the method
        /// can be used on non-<see cref="ICSObject" /> references that implement <see cref="ICSObject" /> interface and has
        /// is not necessary derived from it.
        /// </summary>
        /// <param name="csObject">The CS object to get the display title for.</param>
        /// <returns>The display title of the CS object.</returns>
        public static string GetDisplayTitle(this ICSObject csObject) {
            string title;
            // The result of TryGetDisplayTitle is discarded, so unsupported object types give a
            // null title; a null object throws.
            TryGetDisplayTitle(csObject, out title);
            return title;
        }

        /// <summary>
        /// Get short string for pause mode.
        /// </summary>
        /// <param name="pauseMode">Pause mode.</param>
        /// <returns>Short string for pause mode.</returns>
        public static string GetPauseModeShortString(EventActionRulePauseMode pauseMode) {
            switch (pauseMode) {
                case EventActionRulePauseMode.CreateSeparateAction:
                    return CsObjectHelpers_GetPauseModeShortString_CreateSeparateAction;
                case EventActionRulePauseMode.ExtendPostponedActionPauseTime:
                    return CsObjectHelpers_GetPauseModeShortString_ExtendPostponedActionPauseTime;
                default:
                    // Unknown pause modes give an empty string so the timer text still formats.
                    return String.Empty;
            }
        }

        /// <summary>
        /// Gets the resource display string.
        /// </summary>
        /// <param name="id">The ID of the resource to get the display string for.</param>
        /// <param name="set">The read-only entity set with entities.</param>
        /// <param name="html">if set to <c>true</c> resource string contains HTML tags.</param>
        /// <returns>The resource display string.</returns>
        public static string GetResourceDisplayString(int id, IReadOnlyEntitySet set, bool html = false) {
            if (id == 0) {
                return FormatterCollection.ResourceDisplayNameFormatterDefault;
            }
            Resource resource;
            object _;
            // Without a found item resource stays null; the calls below are extension methods that
            // receive that null.
            resource = set.TryGetItem(typeof(Resource), id, out _) ? (Resource)_ : default(Resource);

            // Id 0 was handled above, so here the default text is never used and a null resource
            // gives the missing text with the id.
            var title = GetDisplayTitle(resource, id, FormatterCollection.ResourceDisplayNameFormatterDefault, FormatterCollection.ResourceDisplayNameFormatterMissing);
            if (!html) {
                return title;
            }
            return CombineImageTitle(DxHtmlTools.AppendImageTag(null, resource.GetImageType(), DxHtmlTools.ImageVerticalAlignment.Default, new System.Drawing.Size()), DxHtmlTools.EscapeHtmlTags(title));
        }

        /// <summary>
        /// Combines image title HTML string.
        /// </summary>
        /// <param name="image">The image string.</param>
        /// <param name="text">The text string.</param>
        /// <returns>Image title HTML string.</returns>
        public static string CombineImageTitle(this string image, string text) {
            // Separator is a small image tag placed between icon and text.
            return image + Separator + text;
        }

        /// <summary>
        /// Gets the resource display title.
        /// </summary>
        /// <typeparam name="T">The type of the resource.</typeparam>
        /// <param name="resources">The resources.</param>
        /// <param name="id">The ID of the resource to get the display title for.</param>
        /// <param name="default">The default display title.</param>
        /// <param name="missing">The missing display title.</param>
        /// <returns>The resource display title.</returns>
        public static string GetResourceDisplayTitle<T>(this IReadOnlyDictionary<int, T> resources, int id, string @default, string missing)
            where T : CentralServer.IResource {
            if (id == 0) {
                return @default;
            }
            T resource;
            if (!resources.TryGetValue(id, out resource)) {
                // An id absent from the dictionary is shown as the missing text with the id so
                // distinct missing items stay distinguishable.
                return ComposeTitleWithId(id, missing);
            }
            return GetDisplayTitle((IResource)resource);
        }

        /// <summary>
        /// Gets the resource image HTML display string.
        /// </summary>
        /// <param name="id">The ID of the resource to get the HTML display string for.</param>
        /// <param name="set">The read-only entity set with entities.</param>
        /// <returns>The resource HTML display string.</returns>
        public static string GetResourceImageDisplayString(int id, IReadOnlyEntitySet set) {
            if (id == 0) {
                return FormatterCollection.ResourceDisplayNameFormatterDefault;
            }
            Resource resource;
            object _;
            resource = set.TryGetItem(typeof(Resource), id, out _) ? (Resource)_ : default(Resource);
            return DxHtmlTools.AppendImageTag(null, resource.GetImageType(), DxHtmlTools.ImageVerticalAlignment.Default, new System.Drawing.Size());
        }

        /// <summary>
        /// Gets the type of the resource image.
        /// </summary>
        /// <param name="id">The ID of the resource to get the resource image type for.</param>
        /// <param name="set">The read-only entity set with entities.</param>
        /// <returns>The resource image type.</returns>
        public static ImageType GetResourceImageType(this int id, IReadOnlyEntitySet set) {
            if (id == 0) {
                return ImageType.Empty;
            }
            object resource;
            // A missing resource passes null to GetImageType, as in the display string methods
            // above.
            return (set.TryGetItem(typeof(Resource), id, out resource) ? (Resource)resource : default(Resource)).GetImageType();
        }

        /// <summary>
        /// Returns <c>true</c> if pause interval or execution interval is set for this <see cref="EventActionRule" />.
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static bool IsTimerSet(this EventActionRule rule) {
            return rule.PauseTimeMs > 0 || rule.ExecutionIntervalMs > 0;
        }

        /// <summary>
        /// Gets timer string.
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static string GetTimerString(EventActionRule rule) {
            // Only timers with a positive value are listed, joined by commas; with neither set the
            // result is empty.
            return String.Join(", ", EnumerateTimers(rule));

            IEnumerable<string> EnumerateTimers(EventActionRule r) {
                if (r.PauseTimeMs > 0) {
                    // Pause time is shown together with its pause mode short string.
                    yield return String.Format(CsObjectHelpers_GetTimerString_Format, Conversion.FormatWith(TimeSpan.FromMilliseconds(r.PauseTimeMs), Globals.Formatters.TimespanFormatter, null), GetPauseModeShortString(r.PauseMode));
                }
                if (r.ExecutionIntervalMs > 0) {
                    yield return String.Format(CsObjectHelpers_GetTimerString_Format, Resources.CsObjectHelpers_GetTimerString_interval, Conversion.FormatWith(TimeSpan.FromMilliseconds(r.ExecutionIntervalMs), Globals.Formatters.TimespanFormatter, null));
                }
            }
        }

        /// <summary>
        /// Tries to get the display title for the specified CS object. Unlike <c>ToString()</c> method, the method
        /// can be used on non-<see cref="ICSObject" /> reference that implements <see cref="ICSObject" /> interface and does not derive
        /// from it.
        /// </summary>
        /// <param name="csObject">The CS object to get the display title.</param>
        /// <param name="title">Returned title or <see langword="null" /> if operation failed.</param>
        /// <returns><c>true</c> if operation succeeded, otherwise <c>false</c>.</returns>
        public static bool TryGetDisplayTitle(this ICSObject csObject, out string title) {
            if (csObject == null) {
                throw new ArgumentNullException("csObject");
            }

            var resource = csObject as IResource;
            // Any IResource is checked first, so its Title wins over the more specific checks
            // below.
            if (resource != null) {
                title = resource.Title;
                return true;
            }

            var serverStorage = csObject as ServerStorage;
            if (serverStorage != null) {
                title = serverStorage.Title;
                return true;
            }

            var db = csObject as ExternalDatabase;
            if (db != null) {
                title = db.Title;
                return true;
            }

            title = null;
            return false;
        }

        /// <summary>
        /// Updates default values for device configuration.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="model">The model.</param>
        public static void UpdateDeviceConfigurationJsonDefault(this CentralServer.Device device, Csc.Data.DeviceModelWrapper model) {
            if (model == null) {
                throw new ArgumentNullException("model");
            }
            // A null configuration is treated as empty so the serializer can add elements to it.
            var config = device.Configuration ?? string.Empty;
            // The ONVIF default is added only when the model supports ONVIF and the configuration
            // lacks that element, so existing settings are never overwritten.
            if (model.DataDictionary.ContainsKey(DeviceModelFeature.DeviceOnvif) && !ConfigSerializer.Default.ContainsElement(config, DeviceModelFeature.DeviceOnvif)) {
                ConfigSerializer.Default.TrySetElement(ref config, DeviceModelFeature.DeviceOnvif, DeviceOnvifConfiguration.CreateDefaultConfiguration());
            }
            // Written back always, which turns a null configuration into an empty string even when
            // nothing was added.
            device.Configuration = config;
        }

        /// <summary>
        /// Escapes the HTML tags.
        /// </summary>
        /// <param name="source">The source string.</param>
        /// <param name="escape">If set to <c>false</c> no escaping is applied.</param>
        /// <returns>Escaped source or not depending on escape parameter value.</returns>
        private static string EscapeHtmlTags(this string source, bool escape) {
            if (escape) {
                return DxHtmlTools.EscapeHtmlTags(source);
            }
            return source;
        }

        /// <summary>
        /// Gets the display string for the specified CS object.
        /// </summary>
        /// <param name="csObject">Read-only CS object to get display string for.</param>
        /// <param name="info">Object &#x201C;CS object info&#x201D; that contains CS objects metadata.</param>
        /// <param name="set">The read-only entity set with entities.</param>
        /// <param name="html">if set to <see langword="true" /> writes HTML.</param>
        /// <param name="image">If set to <see langword="true" /> writes ID element with an image.</param>
        /// <returns>The display string of the CS object.</returns>
        private static string GetDisplayString(this ICSObject csObject, CsObjectInfo info, IReadOnlyEntitySet set, bool html = false, bool image = false) {
            if (csObject == null) {
                throw new ArgumentNullException("csObject");
            }
            if (info == null) {
                throw new ArgumentNullException("info");
            }
            if (set == null) {
                throw new ArgumentNullException("set");
            }
            string chunck;
            var resource = csObject as CentralServer.IResource;
            if (resource != null) {
                chunck = ComposeTitleWithId(resource.Id, resource.Title).EscapeHtmlTags(html);
            }
            else {
                switch (csObject.ObjectType) {
                    case CSObjectTypes.EventActionRule: {
                            var rule = (CentralServer.EventActionRule)csObject;
                            // Rule text is the id title followed by source and event, then " > ",
                            // then target and action; the arrow is escaped in HTML mode like the
                            // rest.
                            chunck = ComposeTitleWithId(csObject.Id, info.Name).EscapeHtmlTags(html) + " " +
                                     GetResourceDisplayString(rule.SourceId, set, html) +
                                     GetResourceDisplayString(rule.EventId, set, html) +
                                     " > ".EscapeHtmlTags(html) +
                                     GetResourceDisplayString(rule.TargetId, set, html) +
                                     GetResourceDisplayString(rule.ActionId, set, html);
                        }
                        break;
                    case CSObjectTypes.SharedChannel: {
                            var channel = (CentralServer.SharedChannel)csObject;
                            chunck = ComposeTitleWithId(csObject.Id, info.Name).EscapeHtmlTags(html) + " " +
                                     GetResourceDisplayString(channel.SourceId, set, html) + " " +
                                     Conversion.FormatWith(channel.Type, Globals.Formatters.EnumDisplayNameFormatter, null);
                        }
                        break;
                    case CSObjectTypes.ServerStorage: {
                            var storage = (CentralServer.ServerStorage)csObject;
                            // Storage and database titles are not passed through EscapeHtmlTags,
                            // unlike the other branches.
                            chunck = ComposeTitleWithId(csObject.Id, storage.Title);
                        }
                        break;
                    case CSObjectTypes.ExternalDatabase: {
                            var db = (CentralServer.ExternalDatabase)csObject;
                            chunck = ComposeTitleWithId(csObject.Id, db.Title);
                        }
                        break;
                    default: {
                            chunck = ComposeTitleWithId(csObject.Id, info.Name).EscapeHtmlTags(html);
                        }
                        break;
                }
            }

            // The image is prepended only in HTML mode, since an image tag means nothing in plain
            // text.
            if (html && image) {
                return CombineImageTitle(DxHtmlTools.AppendImageTag(null, info.ImageType, DxHtmlTools.ImageVerticalAlignment.Default, new System.Drawing.Size()), chunck);
            }
            return chunck;
        }

        /// <summary>
        /// Gets the CS object info for a resource with specified ID.
        /// </summary>
        /// <param name="cache">The cache with server model.</param>
        /// <param name="resourceId">The ID of resource.</param>
        /// <returns>The CS object info for a resource with specified ID.</returns>
        public static CsObjectInfo GetResourceInfo(this IReadOnlyEntitySet cache, int resourceId) {
            if (cache == null) {
                throw new ArgumentNullException("cache");
            }
            object resource;
            // Returns null when the id is not in the cache, including id 0 unless the cache holds
            // it.
            if (!cache.TryGetItem(typeof(Resource), resourceId, out resource)) {
                return null;
            }
            return ((Resource)resource).Type.GetCsObjectInfo();
        }

        /// <summary>
        /// Sorts the specified list of objects using the default resource order provided within the parameters.
        /// </summary>
        /// <typeparam name="T">The type of the object to sort.</typeparam>
        /// <param name="list">The list of objects to sort.</param>
        /// <param name="resourceIdGetter">A function that receives the object as a parameter and returns resource ID that object stores.</param>
        /// <param name="defaultResourceOrder">Resource comparator function. A dictionary containing resource IDs as keys and their default order index as the value.</param>
        public static void SortByDictionary<T>(this List<T> list, Func<T, int> resourceIdGetter, IReadOnlyDictionary<int, int> defaultResourceOrder) {
            // Without an order dictionary the list is left in its current order.
            if (defaultResourceOrder == null) {
                return;
            }
            list.Sort(GetComparisonByDictionary(resourceIdGetter, defaultResourceOrder));
        }

        /// <summary>
        /// Generates a comparison function for the provided default resource order.
        /// </summary>
        /// <typeparam name="T">The type of the object to get comparison for.</typeparam>
        /// <param name="resourceIdGetter">A function that receives the object as a parameter and returns resource ID that object stores.</param>
        /// <param name="defaultResourceOrder">Resource comparator function. A dictionary containing resource IDs as keys and their default order index as the value.</param>
        /// <returns>Returns comparison function.</returns>
        public static Comparison<T> GetComparisonByDictionary<T>([NotNull] Func<T, int> resourceIdGetter, [NotNull] IReadOnlyDictionary<int, int> defaultResourceOrder) {
            if (resourceIdGetter == null) {
                throw new ArgumentNullException("resourceIdGetter");
            }
            if (defaultResourceOrder == null) {
                throw new ArgumentNullException("defaultResourceOrder");
            }

            // Ids are read for each comparison, so resourceIdGetter should be cheap and return the
            // same value for the same item.
            return (item1, item2) => CompareByDictionary(resourceIdGetter(item1), resourceIdGetter(item2), defaultResourceOrder);
        }

        /// <summary>
        /// Compares the two resource IDs comparing their order provided with the provided default resource order.
        /// </summary>
        /// <param name="id1">The first id.</param>
        /// <param name="id2">The second id.</param>
        /// <param name="defaultResourceOrder">The dictionary with resource IDs as keys and default order indexes as values.</param>
        /// <returns>The comparison result. IIf the id1 resource should be before the id2 resource, it will return <see cref="int"/> less then <c>0</c>. If id1 resource
        /// should be after the id2 resource, it will return <see cref="int"/> more then <c>0</c>. If resource places does not matter, it will return <c>0</c>.</returns>
        public static int CompareByDictionary(this int id1, int id2, [NotNull] IReadOnlyDictionary<int, int> defaultResourceOrder) {
            if (defaultResourceOrder == null) {
                throw new ArgumentNullException("defaultResourceOrder");
            }
            // Equal ids compare equal, which also covers two zeros before the int.MaxValue
            // mapping.
            if (id1 == id2) {
                return 0;
            }
            int order1;
            int order2;
            // Id 0 maps to int.MaxValue so empty entries sort last; ids not in the dictionary map
            // to 0 and sort with the first ones. Example: orders {5:2, 7:1} sort 9, 7, 5, 0.
            return Comparer<int>.Default.Compare(
                id1 != 0
                    ? defaultResourceOrder.TryGetValue(id1, out order1) ? order1 : 0
                    : int.MaxValue,
                id2 != 0
                    ? defaultResourceOrder.TryGetValue(id2, out order2) ? order2 : 0
                    : int.MaxValue);
        }
    }
}
