/*
 * Keeps three user-scoped strings for the upload login in one shared instance; each property reads
 * or writes the base class indexer under its own name and starts as an empty string.
 */
namespace DesignSpace.Properties
{
	/// <summary>
	/// The user's stored login for the layout upload server. The dialogs store what is confirmed
	/// and frmMain_FormClosing saves it.
	/// </summary>
	internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that reads and writes from different threads are
		/// serialized, and every caller reaches this one object through Default.
		/// </summary>
		private static Settings defaultInstance = ( (Settings)( System.Configuration.ApplicationSettingsBase.Synchronized( new Settings() ) ) );

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[ System.Configuration.UserScopedSettingAttribute() ]
		[ System.Configuration.DefaultSettingValueAttribute( "" ) ]
		public string Username
		{
			// The indexer key must match the property name, because the base class finds the
			// stored setting by that name.
			get { return ( (string)( this[ "Username" ] ) ); }
			set { this[ "Username" ] = value; }
		}

		[ System.Configuration.UserScopedSettingAttribute() ]
		[ System.Configuration.DefaultSettingValueAttribute( "" ) ]
		public string Password
		{
			get { return ( (string)( this[ "Password" ] ) ); }
			set { this[ "Password" ] = value; }
		}

		[ System.Configuration.UserScopedSettingAttribute() ]
		[ System.Configuration.DefaultSettingValueAttribute( "" ) ]
		public string MySpaceID
		{
			get { return ( (string)( this[ "MySpaceID" ] ) ); }
			set { this[ "MySpaceID" ] = value; }
		}
	}
}
