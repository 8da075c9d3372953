/*
 * Reads and writes a wireless interface's settings over telnet, using TelnetHelper to connect,
 * send lines and wait for prompts. GetWirelessSetting logs in as guest, runs "list stored ifc" and
 * parses the "key = value" lines into a GLWirelessConfig. SetWirelessSetting logs in as root and
 * sends one "store ifc <n> wlan ..." command per setting, waiting for the root prompt after each.
 * It sends only settings that differ from the old config, unless justReturnString is set. In that
 * mode it opens no connection and just returns the full command list as text. Both methods show
 * errors in a message box and close the socket in finally.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using obviBex.Utils;
using System.Windows.Forms;
using System.ComponentModel;
using obviBex.Resources.MultiLanguage;

namespace obviBex.dialog.AssignIP
{

	public class GLWirelessHelper
	{

		/// <summary>
		/// Root shell prompt; every command waits for it before the next one is written, so
		/// commands never overlap.
		/// </summary>
		private const string defEND = "root> ";


		/// <summary>
		/// Hex-encodes text by ASCII code: "abcde" becomes "6162636465". Characters outside ASCII
		/// become '?' (3F) through Encoding.ASCII. Null or empty input is returned unchanged.
		/// </summary>
		public static string GetHex(string data)
		{
			if (!string.IsNullOrEmpty(data))
			{
				byte[] bytes = Encoding.ASCII.GetBytes(data);
				return BitConverter.ToString(bytes).Replace("-", "");
			}
			else
			{
				return data;
			}
		}

		/// <summary>
		/// Returns the commands built before any exception, each followed by a newline. It returns
		/// null only when the connection is not made or the login check fails. oldcfg supplies the
		/// interface number for every command, so it should come from GetWirelessSetting.
		/// </summary>
		public static string SetWirelessSetting(string host, GLWirelessConfig newcfg, GLWirelessConfig oldcfg, ref BackgroundWorker bkw, bool justReturnString)
		{
			Socket ns = null;
			string cmdstring = "";
			string cmd = "";
			try
			{
				if (!justReturnString)
				{
					ns = obviBex.Utils.TelnetHelper.TelnetConnector(host);
					if (ns == null)
						return null;
					if (!TelnetLogin(ref ns, ref bkw))
						return null;
					// Consumes the prompt left after login, so the first command's reply is read
					// cleanly.
					obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
				}

				// With justReturnString every setting is emitted, giving a full script; otherwise
				// only changed ones are sent.
				if (justReturnString || !(newcfg.SSID == oldcfg.SSID))
				{
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan ssid " + newcfg.SSID;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}
				 
				if (justReturnString || !(newcfg.Antenna == oldcfg.Antenna))
				{
					string val = newcfg.Antenna;
					// Any antenna value that starts with "aux" is sent as plain "aux".
					if (val.StartsWith("aux"))
						val = "aux";
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan antenna " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}

				// This is a substring test, not equality: a new value contained in the old one,
				// such as "on" inside "on2", counts as unchanged and is not sent.
				if (justReturnString || ! oldcfg.Pmm.Contains(newcfg.Pmm))
				{
					string val = newcfg.Pmm;					
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan pmm " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}

				if (justReturnString || !(newcfg.Opts == oldcfg.Opts))
				{
					string val = newcfg.Opts;
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan opts " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}



				if (justReturnString || !(newcfg.Profile == oldcfg.Profile))
				{
					string val = newcfg.Profile;
					// The profile is sent as its index in profiekeys; a name not in the array is
					// sent as -1.
					val = Array.IndexOf(GLWirelessConfig.profiekeys, val).ToString();
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan profile " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}

				if (justReturnString || !(newcfg.Auth == oldcfg.Auth))
				{
					string val = newcfg.Auth;
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan auth " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}

				if (justReturnString || !(newcfg.Defkey == oldcfg.Defkey))
				{
					string val = newcfg.Defkey;
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan defkey " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}


				// WEP keys are sent whenever present, even if unchanged. A 5- or 13-character key
				// is hex-encoded first, and an empty key becomes ten zeros.
				if (!(newcfg.Key1 == null))
				{
					string val = newcfg.Key1;
					if (val.Length == 5 || val.Length == 13)
						val = GetHex(val);
					if (val.Length == 0)
						val = "0000000000";
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan key 1 " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}

				if (!(newcfg.Key2 == null))
				{
					string val = newcfg.Key2;
					if (val.Length == 5 || val.Length == 13)
						val = GetHex(val);
					if (val.Length == 0)
						val = "0000000000";
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan key 2 " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}

				if (!(newcfg.Key3 == null))
				{
					string val = newcfg.Key3;
					if (val.Length == 5 || val.Length == 13)
						val = GetHex(val);
					if (val.Length == 0)
						val = "0000000000";
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan key 3 " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}

				if (!(newcfg.Key4 == null))
				{
					string val = newcfg.Key4;
					if (val.Length == 5 || val.Length == 13)
						val = GetHex(val);
					if (val.Length == 0)
						val = "0000000000";
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan key 4 " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}
				 
				if (justReturnString || !(newcfg.Wpa == oldcfg.Wpa))
				{
					string val = newcfg.Wpa;
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan wpa " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}

				// Only the mode matching wpalist[1] sends cipher and passphrase, and only
				// wpalist[2] sends the EAP fields. The comparison uses the lowercased list entry,
				// so newcfg.Wpa must already be lowercase.
				if (newcfg.Wpa == GLWirelessConfig.wpalist[1].ToLower())
				{
					if (justReturnString || !(newcfg.Encryption == oldcfg.Encryption))
					{
						string val = newcfg.Encryption;
						cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan cipher " + val;
						cmdstring += cmd + Environment.NewLine;
						if (!justReturnString)
						{
							obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
							obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
						}
					}

					// The passphrase is sent whenever it is non-empty, because the parsed old
					// value cannot show whether it changed.
					if (!string.IsNullOrEmpty(newcfg.Passphrase))
					{
						string val = newcfg.Passphrase;
						cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan passphrase " + val;
						cmdstring += cmd + Environment.NewLine;
						if (!justReturnString)
						{
							obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
							obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
						}
					}

				}
				else if (newcfg.Wpa == GLWirelessConfig.wpalist[2].ToLower())
				{

					if (justReturnString || !(newcfg.Eap == oldcfg.Eap))
					{
						string val = newcfg.Eap;
						cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan eap " + val;
						cmdstring += cmd + Environment.NewLine;
						if (!justReturnString)
						{
							obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
							obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
						}
					}
					 
					if (justReturnString || !(newcfg.EapUser == oldcfg.EapUser))
					{
						string val = newcfg.EapUser;
						cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan user " + val;
						cmdstring += cmd + Environment.NewLine;
						if (!justReturnString)
						{
							obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
							obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
						}
					}
					 
					// The EAP password, like the passphrase, is sent whenever it is non-empty.
					if (!string.IsNullOrEmpty(newcfg.EapPassword))
					{
						string val = newcfg.EapPassword;
						cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan pass " + val;
						cmdstring += cmd + Environment.NewLine;
						if (!justReturnString)
						{
							obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
							obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
						}
					}                   

				}
 
 
				if (justReturnString || !(newcfg.Country == oldcfg.Country))
				{
					string val = newcfg.Country;
					cmd = "store ifc " + oldcfg.Ifnum.ToString() + " wlan country " + val;
					cmdstring += cmd + Environment.NewLine;
					if (!justReturnString)
					{
						obviBex.Utils.TelnetHelper.WriteLine(ref ns, cmd);
						obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
					}
				}
				 

			}
			catch (Exception ex)
			{
				// Exceptions carrying the exact message "BKW: Thread Aborted" are not shown, so a
				// cancelled worker ends without a dialog.
				if (ex.Message != "BKW: Thread Aborted")
					MessageBox.Show(LanguageStrings.SilexWLANSetting_WirelessConfigurationErrorSetting + " : " + ex.Message);
			}
			finally
			{
				if (ns != null)
				{
					if (ns.Connected)
						ns.Close();
					ns = null;
				}
			}

			return cmdstring;


		}

		/// <summary>
		/// Logs in as root, answering the password prompt with an empty line, and waits for the
		/// root prompt. It returns true whenever it completes, so a failed login only ends the
		/// caller through an exception from TelnetHelper.
		/// </summary>
		private static bool TelnetLogin(ref Socket ns, ref BackgroundWorker bkw)
		{
			obviBex.Utils.TelnetHelper.ReadTillString(ref ns, "login: ", obviBex.Utils.TelnetHelper.SearchMode.eEqual, ref bkw);
			obviBex.Utils.TelnetHelper.WriteLine(ref ns, "root");
			obviBex.Utils.TelnetHelper.ReadTillString(ref ns, "Password:", obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
			obviBex.Utils.TelnetHelper.WriteLine(ref ns, "");
			obviBex.Utils.TelnetHelper.ReadTillString(ref ns, defEND, obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
			return true;
		}

		public static GLWirelessConfig GetWirelessSetting(string host, ref BackgroundWorker bkw)
		{
			Socket ns = null;
			GLWirelessConfig yconfig = null;
			try
			{ 
				ns = obviBex.Utils.TelnetHelper.TelnetConnector(host);
				if (ns == null)
					return null;
				// Guest login follows the same prompt sequence as TelnetLogin, but waits for the
				// "guest> " prompt instead.
				obviBex.Utils.TelnetHelper.ReadTillString(ref ns, "login: ", obviBex.Utils.TelnetHelper.SearchMode.eEqual, ref bkw);
				obviBex.Utils.TelnetHelper.WriteLine(ref ns, "guest");
				obviBex.Utils.TelnetHelper.ReadTillString(ref ns, "Password:", obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
				obviBex.Utils.TelnetHelper.WriteLine(ref ns, "");
				obviBex.Utils.TelnetHelper.ReadTillString(ref ns, "guest> ", obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, ref bkw);
				obviBex.Utils.TelnetHelper.WriteLine(ref ns, "list stored ifc");
				List<string> lines = new List<string>();
				// This overload also collects the output lines read up to the next guest prompt
				// into lines.
				obviBex.Utils.TelnetHelper.ReadTillString(ref ns, "guest> ", obviBex.Utils.TelnetHelper.SearchMode.eEndWidth, lines, ref bkw);
				ParseWireless(ref lines, out yconfig);
			}
			catch (Exception ex)
			{
				if (ex.Message != "BKW: Thread Aborted")
					MessageBox.Show(LanguageStrings.SilexWLANSetting_WirelessConfigurationErrorRetri + " : "+ ex.Message);
				// If ParseWireless throws, yconfig already refers to its partly filled object,
				// because out writes through to the caller's variable.
				return yconfig;
			}
			finally
			{
				if (ns != null)
				{
					if (ns.Connected)
						ns.Close();
					ns = null;
				}
			}
			return yconfig;
		}

		/// <summary>
		/// Collects only lines from the first one that starts with "WLAN:" onward, and keeps only
		/// those that contain '='. The returned flag is true when that section was found. A key
		/// that repeats makes Add throw ArgumentException.
		/// </summary>
		private static bool ParseWireless(ref List<string> lines, out GLWirelessConfig config)
		{
			Dictionary<string, string> dict = new Dictionary<string, string>();
			bool begin = false;
			config = new GLWirelessConfig();
			// Defaults used when the listing lacks these keys: interface -1 and an empty SSID.
			config.Ifnum = -1;
			config.SSID = "";
			foreach (string line in lines)
			{
				if (begin || line.StartsWith("WLAN:"))
				{
					begin = true;
					if (line.IndexOf('=') != -1)
					{
						string[] vals = line.Split(new char[] { '=' });
						// Spaces are removed from the key and the value is trimmed. Only the text
						// between the first and second '=' is kept.
						dict.Add(vals[0].Trim().Replace(" ", ""), vals[1].Trim());
					}
				}
			}
			if (dict.ContainsKey("ifnum"))
				config.Ifnum = int.Parse(dict["ifnum"]);
			if (dict.ContainsKey("ssid"))
				config.SSID = dict["ssid"];
			if (dict.ContainsKey("key1"))
				config.Key1 = dict["key1"].Replace(" ", "").Replace("0", "");
			if (dict.ContainsKey("key2"))
				config.Key2 = dict["key2"].Replace(" ", "").Replace("0", "");
			if (dict.ContainsKey("key3"))
				config.Key3 = dict["key3"].Replace(" ", "").Replace("0", "");
			if (dict.ContainsKey("key4"))
				config.Key4 = dict["key4"].Replace(" ", "").Replace("0", "");
			if (dict.ContainsKey("auth"))
				config.Auth = dict["auth"];
			if (dict.ContainsKey("defkey"))
			{
				config.Defkey = dict["defkey"];
				// The phrase "encryption disabled" maps to defkey "0".
				if (config.Defkey.ToLower() == "encryption disabled")
				   config.Defkey = "0";
			}				
			if (dict.ContainsKey("txpwr"))
				config.Txpwr = dict["txpwr"];
			if (dict.ContainsKey("profile"))
				config.Profile = dict["profile"];					
			if (dict.ContainsKey("antenna"))
				config.Antenna = dict["antenna"];
			if (dict.ContainsKey("pmm"))
				config.Pmm = dict["pmm"];
			if (dict.ContainsKey("opts"))
				config.Opts = dict["opts"];			
			if (dict.ContainsKey("encryption"))
				config.Encryption = dict["encryption"];
			if (dict.ContainsKey("wpa"))
				config.Wpa = dict["wpa"];
			if (dict.ContainsKey("passphrase"))
				config.Passphrase = dict["passphrase"];
 
			// Missing or empty opts default to "-intnl".
			if (string.IsNullOrEmpty(config.Opts))
				config.Opts = "-intnl";

			if (dict.ContainsKey("eap"))
				config.Eap = dict["eap"];
			if (dict.ContainsKey("user"))
				config.EapUser = dict["user"];
			if (dict.ContainsKey("pass"))
				config.EapPassword = dict["pass"];
			if (dict.ContainsKey("country"))
				config.Country = dict["country"];

			return begin;
		}
	}
}
