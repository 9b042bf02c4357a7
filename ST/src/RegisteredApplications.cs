/*
 * Adds or removes a Windows Default Programs registration under HKEY_LOCAL_MACHINE, using settings
 * that ReadInfo loads into m_Info. ReadInfo must run first; Register and Delete return at once
 * when m_Info is null or CheckData rejects it. Register writes three pieces: a ProgID key per
 * extension, a Capabilities key with a FileAssociations subkey mapping extensions to those
 * ProgIDs, and a RegisteredApplications value pointing at Capabilities. Delete removes the same
 * three pieces. Both then notify the shell that associations changed and report success or any
 * caught exception in a message box.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace ST
{
    class RegisteredApplications : IDisposable
    {
        /// <summary>
        /// Filled by ReadInfo; left null when the file is missing or unreadable, which makes
        /// Register and Delete do nothing.
        /// </summary>
        public ApplicationInformation m_Info;

        /// <summary>
        /// Called after registry changes so the shell reloads file associations.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern void SHChangeNotify(int eventId, uint flags, int item1, int item2);

        public RegisteredApplications( )
		{

		}

		private void ReleaseResources()
		{
		}

        public void ReadInfo(String file)
        {
            // ReadConfig returns null rather than throwing, so a bad file only leaves m_Info null.
            m_Info = (ApplicationInformation)ST.Config.ReadConfig(file, typeof(ApplicationInformation));
        }

        public void Register()
        {
            // Mode 0 requires every field, including name, description and path, and shows the
            // list of missing ones before returning false.
            if (m_Info == null || !CheckData(0))
            {
                return;
            }

            string keyPath = null;

            Exception registerError = null;

            string applicationClientInfoPrefix = null;
            string capabilitiesUrl = null;
            RegistryKey registryKey = null;
            try
            {
                // The ProgID key name is ApplicationShortName followed by the extension, so
                // ShortName "MyApp" with ".txt" gives SOFTWARE\Classes\MyApp.txt; the
                // FileAssociations loop below must build the same name.
                for (int i = 0; i < m_Info.FileAssociations.Length; i++)
                {
                    // Register FileAssociation info.
                    // Create open execute string.
                    keyPath = @"SOFTWARE\Classes\" + m_Info.ApplicationShortName + m_Info.FileAssociations[i].Extension;
                    // A disabled extension has its ProgID tree removed, and passing false means a
                    // key that does not exist is not an error.
                    if (m_Info.FileAssociations[i].Enable)
                    {
                        // Register default icon.
                        registryKey = Registry.LocalMachine.CreateSubKey(keyPath + "\\" + @"DefaultIcon" + "\\");
                        // The empty value name sets the key's default value; ", 0" selects the
                        // first icon inside the executable.
                        registryKey.SetValue("", "\"" + m_Info.ApplicationPath + "\", 0", Microsoft.Win32.RegistryValueKind.String);
                        registryKey.Close();

                        // Register shell command info.
                        registryKey = Registry.LocalMachine.CreateSubKey(keyPath + "\\" + @"shell\open\command" + "\\");
                        // Both the program path and %1 are quoted so paths containing spaces
                        // arrive as single arguments.
                        registryKey.SetValue("", "\"" + m_Info.ApplicationPath + "\" \"%1\"", Microsoft.Win32.RegistryValueKind.String);
                        registryKey.Close();
                    }
                    else
                    {
                        Registry.LocalMachine.DeleteSubKeyTree(keyPath, false);
                    }
                }


                // Create registration information path.
                applicationClientInfoPrefix = @"SOFTWARE\Clients\" + m_Info.ClientType + @"\" + m_Info.CanonicalName + @"\";
                keyPath = applicationClientInfoPrefix + "Capabilities" + "\\";
                // With ClientType "Viewer" and CanonicalName "MyApp" this opens
                // SOFTWARE\Clients\Viewer\MyApp\Capabilities\, creating it if needed.
                registryKey = Registry.LocalMachine.CreateSubKey(keyPath);

                //Register  capability info.
                registryKey.SetValue("ApplicationDescription", m_Info.ApplicationDescription, Microsoft.Win32.RegistryValueKind.ExpandString);
                registryKey.SetValue("ApplicationName", m_Info.ApplicationName, Microsoft.Win32.RegistryValueKind.ExpandString);
                registryKey.SetValue("ApplicationIcon", "\"" + m_Info.ApplicationPath + "\",0", Microsoft.Win32.RegistryValueKind.ExpandString);
                registryKey.Close();
                // Under Capabilities\FileAssociations each value is named by the extension and
                // holds the ProgID created in the first loop.
                registryKey = Registry.LocalMachine.CreateSubKey(keyPath + "FileAssociations" + "\\");
                
                for (int i = 0; i < m_Info.FileAssociations.Length; i++)
                {
                    FileAssociation fileAssociation = m_Info.FileAssociations[i];
                    if (fileAssociation.Enable)
                    {
                        registryKey.SetValue(m_Info.FileAssociations[i].Extension, m_Info.ApplicationShortName + fileAssociation.Extension, Microsoft.Win32.RegistryValueKind.String);
                    }
                    else
                    {
                        // DeleteValue with false ignores an extension that was never registered.
                        registryKey.DeleteValue(fileAssociation.Extension,false);
                    }
                }
                registryKey.Close();

                // Register "Application register" info.
                capabilitiesUrl = applicationClientInfoPrefix + @"Capabilities" + @"\";
                registryKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RegisteredApplications" + @"\");
                registryKey.SetValue(m_Info.CanonicalName, capabilitiesUrl, Microsoft.Win32.RegistryValueKind.String);
                registryKey.Close();

                // Broadcast change.
                SHChangeNotify(0x08000000 /*SHCNE_ASSOCCHANGED*/, 0x1000 /*SHCNF_FLUSH*/, 0, 0);
                MessageBox.Show("Installation succeeded" + "\n" + "Register to " + "\"" + "Default Programs" + "\"", "RegisterToDefaultProgramTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // Keys written before the exception stay in the registry; nothing is rolled back,
                // and the message names only the first error.
                registerError = e;
                MessageBox.Show("Installation failed" + "\n\n" + registerError.Message, "RegisterToDefaultProgramTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void Delete()
        {
            // Mode 1 checks only the fields needed to locate the keys, so description, name and
            // path may be empty.
            if (m_Info == null || !CheckData(1/*Does not have to enter all the information*/))
            {
                return;
            }

            string applicationClientInfoPrefix = null;
            RegistryKey applicationApplicationsInfo = null;


            Exception registerError = null;

            try
            {
                string openCommandRootKey = null;

                // Delete register application file association info.
                for (int i = 0; i < m_Info.FileAssociations.Length; i++)
                {
                    // Every listed extension is removed whether or not it is enabled, using the
                    // same ProgID name that Register builds.
                    openCommandRootKey = @"SOFTWARE\Classes\" + m_Info.ApplicationShortName + m_Info.FileAssociations[i].Extension;
                    Registry.LocalMachine.DeleteSubKeyTree(openCommandRootKey, false);
                }

                // Delete registered program basic information.
                applicationClientInfoPrefix = @"SOFTWARE\Clients\" + m_Info.ClientType + @"\" + m_Info.CanonicalName + @"\";
                // Removing the whole Clients\ClientType\CanonicalName tree takes Capabilities and
                // its FileAssociations with it.
                Registry.LocalMachine.DeleteSubKeyTree(applicationClientInfoPrefix, false);

                // Delete registration information.
                applicationApplicationsInfo = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RegisteredApplications" + @"\");
                applicationApplicationsInfo.DeleteValue(m_Info.CanonicalName, false);
                applicationApplicationsInfo.Close();

                // Broadcast change.
                SHChangeNotify(0x08000000 /*SHCNE_ASSOCCHANGED*/, 0x1000 /*SHCNF_FLUSH*/, 0, 0);
                MessageBox.Show("Uninstallation success" + "\n" + "Remove from " + "\"" + "Default Programs" + "\"", "RegisterToDefaultProgramTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                registerError = e;
                MessageBox.Show("Uninstall failure" + "\n\n" + registerError.Message, "RegisterToDefaultProgramTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // Required 0:Register 1:Delete
        public Boolean CheckData(int required)
        {
            // Collects one line per missing field so a single message box lists every problem; a
            // string of only whitespace counts as missing.
            string errorMassage = "";

            // Check ClientType.
            if (m_Info.ClientType == null || m_Info.ClientType.Trim().Equals(""))
            {
                errorMassage = errorMassage + "Required:ClientType" + "\n";
            }

            // Check CanonicalName.
            if (m_Info.CanonicalName == null || m_Info.CanonicalName.Trim().Equals(""))
            {
                errorMassage = errorMassage + "Required:CanonicalName" + "\n";
            }

            // Check ApplicationShortName.
            if (m_Info.ApplicationShortName == null || m_Info.ApplicationShortName.Trim().Equals(""))
            {
                errorMassage = errorMassage + "Required:ApplicationShortName" + "\n";
            }

            // Check FileAssociations.
            if (m_Info.FileAssociations == null)
            {
                // Only null is rejected; an empty array passes and makes the extension loops do
                // nothing.
                errorMassage = errorMassage + "Required:FileAssociations" + "\n";
            }

            // Check [Required == 0] item.
            if (required == 0)
            {
                // Check ApplicationDescription.
                if (m_Info.ApplicationDescription == null || m_Info.ApplicationDescription.Trim().Equals(""))
                {
                    errorMassage = errorMassage + "Required:ApplicationDescription" + "\n";
                }

                // Check ApplicationName.
                if (m_Info.ApplicationName == null || m_Info.ApplicationName.Trim().Equals(""))
                {
                    errorMassage = errorMassage + "Required:ApplicationName" + "\n";
                }

                // Check ApplicationPath.
                if (m_Info.ApplicationPath == null || m_Info.ApplicationPath.Trim().Equals(""))
                {
                    errorMassage = errorMassage + "Required:ApplicationPath (Command line arguments -E)" + "\n";
                }
            }

            // Error message check.
            if (errorMassage.Equals(""))
            {
                return true;
            }
            else
            {
                // Shows all missing fields together and returns false so the caller stops before
                // touching the registry.
                MessageBox.Show(errorMassage, "RegisterToDefaultProgramTool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }



		/// <summary>
		/// Only ReleaseResources is called, and it does nothing.
		/// </summary>
		protected virtual void Dispose( bool disposing  )
		{
			if(disposing)
			{
                ReleaseResources();
			}
		}
		
		public void Dispose( )
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
