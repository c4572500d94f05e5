/*
 * Maps image types, resource types, resources and object types to 16- or 32-pixel images held in
 * the shared UI image stores. The overloads that take a resource type or object type first resolve
 * an ImageType, then read it from the store.
 */
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Helpers
{
    public static class ImageHelper
    {
        /// <summary>
        /// Casts to Bitmap, so the 16-pixel store must hold bitmaps.
        /// </summary>
        public static System.Drawing.Bitmap GetImage16(this ImageType imageType)
        {
            return (System.Drawing.Bitmap)UiGlobals.ImageStore16.GetImage(imageType);
        }
        /// <summary>
        /// Resolves the resource type through its object type's info to an ImageType.
        /// </summary>
        public static System.Drawing.Image GetImage16(ResourceType resourceType)
        {
            return GetImage16(resourceType.ToCSObjectTypes().GetCsObjectInfo().ImageType);
        }
        /// <summary>
        /// A null resource falls back to defaultImageType.
        /// </summary>
        public static System.Drawing.Image GetImage16(this IResource resource, ImageType defaultImageType = default(ImageType))
        {
            return resource == null ? GetImage16(defaultImageType) : GetImage16(resource.GetImageType());
        }
        public static System.Drawing.Image GetImage32(ImageType imageType)
        {
            return UiGlobals.ImageStore32.GetImage(imageType);
        }
        public static System.Drawing.Image GetImage16(CSObjectTypes resourceType)
        {
            return GetImage16(resourceType.GetCsObjectInfo().ImageType);
        }
        public static System.Drawing.Image GetImage32(CSObjectTypes resourceType)
        {
            return GetImage32(resourceType.GetCsObjectInfo().ImageType);
        }
    }
}
