/*
 * Keeps the grid snapping flags and steps per user through ApplicationSettingsBase. The PrintMgr
 * constructor copies them into its static fields, and SaveSettings writes those fields back and
 * calls Save.
 */
using System.Configuration;

namespace PrintMgr
{
    /// <summary>
    /// The grid settings kept for the user between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// By default snapping is off and the step is 0. The drag code snaps an axis only when its
        /// flag is set and its step is above zero, so these defaults give free movement.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SnapToGrid_X
        {
            get { return (bool)this["SnapToGrid_X"]; }
            set { this["SnapToGrid_X"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double xGrid
        {
            get { return (double)this["xGrid"]; }
            set { this["xGrid"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SnapToGrid_Y
        {
            get { return (bool)this["SnapToGrid_Y"]; }
            set { this["SnapToGrid_Y"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double yGrid
        {
            get { return (double)this["yGrid"]; }
            set { this["yGrid"] = value; }
        }
    }
}
