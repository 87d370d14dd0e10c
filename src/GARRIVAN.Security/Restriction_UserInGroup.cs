/*
 * Defines the site permission levels carried inside access tokens, plus a set of permission labels
 * kept as string constants. SiteSecurity.GenerateToken writes the integer value of a
 * TokenSitePermissions member into the token's per claim as decimal text. The Description
 * attributes give display text for two of the members.
 */
using System.ComponentModel;

namespace GARRIVAN.Security
{
	/// <summary>
	/// Token permissions, used within the embedded permissions block within encrypted embedded data
	/// </summary>
	public enum TokenSitePermissions
	{
        /// <summary>
        /// Zero is also the default value of an uninitialised TokenSitePermissions variable or
        /// field, so that default reads as this member.
        /// </summary>
        [Description("Unauthorized EC")]
        UNAUTHORIZED_EC = 0,

        /// <summary>
        /// Each non-zero member is a distinct power of two and so has its own bit. The enum has no
        /// Flags attribute, and the values 2 and 4 are not assigned.
        /// </summary>
        DEMO = 1,
        LIGHTING_ONLY = 8,
        SHADING_ONLY = 16,
		TECH = 32,
        [Description("Admin")]
        ADMIN = 64,
        SUPER_ADMIN = 128
	}

	/// <summary>
	/// Each constant's value is the exact label text. Editing the text changes what every user of
	/// the constant receives, while renaming the constant leaves the value unchanged.
	/// </summary>
	public static class PermissionName
	{
		public const string FULL_CONTROL = "Full Control";
		public const string CREATE_SITE = "Create Site";
		public const string RECOVER_SITE = "Recover Site";
		public const string UPLOAD_SITE = "Upload Site";
		public const string DOWNLOAD_SITE = "Download Site";
		public const string SEE_FIRMWARE_STATE = "See Firmware State";
		public const string UPDATE_FIRMWARE = "Update Firmware";
		public const string DOWNGRADE_FIRMWARE = "Downgrade Firmware";
		public const string DISCOVER_DEVICES = "Discover Devices";
		public const string VIEW_LIVE_STATUS = "View Live Status";
		public const string LIVE_DEVICE_CONTROL = "Live Device Control";
		public const string CREATE_SCHEDULE = "Create Schedule";
		public const string DELETE_SCHEDULE = "Delete Schedule";
		public const string MODIFY_SCHEDULE = "Modify Schedule";
		public const string VIEW_SCHEDULE = "View Schedule";
		public const string CREATE_DEVICE = "Create Device";
		public const string MOVE_DEVICES = "Move Devices between Locations";
		public const string CREATE_LOCATION = "Create Location";
		public const string READ_BASIC_PARAMS = "Read Basic Parameters";
		public const string READ_ADVANCED_PARAMS = "Read Advanced Parameters";
		public const string READ_TECHNICIAN_PARAMS = "Read Technician Parameters";
		public const string EDIT_BASIC_PARAMS = "Edit Basic Parameters";
		public const string EDIT_ADVANCED_PARAMS = "Edit Advanced Parameters";
		public const string EDIT_TECHNICIAN_PARAMS = "Edit Technician Parameters";
		public const string CREATE_PAN = "Create Pan";
		public const string MODIFY_PAN = "Modify Pan";
		public const string DELETE_PAN = "Delete Pan";
		public const string PAIR_DEVICES_ON_PAN = "Pair Devices on Pan";
		public const string UNSECURED_PAN_CREATION = "Un-Secured Pan Creation";
		public const string SECURE_PAN = "Secure A Pan";
		public const string CONNECT_TO_LMBR = "Connect to LMBR";
		public const string DISCOVER_LMBR = "Discover LMBR's";
		public const string PUSH_CONFIGURATION = "Push Configuration (DALLAVIK)";
		public const string IDENTIFY_UNSECURED_DEVICE = "Identify Unsecured Device";
        public const string BLE_DISCOVER_UNSECURED = "BLE Discover Un-Secured";
        public const string BLE_DISCOVER_SECURED = "Identify Unsecured Device";
    }
}
