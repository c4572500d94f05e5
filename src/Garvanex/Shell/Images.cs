/*
 * Exposes the shell's bitmaps as static properties. Each one asks Csc.Resources.Images.Get for a
 * key made of "shell." and the property's own name, along with a pixel size. The size passed
 * always equals the number in the name: 150 for the bg_150 entries, 16 for the icon_16 ones and 32
 * for the icon_32 ones. Nothing is stored in this class; every read of a property makes a fresh
 * call to Get, so a caller that needs an image many times can keep the Bitmap it received.
 */
using System.Drawing;

namespace Garvanex.Shell
{
    /// <summary>
    /// The console's own icons. The image files are not part of the sources, so each is a blank placeholder of the
    /// size its name gives, made by <see cref="Csc.Resources.Images.Get"/>.
    /// </summary>
    public static class Images
    {
        /// <summary>
        /// Because the key comes from nameof, the property name is the key. For example,
        /// bg_150_alert requests "shell.bg_150_alert" at size 150, and renaming it changes the
        /// request. A new entry should follow the same pattern, keeping the size argument equal to
        /// the number in its name.
        /// </summary>
        public static Bitmap bg_150_alert => Csc.Resources.Images.Get("shell." + nameof(bg_150_alert), 150);
        public static Bitmap bg_150_info => Csc.Resources.Images.Get("shell." + nameof(bg_150_info), 150);
        /// <summary>
        /// Sixteen-pixel icons in alphabetical order of name; for example, icon_16_add requests
        /// "shell.icon_16_add" at size 16.
        /// </summary>
        public static Bitmap icon_16_access_control => Csc.Resources.Images.Get("shell." + nameof(icon_16_access_control), 16);
        public static Bitmap icon_16_action => Csc.Resources.Images.Get("shell." + nameof(icon_16_action), 16);
        public static Bitmap icon_16_add => Csc.Resources.Images.Get("shell." + nameof(icon_16_add), 16);
        public static Bitmap icon_16_alert => Csc.Resources.Images.Get("shell." + nameof(icon_16_alert), 16);
        public static Bitmap icon_16_assign => Csc.Resources.Images.Get("shell." + nameof(icon_16_assign), 16);
        public static Bitmap icon_16_channels => Csc.Resources.Images.Get("shell." + nameof(icon_16_channels), 16);
        public static Bitmap icon_16_clone => Csc.Resources.Images.Get("shell." + nameof(icon_16_clone), 16);
        public static Bitmap icon_16_cloud => Csc.Resources.Images.Get("shell." + nameof(icon_16_cloud), 16);
        public static Bitmap icon_16_column_freeze_off => Csc.Resources.Images.Get("shell." + nameof(icon_16_column_freeze_off), 16);
        public static Bitmap icon_16_column_freeze_on => Csc.Resources.Images.Get("shell." + nameof(icon_16_column_freeze_on), 16);
        public static Bitmap icon_16_counter => Csc.Resources.Images.Get("shell." + nameof(icon_16_counter), 16);
        public static Bitmap icon_16_data_source_profile => Csc.Resources.Images.Get("shell." + nameof(icon_16_data_source_profile), 16);
        public static Bitmap icon_16_database => Csc.Resources.Images.Get("shell." + nameof(icon_16_database), 16);
        public static Bitmap icon_16_delete => Csc.Resources.Images.Get("shell." + nameof(icon_16_delete), 16);
        public static Bitmap icon_16_details => Csc.Resources.Images.Get("shell." + nameof(icon_16_details), 16);
        public static Bitmap icon_16_devices => Csc.Resources.Images.Get("shell." + nameof(icon_16_devices), 16);
        public static Bitmap icon_16_dewarp => Csc.Resources.Images.Get("shell." + nameof(icon_16_dewarp), 16);
        public static Bitmap icon_16_events => Csc.Resources.Images.Get("shell." + nameof(icon_16_events), 16);
        public static Bitmap icon_16_external_database => Csc.Resources.Images.Get("shell." + nameof(icon_16_external_database), 16);
        public static Bitmap icon_16_external_service => Csc.Resources.Images.Get("shell." + nameof(icon_16_external_service), 16);
        public static Bitmap icon_16_external_user => Csc.Resources.Images.Get("shell." + nameof(icon_16_external_user), 16);
        public static Bitmap icon_16_folder => Csc.Resources.Images.Get("shell." + nameof(icon_16_folder), 16);
        public static Bitmap icon_16_folder_tree => Csc.Resources.Images.Get("shell." + nameof(icon_16_folder_tree), 16);
        public static Bitmap icon_16_key => Csc.Resources.Images.Get("shell." + nameof(icon_16_key), 16);
        public static Bitmap icon_16_motion_detector => Csc.Resources.Images.Get("shell." + nameof(icon_16_motion_detector), 16);
        public static Bitmap icon_16_move_down => Csc.Resources.Images.Get("shell." + nameof(icon_16_move_down), 16);
        public static Bitmap icon_16_move_up => Csc.Resources.Images.Get("shell." + nameof(icon_16_move_up), 16);
        public static Bitmap icon_16_prohibited => Csc.Resources.Images.Get("shell." + nameof(icon_16_prohibited), 16);
        public static Bitmap icon_16_recording_schedule => Csc.Resources.Images.Get("shell." + nameof(icon_16_recording_schedule), 16);
        public static Bitmap icon_16_refresh => Csc.Resources.Images.Get("shell." + nameof(icon_16_refresh), 16);
        public static Bitmap icon_16_replication_channel => Csc.Resources.Images.Get("shell." + nameof(icon_16_replication_channel), 16);
        public static Bitmap icon_16_reset => Csc.Resources.Images.Get("shell." + nameof(icon_16_reset), 16);
        public static Bitmap icon_16_search_active => Csc.Resources.Images.Get("shell." + nameof(icon_16_search_active), 16);
        public static Bitmap icon_16_server_connections => Csc.Resources.Images.Get("shell." + nameof(icon_16_server_connections), 16);
        public static Bitmap icon_16_servers => Csc.Resources.Images.Get("shell." + nameof(icon_16_servers), 16);
        public static Bitmap icon_16_shared_channel => Csc.Resources.Images.Get("shell." + nameof(icon_16_shared_channel), 16);
        /// <summary>
        /// Names are used verbatim as keys, so changing the spelling of any name here changes the
        /// key it requests.
        /// </summary>
        public static Bitmap icon_16_shevron_down => Csc.Resources.Images.Get("shell." + nameof(icon_16_shevron_down), 16);
        public static Bitmap icon_16_shevron_up => Csc.Resources.Images.Get("shell." + nameof(icon_16_shevron_up), 16);
        public static Bitmap icon_16_storage => Csc.Resources.Images.Get("shell." + nameof(icon_16_storage), 16);
        public static Bitmap icon_16_subjects => Csc.Resources.Images.Get("shell." + nameof(icon_16_subjects), 16);
        public static Bitmap icon_16_table_settings => Csc.Resources.Images.Get("shell." + nameof(icon_16_table_settings), 16);
        public static Bitmap icon_16_user_group => Csc.Resources.Images.Get("shell." + nameof(icon_16_user_group), 16);
        public static Bitmap icon_16_users => Csc.Resources.Images.Get("shell." + nameof(icon_16_users), 16);
        public static Bitmap icon_16_vca => Csc.Resources.Images.Get("shell." + nameof(icon_16_vca), 16);
        public static Bitmap icon_16_yellow_alert => Csc.Resources.Images.Get("shell." + nameof(icon_16_yellow_alert), 16);
        /// <summary>
        /// The thirty-two-pixel entries pass 32, matching the number in their names.
        /// </summary>
        public static Bitmap icon_32_digital_certificate => Csc.Resources.Images.Get("shell." + nameof(icon_32_digital_certificate), 32);
        public static Bitmap icon_32_gsm_modem => Csc.Resources.Images.Get("shell." + nameof(icon_32_gsm_modem), 32);
        public static Bitmap icon_32_mail_server => Csc.Resources.Images.Get("shell." + nameof(icon_32_mail_server), 32);
    }
}
