/*
 * Adds an allow rule granting Write to the world (Everyone) SID on a file's access list, ignoring
 * any failure. It also holds a process-wide flag that InstancedSettings checks to skip saving
 * while it is set.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;

namespace CrossCOM.FocusLynx
{
    public static class FileHandler
    {
        /// <summary>
        /// Grants everyone access to a file
        /// </summary>
        /// <param name="filename">Absolute file path</param>
        public static void GrantAccess(string filename)
        {
            try
            {
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

                FileSystemAccessRule accessRule = new FileSystemAccessRule(everyone, FileSystemRights.Write, AccessControlType.Allow);
                FileSecurity fs = File.GetAccessControl(filename);
                fs.AddAccessRule(accessRule);
                File.SetAccessControl(filename, fs);
            }
            catch (Exception)
            {
                // Any error, such as a missing file or insufficient rights, is dropped silently,
                // so the caller gets no signal that the rule was not added.
                return;
            }
        }

        public static bool IsDuringRegister { get; set; } = false;
    }
}
