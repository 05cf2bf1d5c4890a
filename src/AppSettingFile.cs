/*
 * Holds the program's settings and licence state and persists them as XML in a settings file named
 * relative to the working directory. The constructor sets defaults and, when that file is missing,
 * restores it from a copy kept in the user's local application data folder; LoadFile and SaveFile
 * then read or write language, log options and licence fields. Licence data comes first from the
 * current-user registry and otherwise from masked XML values, and RegstMode records which source
 * produced a valid key. Trial state is a start date stored as a decimal number.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.Net.Configuration;
using System.Linq;

namespace HttpPoster
{
	public class AppSettingFile
	{
		public AppSettingFile()
		{
			InitCommon();
		}

		/// <summary>
		/// 設定ファイルをロードします
		/// </summary>
		/// <returns>成功したらtrue</returns>
		public bool LoadFile()
		{
			try
			{
				var doc = new XmlDocument();
				// Any failure, including a missing or malformed file, is caught and reported only
				// by the false return; fields keep whatever InitCommon set.
				doc.Load(this.settingFileName);
				XmlNode root = doc.SelectSingleNode("http_poster_config");
				LoadCommon(root);
				return true;
			}
			catch(Exception)
			{

			}
			return false;
		}

		/// <summary>
		/// 設定ファイルを保存します
		/// </summary>
		/// <returns>成功したらtrue</returns>
		public bool SaveFile()
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				XmlElement root = doc.CreateElement("http_poster_config");
				doc.AppendChild(root);
				SaveCommon(doc, root);
				// The file is written before the backup copy below, so the backup always mirrors
				// what was just saved.
				doc.Save(this.settingFileName);

				if(IsLicence() == false) {
					// 起動中に別のインスタンスを起動するとエラーになるので退避しておく
					string backup = System.Windows.Forms.Application.LocalUserAppDataPath + "\\" + this.settingFileName;
					// Only unlicensed setups keep this backup, which InitCommon restores when the
					// settings file is missing at startup.
					File.Copy(this.settingFileName, backup, true);
				}
				return true;
			}
			catch(Exception)
			{
			}
			return false;
		}

		private void InitCommon()
		{
			try
			{
				// 設定ファイルがなければ退避ファイルをコピーしておく
				if(File.Exists(this.settingFileName) == false)
				{
					// The same backup path is built in SaveFile; both must stay identical or the
					// restore never finds the copy.
					String path = System.Windows.Forms.Application.LocalUserAppDataPath
								+ "\\" + this.settingFileName;
					if(File.Exists(path)) {
						// バックアップを復帰する
						File.Copy(path, this.settingFileName);
					}
				}
			}
			catch(Exception)
			{
			}

			// Defaults are set after the restore attempt and are replaced only if LoadFile later
			// succeeds.
			this.appLanguage = "";
			this.logEnabled = false;
			this.logSaveFolder = "";

			InitLicence();
		}

		private void LoadCommon(XmlNode root)
		{
			this.appLanguage = XmlHelper.LoadText(root, "language", "");
			this.logEnabled = XmlHelper.LoadBool(root, "log_enabled", false);
			this.logSaveFolder = XmlHelper.LoadText(root, "log_folder", "");
			LoadLicence(root);
		}

		private void SaveCommon(XmlDocument doc, XmlNode root)
		{
			XmlHelper.SaveText(doc, root, "language", this.appLanguage);
			XmlHelper.SaveBool(doc, root, "log_enabled", this.logEnabled);
			XmlHelper.SaveText(doc, root, "log_folder", this.logSaveFolder);
			SaveLicence(doc, root);
		}

		public void SetLanguage(String lang)
		{
			this.appLanguage = lang;
		}

		public String GetLanguage()
		{
			return this.appLanguage;
		}

		public void SetLogEnabled(bool ena)
		{
			logEnabled = ena;
		}

		public bool GetLogEnabled()
		{
			return logEnabled;
		}

		public void SetLogSaveFolder(String name)
		{
			logSaveFolder = name;
		}

		/// <summary>
		/// Returns the folder with a trailing separator so AppLog can append a file name directly.
		/// The backslash is tested first: "C:\logs" becomes "C:\logs\", "a/b" becomes "a/b/", a
		/// bare "logs" gets "\" appended, and a value already ending in its separator is returned
		/// unchanged. An empty value stays empty, so logs go to the working directory.
		/// </summary>
		public String GetLogSaveFolder()
		{
			if(logSaveFolder.Length > 0) {
				int i = logSaveFolder.LastIndexOf('\\');
				if (i >= 0) {
					if(i < logSaveFolder.Length - 1)
						return logSaveFolder + "\\";
					else
						return logSaveFolder;
				}

				i = logSaveFolder.LastIndexOf('/');
				if (i >= 0) {
					if(i < logSaveFolder.Length - 1)
						return logSaveFolder + "/";
					else
						return logSaveFolder;
				}

				// パス指定なしのフォルダー名
				return logSaveFolder + "\\";
			}
			return logSaveFolder;
		}

		/// <summary>
		/// ライセンスの状態を初期化します
		/// </summary>
		private void InitLicence()
		{
			this.RegstMode = 0;
			this.trialDate = 0;
			this.dummy1 = 0;
			this.dummy2 = 0;
			this.regVersion = 0;
			this.licelceKey1 = 0;
			this.licelceKey2 = 0;
			this.licelceKey3 = 0;
			this.licelceKey4 = 0;
			this.userName = "";
		}


		/// <summary>
		/// キー生成元を生成します
		/// </summary>
		/// <returns>キー生成元データ(uint型4個の配列)</returns>
		private uint[] GetIdentCode()
		{
			// Builds four words from the ASCII bytes of the machine name, repeated cyclically to
			// fill 16 bytes and packed most significant byte first; for a name "AB" each word
			// holds the bytes A, B, A, B.
			System.UInt32[] code;

			code = Enumerable.Repeat((uint)0x0, 4).ToArray();

			try {
				String name = Environment.MachineName;
				byte[] ud = System.Text.Encoding.ASCII.GetBytes(name);

				int scode = 0;
				int sname = 0;
				while(scode < 16) {
					// Wrapping the name index reuses short names until all 16 bytes are filled.
					if(sname >= ud.Length)
						sname = 0;

					// scode >> 2 picks the word for each group of four bytes, and shifting left by
					// 8 before OR-ing puts earlier bytes in higher positions.
					code[scode >> 2] = (code[scode >> 2] << 8) | (System.UInt32)ud[sname];
					scode++;
					sname++;
				}
			}
			catch(Exception) {
			}
			return code;
		}

		/// <summary>
		/// ライセンス情報をロードします
		/// </summary>
		/// <param name="root">ノード</param>
		private void LoadLicence(XmlNode root)
		{
			// Every licence field except regVersion is cleared first, so a failed load leaves no
			// key from an earlier state.
			this.RegstMode = 0;
			this.trialDate = 0;
			this.dummy1 = 0;
			this.dummy2 = 0;
			this.licelceKey1 = 0;
			this.licelceKey2 = 0;
			this.licelceKey3 = 0;
			this.licelceKey4 = 0;
			this.userName = "";

			// A valid registry licence wins outright and the XML licence values are ignored;
			// RegstMode 1 marks that source.
			if(LoadLicenceFromRegistory()) {
				this.RegstMode = 1;
				return;
			}

			this.trialDate = (uint)(XmlHelper.LoadInt(root, "log_params0", 0) ^ 0x53a0cc64);
			this.dummy1 = (uint)XmlHelper.LoadInt(root, "log_params3", 0);
			this.dummy2 = (uint)XmlHelper.LoadInt(root, "log_params5", 0);
			UInt32 t1 = (uint)(XmlHelper.LoadInt(root, "log_params1", 0) ^ 0x2a55aa55);
			UInt32 t2 = (uint)(XmlHelper.LoadInt(root, "log_params2", 0) ^ 0x55aa55aa);
			UInt32 t3 = (uint)(XmlHelper.LoadInt(root, "log_params4", 0) ^ 0x55aa55aa);
			UInt32 t4 = (uint)(XmlHelper.LoadInt(root, "log_params6", 0) ^ 0x2a55aa55);
			this.userName = XmlHelper.LoadText(root, "username", "");

			this.licelceKey1 = t1;
			this.licelceKey2 = t2;
			this.licelceKey3 = t3;
			this.licelceKey4 = t4;

			// The XML key is tried twice: first as stored, then after removing the machine-derived
			// mask that SaveLicence applies, so a file saved with that mask only validates again
			// under the same machine name.
			if(IsLicence()) {
				this.RegstMode = 2;
				return;
			}

			System.UInt32[] code = GetIdentCode();
			this.licelceKey1 = t1 ^ code[0];
			this.licelceKey2 = t2 ^ code[1];
			this.licelceKey3 = t3 ^ code[2];
			this.licelceKey4 = t4 ^ code[3];

			// If neither form matches, RegstMode stays 0 and the key fields keep the masked
			// values.
			if(IsLicence()) {
				this.RegstMode = 2;
				return;
			}
		}

		/// <summary>
		/// ライセンス情報を保存します
		/// </summary>
		/// <param name="doc">ドキュメント</param>
		/// <param name="root">ノード</param>
		private void SaveLicence(XmlDocument doc, XmlNode root)
		{
			// The trial start date is always written, even for registry licences, so trial state
			// survives in the file.
			XmlHelper.SaveInt(doc, root, "log_params0", (int)this.trialDate ^ 0x53a0cc64);

			// Registry-licensed setups skip writing key fields to the file, keeping the key only
			// in the registry.
			if(this.RegstMode != 1) {
				System.UInt32[] code = GetIdentCode();
				// Keys are mixed with the machine-derived words here, the reverse of the second
				// step in LoadLicence.
				UInt32 t1 = this.licelceKey1 ^ code[0];
				UInt32 t2 = this.licelceKey2 ^ code[1];
				UInt32 t3 = this.licelceKey3 ^ code[2];
				UInt32 t4 = this.licelceKey4 ^ code[3];

				XmlHelper.SaveInt(doc, root, "log_params3", (int)this.dummy1 ^ 0x2a55aa55);
				XmlHelper.SaveInt(doc, root, "log_params5", (int)this.dummy2 ^ 0x55aa55aa);
				XmlHelper.SaveInt(doc, root, "log_params1", (int)t1 ^ 0x2a55aa55);
				XmlHelper.SaveInt(doc, root, "log_params2", (int)t2 ^ 0x55aa55aa);
				XmlHelper.SaveInt(doc, root, "log_params4", (int)t3 ^ 0x55aa55aa);
				XmlHelper.SaveInt(doc, root, "log_params6", (int)t4 ^ 0x2a55aa55);

				XmlHelper.SaveText(doc, root, "username", this.userName);

				// サンプル用パラメータ
				XmlHelper.SaveInt(doc, root, "useparam0", (int)this.dummy1 ^ 0x2a55aa55);
				XmlHelper.SaveInt(doc, root, "useparam1", (int)this.dummy2 ^ 0x55aa55aa);
			}
		}


		/// <summary>
		/// 設定ファイルが存在しているか調べます
		/// </summary>
		public bool IsExistConfig()
		{
			if(File.Exists(this.settingFileName))
			{
				return true;
			}

			return false;
		}


		/// <summary>
		/// トライアル中か返します
		/// </summary>
		/// <returns>トライアル中ならtrue</returns>
		public bool IsTrial()
		{
			// Returns false unless the stored start date parses and lies 0 to 14 whole days in the
			// past. The value is read as year*10000 + month*100 + day; an unset value of 0 gives
			// year 0, which the DateTime constructor rejects, so the catch yields false, as does a
			// start date in the future.
			bool ena = false;

			try {
				DateTime dt;
				int year = ((int)this.trialDate / 10000);
				int tempDate = (int)this.trialDate - (year * 10000);
				int month = tempDate / 100;
				int day = tempDate - month * 100;
				dt = new DateTime(year, month, day);

				TimeSpan span = DateTime.Now - dt;
				if((0 <= span.Days) && (span.Days <= 14)) {
					ena = true;
				}
			}
			catch(Exception) {
			}

			return ena;
		}

		/// <summary>
		/// 試用期間を開始します
		/// </summary>
		public void SetTrial()
		{
			DateTime now = DateTime.Now;

			// Encodes today as a decimal yyyymmdd number, the form IsTrial decodes; nothing is
			// persisted until SaveFile runs.
			this.trialDate = (uint)(now.Year * 10000 + now.Month * 100 + now.Day);
			this.dummy1 = 0x738acb9d;
			this.dummy2 = 0xcc3bdee3;
		}

		/// <summary>
		/// ライセンスが認証されているか返します
		/// </summary>
		public bool IsLicence()
		{
			// All four key words must match these constants; LoadLicence,
			// LoadLicenceFromRegistory, SetLicence and SaveFile all decide licence state through
			// this test.
			if(licelceKey1 == 0x0D0C0863
			&& licelceKey2 == 0x6A8E0188
			&& licelceKey3 == 0x7036CA6F
			&& licelceKey4 == 0x568FEE2E) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// プロダクトキーを設定します
		/// </summary>
		/// <param name="key">設定値</param>
		public bool SetLicence(String key)
		{
			bool ena = false;
			try {
				// The key must be exactly 16 characters; ASCII encoding yields one byte per
				// character, substituting any non-ASCII ones.
				byte[] ud = System.Text.Encoding.ASCII.GetBytes(key);
				if(ud.Length != 16) {
					return false;
				}
				// Each group of four bytes is packed most significant first, and since ^ binds
				// looser than +, the constant is XOR-ed with the whole packed sum. A key of the
				// wrong length returns false before any field changes, but a 16-character key that
				// fails the test still replaces the stored key words.
				licelceKey1 = ((uint)ud[0] << 24) + ((uint)ud[1] << 16) + ((uint)ud[2] << 8) + ud[3] ^ 0x5a5a5a5a;
				licelceKey2 = ((uint)ud[4] << 24) + ((uint)ud[5] << 16) + ((uint)ud[6] << 8) + ud[7] ^ 0x5cbb4aa5;
				licelceKey3 = ((uint)ud[8] << 24) + ((uint)ud[9] << 16) + ((uint)ud[10] << 8) + ud[11] ^ 0x43669842;
				licelceKey4 = ((uint)ud[12] << 24) + ((uint)ud[13] << 16) + ((uint)ud[14] << 8) + ud[15] ^ 0x67bba863;

				ena = IsLicence();
			}
			catch(Exception)
			{
			}
			return ena;
		}

		public void SetUserName(String name)
		{
			this.userName = name;
		}

		public String GetUserName()
		{
			return this.userName;
		}

		/// <summary>
		/// CreateSubKey opens the key or creates it under the current user; RegstMode switches to 1
		/// only after every value was written.
		/// </summary>
		public bool SaveLicenceToRegistory()
		{
			// ユーザー登録時はコピー防止のためレジストリに保存
			Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this.RegKey);
			if (regkey == null) {
				return false;
			}

			bool ena = false;
			try
			{
				// The trial date is masked with the same constant used in the XML file, and
				// LoadLicenceFromRegistory removes it again.
				regkey.SetValue("0", (this.trialDate ^ 0x53a0cc64), Microsoft.Win32.RegistryValueKind.DWord);
				regkey.SetValue("1", this.licelceKey1, Microsoft.Win32.RegistryValueKind.DWord);
				regkey.SetValue("2", this.licelceKey2, Microsoft.Win32.RegistryValueKind.DWord);
				regkey.SetValue("3", this.licelceKey3, Microsoft.Win32.RegistryValueKind.DWord);
				regkey.SetValue("4", this.licelceKey4, Microsoft.Win32.RegistryValueKind.DWord);
				regkey.SetValue("V", this.regVersion, Microsoft.Win32.RegistryValueKind.DWord);
				regkey.SetValue("username", this.userName);
				
				this.RegstMode = 1;
				ena = true;
			}
			catch(Exception)
			{
			}

			// The key is closed on both success and failure paths because the catch swallows write
			// errors.
			regkey.Close();
			return ena;
		}

		public bool LoadLicenceFromRegistory()
		{
			// A missing registry key returns false at once without touching any field.
			Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this.RegKey, false);
			if(regkey == null) {
				return false;
			}

			bool ena = false;
			try
			{
				// Absent values default to 0. Values are read back as int because DWord values
				// come back as Int32, then cast to uint to undo the signed view.
				this.trialDate = (uint)( ((int)regkey.GetValue("0", 0)) ^ 0x53a0cc64);
				this.licelceKey1 = (uint)((int)regkey.GetValue("1", 0));
				this.licelceKey2 = (uint)((int)regkey.GetValue("2", 0));
				this.licelceKey3 = (uint)((int)regkey.GetValue("3", 0));
				this.licelceKey4 = (uint)((int)regkey.GetValue("4", 0));
				this.regVersion  = (uint)((int)regkey.GetValue("V", 0));
				this.userName = (String)regkey.GetValue("username", "");
				if(IsLicence()) {
					ena = true;
				}
			}
			catch(Exception e)
			{
				// On a read error the fields may be partly overwritten while the method still
				// returns false.
				Console.WriteLine(e);
			}

			regkey.Close();
			return ena;
		}

		/// <summary>
		/// APP Language
		/// </summary>
		private String appLanguage;
		/// <summary>
		/// ログ保存の有無
		/// </summary>
		private bool logEnabled;
		/// <summary>
		/// ログ保存場所
		/// </summary>
		private String logSaveFolder;
		/// <summary>
		/// 設定ファイル名
		/// </summary>
		private String settingFileName = "httpposter.ini";

		/// <summary>
		/// 0 when no valid licence was found, 1 when it came from the registry, 2 when it came from
		/// the settings file; SaveLicence uses it to decide whether key fields are written to XML.
		/// </summary>
		public int RegstMode;

		/// <summary>
		/// 試用評価開始日
		/// </summary>
		private uint trialDate;

		private uint dummy1;
		private uint dummy2;
		private uint regVersion;

		/// <summary>
		/// ライセンスキー1
		/// </summary>
		private uint licelceKey1;
		private uint licelceKey2;
		private uint licelceKey3;
		private uint licelceKey4;
		private String userName;

		/// <summary>
		/// Per-user registry location shared by the save and load methods.
		/// </summary>
		private String RegKey = @"Software\kana-soft\HttpPoster\1.0\Env";
	}
}
