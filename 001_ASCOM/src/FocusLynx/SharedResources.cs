/*
 * Tracks which driver instances are connected, decides when a hub's link is opened or closed, and
 * keeps ASCOM profile entries for trace level and chooser names in step. The static constructor
 * runs once and reads the trace level. Each driver instance first reserves an ID through
 * GetUniqueDriverId. ConnectClient and DisconnectClient then flip that ID's flag in one shared
 * dictionary under a single lock. Connecting opens a closed hub and refreshes chooser names;
 * disconnecting closes the hub only when no client of any hub is still connected.
 */
using ASCOM.Utilities;
using CrossCOM.Utilities;
using CrossCOM.Focuser.API;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ASCOM.FocusLynx
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ServedClassNameAttribute : Attribute
	{
		// See the attribute guidelines at 
		//  http://go.microsoft.com/fwlink/?LinkId=85236

		public string DisplayName { get; private set; }

		public ServedClassNameAttribute(string servedClassName)
		{
			DisplayName = servedClassName;
		}
	}

	public static class SharedResources
	{
		public const string SharedProfileDriverID = "ASCOM.FocusLynx.Focuser";
		private const string Focuser2DriverID = "ASCOM.FocusLynx2.Focuser";

		/// <summary>
		/// Each call opens a fresh Focuser profile and always uses SharedProfileDriverID, so every
		/// hub and focuser reads and writes one common settings set. Clear has an empty body.
		/// </summary>
		private class SettingsStore : ISettingsProvider
		{
			public void Clear()
			{
			}

			public string GetSetting(string key)
			{
				using (var settingsProfile = new Profile { DeviceType = "Focuser" })
					return settingsProfile.GetValue(SharedResources.SharedProfileDriverID, key, string.Empty, string.Empty);
			}

			/// <summary>
			/// The second argument is the default returned when the key has no stored value.
			/// </summary>
			public string GetSetting(string key, string value)
			{
				using (var settingsProfile = new Profile { DeviceType = "Focuser" })
					return settingsProfile.GetValue(SharedResources.SharedProfileDriverID, key, string.Empty, value);
			}

			public void SetSetting(string key, string value)
			{
				using (var settingsProfile = new Profile { DeviceType = "Focuser" })
					settingsProfile.WriteValue(SharedResources.SharedProfileDriverID, key, value);
			}
		}

		/// <summary>
		/// Maps each reserved unique ID to whether it is connected now. GetUniqueDriverId adds
		/// entries as false, so an ID stays taken even while disconnected.
		/// </summary>
		private static readonly Dictionary<string, bool> ClientConnections;
		
		private static readonly object lockObj;
	   
		static SharedResources()
		{
			ClientConnections = new Dictionary<string, bool>(); //The Hub can handle connections from multiple clients

			lockObj = new object();

			Jalrobex.EventLogger.LogMessage("Creating FocusLynx Shared Resources", TraceLevel.Info);
			var profile = new Profile { DeviceType = "Focuser" };
			// A missing value yields "Info". A value Enum.Parse rejects falls into the catch
			// below.
			string loggingLevelString = profile.GetValue(SharedProfileDriverID, "Trace Level", "", TraceLevel.Info.ToString());
			try
			{
				var loggingLevel = (TraceLevel)Enum.Parse(typeof(TraceLevel), loggingLevelString);

				Jalrobex.EventLogger.LoggingLevel = loggingLevel;
			}
			catch
			{
				// The stored value and the running level both become Warning.
				profile.WriteValue(SharedProfileDriverID, "Trace Level", TraceLevel.Warning.ToString());
				Jalrobex.EventLogger.LoggingLevel = TraceLevel.Warning;
				Jalrobex.EventLogger.LogMessage("Invalid Trace Level string found in settings profile. Value was: " + loggingLevelString + ". Trace Level has been automatically set to Warning now. Problem automatically resolved!", TraceLevel.Warning);
			}

			try
			{
				const string message = "This profile item is not used to store any settings. It's only purpose is to link  the FocusLynx Focuser 2, shown in the chooser, to a ProgID used for COM object creation.";
				// Any failure writing this entry is swallowed so it cannot abort the static
				// constructor.
				profile.WriteValue(Focuser2DriverID, "Note:", message);
			}
			catch
			{
			}
			profile.Dispose();


			Jalrobex.EventLogger.LogMessage("myFocuserManager Created Successfully!", TraceLevel.Info);
		}

		public static string GetUniqueDriverId(string baseDriverId)
		{
			int connectionNum = 0;
			string bestName = baseDriverId;

			// Tries the bare base ID first, then appends 0, 1, 2…; e.g. with "X" and "X0" taken
			// this returns "X1". Runs under lockObj, like ConnectClient and DisconnectClient.
			lock (lockObj)
			{
				while (ClientConnections.ContainsKey(bestName))
				{
					bestName = baseDriverId + connectionNum;
					connectionNum++;
				}

				Jalrobex.EventLogger.LogMessage("Acquired unique Driver id (" + bestName + ") for driver with base ID " + baseDriverId, TraceLevel.Info);

				// Reserving the name here, before any connect, stops a second caller from getting
				// the same ID.
				ClientConnections.Add(bestName, false);
			}

			return bestName;
		}

		public static void ConnectClient(string uniqueID, int hubID, int focuserID)
		{
			lock (lockObj)
			{
				Jalrobex.EventLogger.LogMessage(string.Format("Request received to connect client to hub {0} focuser {1}.", hubID, focuserID), TraceLevel.Info);

				if (!HubStorage.Hubs.GetValueOrDefault(hubID).IsHubConnected)
				{
					HubStorage.Hubs.GetValueOrDefault(hubID).ConnectHub();
				}

				// An ID that GetUniqueDriverId never reserved is added here rather than rejected.
				if (!ClientConnections.ContainsKey(uniqueID))
				{
					ClientConnections.Add(uniqueID, true);
				}
				else ClientConnections[uniqueID] = true;

				// Check for change in controller assignment
				UpdateNames(hubID);
			}
		}

		/// <summary>
		/// Hub 0 uses the shared ID and Focuser2DriverID. Hub n uses FocusLynx{2n+1} and {2n+2};
		/// for example, hub 1 gives ASCOM.FocusLynx3.Focuser and ASCOM.FocusLynx4.Focuser, named
		/// "FocusLynx Hub 2 Focuser 1" and "… Focuser 2". LSI and ThirdLynx controllers get an
		/// empty second name. Any exception is swallowed, so a naming failure never stops a
		/// connect.
		/// </summary>
		internal static void UpdateNames(int hubID)
		{
			// Attempt to update the driver names in the profile
			try
			{
				using (Profile p = new Profile())
				{
					var controller = HubStorage.Hubs.GetValueOrDefault(hubID).HubController.Controller;

					string ID1 = string.Empty;
					string ID2 = string.Empty;

					string name1 = string.Empty;
					string name2 = string.Empty;

					if (hubID == 0)
					{
						ID1 = SharedResources.SharedProfileDriverID;
						ID2 = Focuser2DriverID;

						if (controller == Jalrobex.Interfaces.Controllers.LSI)
						{
							name1 = "FocusLynx LSI 1";
							name2 = "";
						}
						else if (controller == Jalrobex.Interfaces.Controllers.ThirdLynx)
						{
							name1 = "FocusLynx ThirdLynx 1";
							name2 = "";
						}
						else
						{
							name1 = "FocusLynx Focuser 1";
							name2 = "FocusLynx Focuser 2";
						}
					}
					else
					{
						ID1 = $"ASCOM.FocusLynx{hubID * 2 + 1}.Focuser";
						ID2 = $"ASCOM.FocusLynx{hubID * 2 + 2}.Focuser";

						if (controller == Jalrobex.Interfaces.Controllers.LSI)
						{
							name1 = $"FocusLynx LSI {hubID + 1}";
							name2 = "";
						}
						else if (controller == Jalrobex.Interfaces.Controllers.ThirdLynx)
						{
							name1 = $"FocusLynx ThirdLynx {hubID + 1}";
							name2 = "";
						}
						else
						{
							name1 = $"FocusLynx Hub {hubID + 1} Focuser 1";
							name2 = $"FocusLynx Hub {hubID + 1} Focuser 2";
						}
					}

					p.DeviceType = "Focuser";

					// Update name 1

					if (p.GetValue(ID1, "") != name1)
					{
						p.DeleteValue(ID1, "");
						p.Register(ID1, name1);
					}

					if (p.GetValue(ID2, "") != name2)
					{
						p.DeleteValue(ID2, "");
						p.Register(ID2, name2);
					}

					
				}
			}
			catch
			{

			}
		}

		public static void DisconnectClient(string uniqueID, int hubID)
		{
			lock (lockObj)
			{
				Jalrobex.EventLogger.LogMessage("Disconnecting Client: " + uniqueID, TraceLevel.Info);
				
				if (ClientConnections.ContainsKey(uniqueID))
				{
					ClientConnections[uniqueID] = false;
				}
				else
				{
					Jalrobex.EventLogger.LogMessage("Attempted to disconnect client (" + uniqueID + ") but item was not found in connection list.", TraceLevel.Warning);
				}

				// AnyClientIsStillConnected looks at clients of all hubs, so this hub stays open
				// while any client of another hub is connected. ContainsKey guards the lookup for
				// an unknown hubID.
				if (!AnyClientIsStillConnected && HubStorage.Hubs.ContainsKey(hubID)) 
				{
					HubStorage.Hubs.GetValueOrDefault(hubID).DisconnectHub();
				}
			}
		}

		/// <summary>
		/// Reads the dictionary without taking lockObj. An unknown ID counts as not connected.
		/// </summary>
		public static bool IsClientConnected(string uniqueID)
		{
			if (!ClientConnections.ContainsKey(uniqueID))
				return false;

			return ClientConnections[uniqueID];
		}

		private static bool AnyClientIsStillConnected
		{
			get
			{
				if (ClientConnections.Any(c => c.Value)) return true;
				
				return false;
			}
		}

		/// <summary>
		/// Removes every client entry, including those of other hubs and reserved IDs, under the
		/// lock. Only the given hub is then disconnected, outside the lock.
		/// </summary>
		public static void ForceHubDisconnect(int hubID)
		{
			Jalrobex.EventLogger.LogMessage("Forcing All Clients and Hub to disconnect", TraceLevel.Info);

			lock (lockObj)
				ClientConnections.Clear();

			HubStorage.Hubs.GetValueOrDefault(hubID).DisconnectHub();
		}
	}
}
