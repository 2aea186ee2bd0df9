/*
 * Computes a set of machine-bound identifier strings once per process and caches them together
 * with any failure. GetSerialNumbers gathers nine values (machine name, system volume serial, two
 * folder creation dates, user SID, a random salt kept in a file, WMI OS and BIOS serials, and an
 * older client id), each wrapped in a Part with its own exception and timing, and groups them into
 * an Info. It then hashes chosen subsets with fixed salts into four codes of fixed length and adds
 * the old id as a fifth. Callers start InitSerialNumbers_OnThread early and later call
 * JoinBackgroundThread_AndThrowExceptionIfOccured before using the results. The static cache
 * fields are shared between that worker thread and any direct caller of the cached getters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Management;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Principal;
using System.Diagnostics;
using System.Threading;
using IxveliaRetail_Common;
using Microsoft.Win32;

namespace RaldaNex {
	public static class ClientSerialEngine {
		#region SerialStartedEvent
		private static EventHandler mySerialStarted;
		/// <summary>
		/// Explicit accessors over a static delegate; handlers receive a null sender because no
		/// instance exists.
		/// </summary>
		public static event EventHandler SerialStarted { add { mySerialStarted += value; } remove { mySerialStarted -= value; } }
		private static void OnSerialStarted() {
			// The delegate is copied to a local first, so a handler removed on another thread
			// between the null check and the call cannot cause a NullReferenceException.
			EventHandler x = mySerialStarted; if (x != null) x(null, EventArgs.Empty);
		}
		#endregion
		#region SerialReadyEvent
		private static EventHandler mySerialReady;
		public static event EventHandler SerialReady { add { mySerialReady += value; } remove { mySerialReady -= value; } }
		private static void OnSerialReady() {
			EventHandler x = mySerialReady; if (x != null) x(null, EventArgs.Empty);
		}
		#endregion
		#region BackgroundThread
		/// <summary>
		/// Set while the init thread runs and reset to null by the thread itself when it finishes,
		/// so null means either never started or already done.
		/// </summary>
		private static Thread _BackgroundThread;
		public static Thread BackgroundThread { get { return _BackgroundThread; } private set { _BackgroundThread = value; } }
		#endregion
		#region InitSerialNumbers_OnThread
		public static void InitSerialNumbers_OnThread() {
			// IsBackground keeps this thread from holding the process open at exit; a second call
			// replaces the reference, while the cache lock still keeps the computation to a single
			// run.
			BackgroundThread = new Thread(DoInitSerialNumbers_OnThread);
			BackgroundThread.IsBackground = true;
			BackgroundThread.Start();
		}
		/// <summary>
		/// Both events are raised on this worker thread, so UI handlers must marshal to their own
		/// thread.
		/// </summary>
		private static void DoInitSerialNumbers_OnThread() {
			OnSerialStarted();
			PeldeTra.Logger.Info("ClientSerialEngine started");
			string[] ssn; ClientSerialEngine.Info info; Exception ex;
			// On failure LocalSerialNumbers keeps its previous value; the error stays in
			// _SerialNumbersException for the join method to rethrow.
			if (TryGetSerialNumbers_Cached(out ssn, out info, out ex)) IxveliaRetailSettings.LocalSerialNumbers = ssn;
			PeldeTra.Logger.Info("ClientSerialEngine ready (" + (PeldeTra.Utils.JoinNonEmpty(", ", PeldeTra.Utils.Starify(IxveliaRetailSettings.LocalSerialNumbers, 0.5)) ?? "none") + ")");
			OnSerialReady();
			// Clearing the reference lets a later join skip waiting.
			BackgroundThread = null;
		}
		#endregion
		/// <summary>
		/// If no thread is alive the wait is skipped, but a cached failure is still rethrown, so a
		/// failure from a direct call to the cached getters also surfaces here.
		/// </summary>
		public static void JoinBackgroundThread_AndThrowExceptionIfOccured(bool withWaitCursor) {
			var bgt = BackgroundThread;
			if (bgt != null && bgt.IsAlive) {
				if (withWaitCursor) System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				bgt.Join();
				if (withWaitCursor) System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			var ssne = _SerialNumbersException; if (ssne != null) throw new FatalException(ssne);
		}
		#region SerialNumber
		/// <summary>
		/// Guards the first computation; the two cache fields below are the only things it
		/// protects.
		/// </summary>
		static readonly object SyncRoot = new object();
		/// <summary>
		/// At most one of these two fields ends up set, and once either is set the computation is
		/// never retried, so a failure stays cached for the process lifetime.
		/// </summary>
		static string[] _SerialNumbers;
		static ClientSerialEngine.Info _SerialNumbersInfo;
		static Exception _SerialNumbersException;
		/// <summary>
		/// Double-checked locking: the unlocked test avoids the lock after the first run, the
		/// locked test stops two threads computing twice. Returns true only with numbers and no
		/// exception; when DebugSerialNumbers is used, info stays null.
		/// </summary>
		public static bool TryGetSerialNumbers_Cached(out string[] serialNumbers, out ClientSerialEngine.Info info, out Exception exception) {
			if (_SerialNumbers == null && _SerialNumbersException == null) lock (SyncRoot) {
				if (_SerialNumbers == null && _SerialNumbersException == null) {
					try {
						_SerialNumbers = IxveliaRetailSettings.DebugSerialNumbers ?? GetSerialNumbers(out _SerialNumbersInfo);
					} catch (Exception ex) { _SerialNumbersException = ex; }
				}
			}
			serialNumbers = _SerialNumbers;
			info = _SerialNumbersInfo;
			exception = _SerialNumbersException;
			return serialNumbers != null && exception == null;
		}

		/// <summary>
		/// Phase one catches each source's exception separately, so one failing source never stops
		/// the others; each Part records value, exception and elapsed time.
		/// </summary>
		static string[] GetSerialNumbers(out ClientSerialEngine.Info info) {
			// PHASE 1 - GATHERING INFO

			var swTotal = Stopwatch.StartNew();
			var list = new List<ClientSerialEngine.Part>();

			// 1 - Computer name

			var swPart = Stopwatch.StartNew();
			string mn = null; Exception ex1 = null;
			try {
				mn = Environment.MachineName;
			} catch (Exception ex) { ex1 = ex; }
			list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.MachineName, mn, ex1, swPart.Elapsed));

			// 2 - System volume serial number

			swPart = Stopwatch.StartNew();
			string vs = null; Exception ex2 = null;
			try {
				vs = ClientSerialEngine.GetSystemVolumeSerialNumber();
			} catch (Exception ex) { ex2 = ex; }
			list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.VolumeSerialNumber, vs, ex2, swPart.Elapsed));

			// 3 - Common application data folder creation date

			swPart = Stopwatch.StartNew();
			string sd = null; Exception ex3 = null;
			try {
				DateTime scd = ClientSerialEngine.GetFolderDate(Environment.SpecialFolder.CommonApplicationData);
				// An empty folder path yields MinValue, leaving the value null with no exception,
				// which Part.Success still treats as a failure.
				if (scd != DateTime.MinValue) {
					// Only the date is kept, so the time of day of folder creation does not affect
					// the codes.
					sd = scd.ToString("yyyyMMdd");
				}
			} catch (Exception ex) { ex3 = ex; }
			list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.SystemCreationDate, sd, ex3, swPart.Elapsed));

			// 4 - User profile creation date

			swPart = Stopwatch.StartNew();
			string ud = null; Exception ex4 = null;
			try {
				DateTime ucd = ClientSerialEngine.GetFolderDate(Environment.SpecialFolder.ApplicationData);
				if (ucd != DateTime.MinValue) {
					ud = ucd.ToString("yyyyMMdd");
				}
			} catch (Exception ex) { ex4 = ex; }
			list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.UserCreationDate, ud, ex4, swPart.Elapsed));

			// 5 - User SID

			swPart = Stopwatch.StartNew();
			string si = null; Exception ex5 = null;
			try {
				var wi = WindowsIdentity.GetCurrent();
				if (wi != null) {
					var sid = wi.User;
					if (sid != null) {
						si = sid.Value;
					}
				}
			} catch (Exception ex) { ex5 = ex; }
			list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.UserSID, si, ex5, swPart.Elapsed));

			// 6 - FS Salt

			swPart = Stopwatch.StartNew();
			string fs; Exception ex6;
			// Seventeen random bytes become a 34-character hex value; the boolean result is
			// ignored because Part.Success carries the same outcome.
			ClientSerialEngine.TryReadCreateSaltFile("LocalSnSalt", 17, out fs, out ex6);
			list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.FileSystemSalt, fs, ex6, swPart.Elapsed));

			// 7 - OS serial number

			var wm0043 = ClientSerialEngine.IsWmiUnavailableKnown(mn, si, vs);
			swPart = Stopwatch.StartNew();
			string os; Exception ex7;
			if (!wm0043) ClientSerialEngine.TryRunMciQuery("SELECT SerialNumber FROM Win32_OperatingSystem", "SerialNumber", out os, out ex7);
			else RunDummyFailedMciQuery(out os, out ex7);
			list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.OsSerialNumber, os, ex7, swPart.Elapsed));

			// 8 - BIOS serial number

			string bs; Exception ex8;
			// The BIOS query runs only when the OS query threw nothing; an empty OS result still
			// lets it run. Otherwise a placeholder Part is added, with null value and no
			// exception, because Info requires every part type.
			if (ex7 == null) {
				swPart = Stopwatch.StartNew();
				ClientSerialEngine.TryRunMciQuery("SELECT SerialNumber FROM Win32_Bios", "SerialNumber", out bs, out ex8);
				list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.BiosSerialNumber, bs, ex8, swPart.Elapsed));
			} else {
				list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.BiosSerialNumber, null, null, TimeSpan.Zero));
			}

			// Old Client ID

			string oci; TimeSpan fcid; Exception ex9;
			// Passing the OS query error makes the old client id go straight to its fallback path.
			ClientSerialEngine.TryGetOldClientId(ex7, out oci, out fcid, out ex9);
			list.Add(new ClientSerialEngine.Part(ClientSerialEngine.PartType.OldClientId, oci, ex9, fcid));

			// Build info from list

			info = new ClientSerialEngine.Info(list.ToArray(), swTotal.Elapsed);

			// PHASE 2 - BUILDING SERIAL NUMBERS

			var hf = new List<string>();
			// hf feeds s0, hs feeds s1, ht feeds s2 and hw feeds s3. A failed part is simply left
			// out, so its absence changes the hash rather than aborting.
			var hs = new List<string>();
			var ht = new List<string>();
			var hw = new List<string>();

			// BIOS and OS serial numbers available
			if (info.BiosSerialNumber.Success && info.OsSerialNumber.Success) {

				// With both WMI values present, the hardware serials lead every list except hw.
				info.BiosSerialNumber.IfSuccessIncludeInto(hf);
				info.OsSerialNumber.IfSuccessIncludeInto(hf);
				info.VolumeSerialNumber.IfSuccessIncludeInto(hf);

				info.BiosSerialNumber.IfSuccessIncludeInto(hs);
				info.OsSerialNumber.IfSuccessIncludeInto(hs);
				info.VolumeSerialNumber.IfSuccessIncludeInto(hs);
				info.SystemCreationDate.IfSuccessIncludeInto(hs);
				info.UserSID.IfSuccessIncludeInto(hs);
				info.UserCreationDate.IfSuccessIncludeInto(hs);

				info.BiosSerialNumber.IfSuccessIncludeInto(ht);
				info.OsSerialNumber.IfSuccessIncludeInto(ht);
				info.VolumeSerialNumber.IfSuccessIncludeInto(ht);
				info.SystemCreationDate.IfSuccessIncludeInto(ht);
				info.FileSystemSalt.IfSuccessIncludeInto(ht);

			// Otherwise
			} else {
				
				// without WMI values
				info.VolumeSerialNumber.IfSuccessIncludeInto(hf);
				// Without WMI, s0 rests only on the volume serial and system folder date.
				info.SystemCreationDate.IfSuccessIncludeInto(hf);

				info.VolumeSerialNumber.IfSuccessIncludeInto(hs);
				info.SystemCreationDate.IfSuccessIncludeInto(hs);
				info.UserSID.IfSuccessIncludeInto(hs);
				info.UserCreationDate.IfSuccessIncludeInto(hs);

				info.VolumeSerialNumber.IfSuccessIncludeInto(ht);
				info.SystemCreationDate.IfSuccessIncludeInto(ht);
				info.UserSID.IfSuccessIncludeInto(ht);
				info.UserCreationDate.IfSuccessIncludeInto(ht);
				info.FileSystemSalt.IfSuccessIncludeInto(ht);

			}

			// Add volume serial number anyway
			info.VolumeSerialNumber.IfSuccessIncludeInto(hw);
			// hw is filled the same way in both branches, so s3 does not depend on WMI
			// availability.
			info.SystemCreationDate.IfSuccessIncludeInto(hw);
			info.MachineName.IfSuccessIncludeInto(hw);

			// Each list is hashed once; GetHashBytes modifies it in place, so reusing a list would
			// hash the salts twice.
			string s0 = ClientSerialEngine.GetHashHex(hf, 16, ClientSerialEngine.Part.Salt0); // 16 hex chars
			string s1 = ClientSerialEngine.GetHashNumeric(hs, 8, ClientSerialEngine.Part.Salt1); // 8 digits
			string s2 = ClientSerialEngine.GetHashNumeric(ht, 10, ClientSerialEngine.Part.Salt2); // 10 digits
			string s3 = ClientSerialEngine.GetHashNumeric(hw, 12, ClientSerialEngine.Part.Salt3); // 12 digits
			// Null when the old client id could not be produced.
			string s4 = oci; // old client id

			// Info is rebuilt so its Duration includes the hashing phase; callers rely on the
			// array order s0 to s4.
			info = new ClientSerialEngine.Info(list.ToArray(), swTotal.Elapsed);
			return new string[] { s0, s1, s2, s3, s4 };
		}
		/// <summary>
		/// Rethrows the cached exception, or an InvalidOperationException when no numbers exist and
		/// no exception was recorded.
		/// </summary>
		public static string[] GetSerialNumbers_Cached(out ClientSerialEngine.Info info) {
			string[] ssn;
			Exception ex;
			if (TryGetSerialNumbers_Cached(out ssn, out info, out ex)) return ssn;
			throw ex ?? new InvalidOperationException();
		}
		public static string[] GetSerialNumbers_Cached() {
			Info info;
			return GetSerialNumbers_Cached(out info);
		}
		#endregion
		#region Native code - SystemVolumeSerialNumber
		/// <summary>
		/// Only the serial number output is used; the volume name and file system buffers are
		/// filled but ignored.
		/// </summary>
		[DllImport("kernel32.dll",
		CharSet = CharSet.Auto)]
		static extern long GetVolumeInformation(
			string Volume,
			StringBuilder VolumeName,
			uint VolumeNameSize,
			out uint SerialNumber,
			out uint SerialNumberLength,
			out uint flags,
			StringBuilder fs,
			uint fs_size);
		/// <summary>
		/// Takes the root of the system directory, for example "C:\Windows\System32" gives "C:\",
		/// and returns its serial as unsigned decimal text, or null when the call returns zero.
		/// </summary>
		private static string GetSystemVolumeSerialNumber() {
			string sysDir = Environment.SystemDirectory;
			if (string.IsNullOrEmpty(sysDir)) return null;

			string vol = Path.GetPathRoot(sysDir);

			var sbVol = new StringBuilder(256);
			var sbFileSys = new StringBuilder(256);

			uint serNum, maxCompLen, flags;
			long ret = GetVolumeInformation(
			 vol, sbVol, (uint)(sbVol.Capacity - 1),
			 out serNum,
			 out maxCompLen,
			 out flags,
			 sbFileSys, (uint)(sbFileSys.Capacity - 1));
			return ret != 0 ? serNum.ToString() : null;
		}
		#endregion
		#region GetFolderDate
		/// <summary>
		/// Returns the local creation time of the special folder, or MinValue when Windows reports
		/// no path for it.
		/// </summary>
		private static DateTime GetFolderDate(Environment.SpecialFolder specialFolder) {
			string path = Environment.GetFolderPath(specialFolder);
			if (string.IsNullOrEmpty(path)) return DateTime.MinValue;
			return File.GetCreationTime(path);
		}
		#endregion
		#region Execute MCI query
		/// <summary>
		/// Reads one property from the first result object and trims it. It returns false without
		/// an exception when the query yields nothing or the property is null; any throw, including
		/// a timeout, is captured instead.
		/// </summary>
		private static bool TryRunMciQuery(string query, string propertyName, out string result, out Exception exception) {
			result = null; exception = null;
			try {
				var q = new ManagementObjectSearcher(query);
				q.Options.Timeout = TimeSpan.FromSeconds(30);
				var c = q.Get();
				if (c == null || c.Count == 0) return false;
				// The collection has no indexer, so it is copied to an array to reach its first
				// element.
				var a = new ManagementBaseObject[c.Count];
				c.CopyTo(a, 0);
				var o = a[0][propertyName];
				if (o == null) return false;
				result = o.ToString();
				if (result == null) return false;
				result = result.Trim();
				return true;
			} catch (Exception ex) {
				exception = ex;
				return false;
			}
		}
		#endregion
		#region TryReadCreateSaltFile
		/// <summary>
		/// Keeps a per-user random salt under ApplicationData\Ixvelia\Common. A file of the wrong
		/// length is deleted and regenerated, so the salt, and with it s2, changes whenever the
		/// file is lost or damaged.
		/// </summary>
		private static bool TryReadCreateSaltFile(string fileName, int saltLength, out string result, out Exception exception) {
			exception = null;
			try {
				string filePath;
				filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				filePath = Path.Combine(filePath, "Ixvelia");
				filePath = Path.Combine(filePath, "Common");
				string saltFile = Path.Combine(filePath, fileName);
				byte[] salt;
				if (File.Exists(saltFile)) {
					salt = File.ReadAllBytes(saltFile); // such salt exists ?
					if (salt != null && salt.Length == saltLength) { // such salt is valid
						result = ClientSerialEngine.ByteArrayToString(salt);
						return true;
					} else File.Delete(saltFile); // delete invalid salt
				}
				if (!Directory.Exists(filePath)) {
					Directory.CreateDirectory(filePath);
				}
				salt = ClientSerialEngine.GenerateSalt(saltLength); // generate new salt
				File.WriteAllBytes(saltFile, salt); // store new salt
				File.SetAttributes(saltFile, FileAttributes.ReadOnly | FileAttributes.Hidden); // hide it
				// Reading back checks that the file was fully written before its value is used.
				salt = File.ReadAllBytes(saltFile); // re-read the salt, just to be sure it's been written properly
				if (salt != null && salt.Length == saltLength) {
					result = ClientSerialEngine.ByteArrayToString(salt);
					return true;
				} else {
					result = null;
					return false;
				}
			} catch (Exception ex) {
				exception = ex;
				result = null;
				return false;
			}
		}
		#endregion
		#region Salt generation
		/// <summary>
		/// Uses the cryptographic RNG, so each new salt file holds unpredictable bytes.
		/// </summary>
		private static byte[] GenerateSalt(int bytesCount) {
			var saltBytes = new byte[bytesCount];
			var rng = new RNGCryptoServiceProvider();
			rng.GetBytes(saltBytes);
			return saltBytes;
		}
		#endregion
		#region GetHashXxxx
		/// <summary>
		/// The salt goes first and its reverse last, joined by tabs: parts ["A","B"] with "fibFn"
		/// hash "fibFn\tA\tB\tnFbif". UTF-8 bytes go through SHA-256, giving 32 bytes; null or
		/// empty input gives null.
		/// </summary>
		private static byte[] GetHashBytes(List<string> parts, string salt) {
			if (parts == null || parts.Count == 0) return null;
			parts.Insert(0, salt);
			parts.Add(ClientSerialEngine.Reverse(salt));
			string[] ps = parts.ToArray();
			string str = string.Join("\t", ps);
			var bytes = Encoding.UTF8.GetBytes(str);
			var sha256 = SHA256.Create();
			return sha256.ComputeHash(bytes);
		}
		private static string GetHashNumeric(List<string> parts, int digitsCount, string salt) {
			var bytes = GetHashBytes(parts, salt);
			// No usable parts gives all zeros, for example "00000000" for eight digits.
			if (bytes == null) return new string('0', digitsCount);
			return GetNumericString(bytes, digitsCount);
		}
		/// <summary>
		/// The 32 hash bytes give 64 hex characters, which are cut to the first maxLength.
		/// </summary>
		private static string GetHashHex(List<string> parts, int maxLength, string salt) {
			var bytes = GetHashBytes(parts, salt);
			if (bytes == null) return new string('0', maxLength);
			var str = ClientSerialEngine.ByteArrayToString(bytes);
			if (str.Length > maxLength) str = str.Substring(0, maxLength);
			return str;
		}
		#endregion
		/// <summary>
		/// Two uppercase hex characters per byte; null input returns null.
		/// </summary>
		private static string ByteArrayToString(byte[] bytes) {
			if (bytes == null) return null;
			var sb = new StringBuilder(bytes.Length * 2);
			foreach (byte b in bytes) sb.Append(b.ToString("X2"));
			return sb.ToString();
		}
		private static string Reverse(string value) {
			if (value == null) return null;
			char[] charArray = value.ToCharArray();
			Array.Reverse(charArray);
			return new string(charArray);
		}
		#region GetNumericString
		/// <summary>
		/// Takes the top bitCount bits of the hash, where 2^bitCount stays at or below 0.9×10^d,
		/// and adds them to 10^(d−1), so the result always has exactly d digits. For d=8: bitCount
		/// 26, four bytes read, start 10,000,000, maximum 10,000,000 + 67,108,863 = 77,108,863.
		/// </summary>
		private static string GetNumericString(byte[] bytes, int digitsCount) {
			if (bytes == null) throw new ArgumentNullException("bytes");
			if (digitsCount <= 0 || digitsCount > 16) throw new ArgumentOutOfRangeException("digitsCount");
			int bitCount = (int)Math.Floor(Math.Log(Math.Pow(10, digitsCount) * 0.9, 2));
			int byteCount = (bitCount - 1) / 8 + 1; // ceil
			ulong value = (ulong)Math.Pow(10, digitsCount - 1);
			for (int i = 0; i < byteCount; i++) {
				int shift = bitCount - 8 * (i + 1);
				// Missing hash bytes count as zero.
				ulong val = (ulong)(i < bytes.Length ? bytes[i] : 0);
				if (shift >= 0) {
					value = value + (val << shift);
				} else {
					// The last byte contributes only its high bits when bitCount is not a multiple
					// of eight.
					value = value + (val >> (-shift));
				}
			}
			// Pads with zeros to digitsCount, though the value above always has that many digits
			// already.
			return value.ToString(new string('0', digitsCount));
		}
		#endregion
		#region TryGetOldClientId
		/// <summary>
		/// Caches the first outcome without a lock; thrownException only matters on the first call,
		/// and later calls return the stored id, error and duration.
		/// </summary>
		public static bool TryGetOldClientId(Exception thrownException, out string clientId, out TimeSpan duration, out Exception exception) {
			if (_OldClientId == null && _OldClientIdException == null) {
				Stopwatch sw = Stopwatch.StartNew();
				try {
					_OldClientId = ClientSerialEngine.GenerateOldClientId(thrownException);
				} catch (Exception ex) {
					_OldClientIdException = ex;
				} finally {
					_OldClientIdDuration = sw.Elapsed;
				}
			}
			clientId = _OldClientId;
			duration = _OldClientIdDuration;
			exception = _OldClientIdException;
			return clientId != null && exception == null;
		}
		private static string _OldClientId;
		private static TimeSpan _OldClientIdDuration;
		private static Exception _OldClientIdException;
		/// <summary>
		/// Throws the cached error, otherwise returns the cached id.
		/// </summary>
		public static string GetOldClientUniqueId_OrThrowException(Exception thrownException) {
			string clientId;
			TimeSpan duration;
			Exception exception;
			ClientSerialEngine.TryGetOldClientId(thrownException, out clientId, out duration, out exception);
			if (exception != null) throw exception; else return clientId;
		}
		/// <summary>
		/// When an earlier error is passed in, it is rethrown at once so the catch block below
		/// takes the fallback path instead of calling ClientSerial.
		/// </summary>
		private static string GenerateOldClientId(Exception thrownException) {
			string clientId;
			try {
				if (thrownException != null) throw thrownException;
				clientId = ClientSerial.GetClientUniqueId();
			} catch {
				if (IxveliaRetailSettings.IsQuateBex) {
					const string s = "5644535c434c534944";
					// Each two-character match is parsed as a hexadecimal byte and turned into one
					// character to build the registry key name.
					string keyName = Regex.Replace(s, @"\w{2}", (match) => ((char)byte.Parse(match.Value, System.Globalization.NumberStyles.HexNumber)).ToString());
					var key = Registry.ClassesRoot.OpenSubKey(keyName);
					// A bare throw rethrows the exception that led into this catch block.
					if (key == null) throw;
					string keyValue = key.GetValue("", "") as string;
					if (string.IsNullOrEmpty(keyValue)) throw;
					// A value that is not a GUID throws FormatException here, which escapes and
					// becomes the cached error.
					Guid guid = new Guid(keyValue);
					// Produces the machine name, a hyphen and the GUID in uppercase 36-character
					// form.
					clientId = Environment.MachineName + "-" + guid.ToString("D").ToUpper();
				} else if (IxveliaRetailSettings.IsIxveliaRetail) {
					clientId = Environment.MachineName + "-" + IxveliaRegistry.GetString("AltKey", "");
				} else throw;
			}
			return clientId;
		}
		#endregion
		#region IsWmiUnavailableKnown
		/// <summary>
		/// True only when all three values equal one of the fixed combinations; a null in any of
		/// them gives false.
		/// </summary>
		private static bool IsWmiUnavailableKnown(string mn, string sid, string vs) {
			if (mn == "PC" && sid == "S-1-5-21-1844237615-1214440339-1801674531-500" && vs == "2090237718") return true;
			else if (mn == "USER-PC" && sid == "S-1-5-21-1201866599-3806051344-2203057904-1000" && vs == "1491057830") return true;
			else if (mn == "ADMIN" && sid == "S-1-5-21-3533643784-1053956289-3457394948-1001" && vs == "3257888457") return true;
			else if (mn == "SAMPLE-PC" && sid == "S-1-5-21-989982429-1334761170-3402000842-1000" && vs == "157021548") return true;
			else return false;
		}
		/// <summary>
		/// Produces the same outcome as a failed query, so the BIOS step is skipped and the old
		/// client id takes its fallback path.
		/// </summary>
		private static void RunDummyFailedMciQuery(out string result, out Exception exception) {
			result = null; exception = new Exception("WMI unavailable");
		}
		#endregion
		#region Part
		/// <summary>
		/// One gathered value. Success needs both a non-null value and no exception, so an empty
		/// result without error still counts as a failure.
		/// </summary>
		public class Part {
			#region Fields
			private ClientSerialEngine.PartType _Type;
			private string _Value;
			private Exception _Exception;
			private TimeSpan _Duration;
			#endregion
			#region Properties
			public ClientSerialEngine.PartType Type { get { return _Type; } private set { _Type = value; } }
			public string Value { get { return _Value; } private set { _Value = value; } }
			public Exception Exception { get { return _Exception; } private set { _Exception = value; } }
			public TimeSpan Duration { get { return _Duration; } private set { _Duration = value; } }
			public bool Success { get { return Value != null && Exception == null; } }
			#endregion
			public Part(ClientSerialEngine.PartType type, string value, Exception exception, TimeSpan duration) {
				Type = type;
				Value = value;
				Exception = exception;
				Duration = duration;
			}
			/// <summary>
			/// A null list is ignored.
			/// </summary>
			public void IfSuccessIncludeInto(IList<string> list) {
				if (list != null && Success) list.Add(Value);
			}
			/// <summary>
			/// Formats as type code, "#", value or exception type and message, then elapsed time,
			/// for example "VS#1234+3ms" or "OS#Exception:WMI unavailable+0ms".
			/// </summary>
			public override string ToString() {
				string tn;
				switch (Type) {
					case ClientSerialEngine.PartType.BiosSerialNumber: tn = "BS"; break;
					case ClientSerialEngine.PartType.OsSerialNumber: tn = "OS"; break;
					case ClientSerialEngine.PartType.MachineName: tn = "MN"; break;
					case ClientSerialEngine.PartType.VolumeSerialNumber: tn = "VS"; break;
					case ClientSerialEngine.PartType.SystemCreationDate: tn = "SD"; break;
					case ClientSerialEngine.PartType.UserCreationDate: tn = "UD"; break;
					case ClientSerialEngine.PartType.UserSID: tn = "SID"; break;
					case ClientSerialEngine.PartType.FileSystemSalt: tn = "FS"; break;
					case ClientSerialEngine.PartType.OldClientId: tn = "OCI"; break;
					default: tn = ((int)Type).ToString(); break;
				}
				string td = "+" + Duration.TotalMilliseconds.ToString("0") + "ms";
				if (Exception != null) {
					return tn + "#" + Exception.GetType().Name + ":" + Exception.Message + td;
				} else return tn + "#" + (Value ?? "(null)") + td;
			}
			/// <summary>
			/// These salts are mutable statics; changing any of them changes every code built from
			/// it.
			/// </summary>
			public static string Salt0 = "fibFn";
			public static string Salt1 = "ktndD";
			public static string Salt2 = "jrbsS";
			public static string Salt3 = "hevaA";
		}
		#endregion
		#region PartType
		/// <summary>
		/// Info keeps exactly one Part per value, and Part.ToString falls back to the numeric value
		/// for anything it does not name.
		/// </summary>
		public enum PartType {
			BiosSerialNumber,
			OsSerialNumber,
			MachineName,
			VolumeSerialNumber,
			SystemCreationDate,
			UserCreationDate,
			UserSID,
			FileSystemSalt,
			OldClientId
		}
		#endregion
		#region Info
		/// <summary>
		/// Groups the Parts by Type; a later duplicate overwrites an earlier one.
		/// </summary>
		public class Info {
			private ClientSerialEngine.Part _BiosSerialNumber;
			private ClientSerialEngine.Part _OsSerialNumber;
			private ClientSerialEngine.Part _MachineName;
			private ClientSerialEngine.Part _VolumeSerialNumber;
			private ClientSerialEngine.Part _SystemCreationDate;
			private ClientSerialEngine.Part _UserCreationDate;
			private ClientSerialEngine.Part _UserSID;
			private ClientSerialEngine.Part _FileSystemSalt;
			private ClientSerialEngine.Part _OldClientId;
			private TimeSpan _Duration;
			public ClientSerialEngine.Part BiosSerialNumber { get { return _BiosSerialNumber; } private set { _BiosSerialNumber = value; } }
			public ClientSerialEngine.Part OsSerialNumber { get { return _OsSerialNumber; } private set { _OsSerialNumber = value; } }
			public ClientSerialEngine.Part MachineName { get { return _MachineName; } private set { _MachineName = value; } }
			public ClientSerialEngine.Part VolumeSerialNumber { get { return _VolumeSerialNumber; } private set { _VolumeSerialNumber = value; } }
			public ClientSerialEngine.Part SystemCreationDate { get { return _SystemCreationDate; } private set { _SystemCreationDate = value; } }
			public ClientSerialEngine.Part UserCreationDate { get { return _UserCreationDate; } private set { _UserCreationDate = value; } }
			public ClientSerialEngine.Part UserSID { get { return _UserSID; } private set { _UserSID = value; } }
			public ClientSerialEngine.Part FileSystemSalt { get { return _FileSystemSalt; } private set { _FileSystemSalt = value; } }
			public ClientSerialEngine.Part OldClientId { get { return _OldClientId; } private set { _OldClientId = value; } }
			public TimeSpan Duration { get { return _Duration; } private set { _Duration = value; } }
			public Info(Part[] parts, TimeSpan duration) {
				// A null array returns early with every part null and no check, so the
				// missing-part errors below do not apply.
				if (parts == null) return;
				foreach (Part p in parts) {
					if (p == null) continue;
					switch (p.Type) {
						case ClientSerialEngine.PartType.BiosSerialNumber: BiosSerialNumber = p; break;
						case ClientSerialEngine.PartType.OsSerialNumber: OsSerialNumber = p; break;
						case ClientSerialEngine.PartType.MachineName: MachineName = p; break;
						case ClientSerialEngine.PartType.VolumeSerialNumber: VolumeSerialNumber = p; break;
						case ClientSerialEngine.PartType.SystemCreationDate: SystemCreationDate = p; break;
						case ClientSerialEngine.PartType.UserCreationDate: UserCreationDate = p; break;
						case ClientSerialEngine.PartType.UserSID: UserSID = p; break;
						case ClientSerialEngine.PartType.FileSystemSalt: FileSystemSalt = p; break;
						case ClientSerialEngine.PartType.OldClientId: OldClientId = p; break;
					}
				}
				Duration = duration;
				// Every part type must be present, which is why GetSerialNumbers adds placeholder
				// Parts for skipped steps.
				if (BiosSerialNumber == null) throw new InvalidOperationException("Missign part 1");
				if (OsSerialNumber == null) throw new InvalidOperationException("Missign part 2");
				if (MachineName == null) throw new InvalidOperationException("Missign part 3");
				if (VolumeSerialNumber == null) throw new InvalidOperationException("Missign part 4");
				if (SystemCreationDate == null) throw new InvalidOperationException("Missign part 5");
				if (UserCreationDate == null) throw new InvalidOperationException("Missign part 6");
				if (UserSID == null) throw new InvalidOperationException("Missign part 7");
				if (FileSystemSalt == null) throw new InvalidOperationException("Missign part 8");
				if (OldClientId == null) throw new InvalidOperationException("Missign part 9");
			}
			public ClientSerialEngine.Part[] Parts { get {
				var parts = new List<ClientSerialEngine.Part>() { BiosSerialNumber, OsSerialNumber, MachineName, VolumeSerialNumber, SystemCreationDate, UserCreationDate, UserSID, FileSystemSalt, OldClientId };
				// Returns parts in BIOS-first order, not gathering order; nulls appear only after
				// the null-array constructor path.
				return parts.FindAll(o => o != null).ToArray();
			} }
			public string ToString(string separator) {
				// Joins each part's text with the separator and appends the total, for example
				// "BS#...\r\n...\r\nTotal:120ms".
				return string.Join(separator, Array.ConvertAll(this.Parts, o => o.ToString())) + separator + "Total:" + Duration.TotalMilliseconds.ToString("0") + "ms";
			}
			public override string ToString() {
				return ToString("\r\n");
			}
		}
		#endregion
	}
}
