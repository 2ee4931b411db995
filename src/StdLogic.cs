/*
 * Base for per-form screen logic: it reads the SQL scripts for its form, fills every @name in them
 * from form fields or session values, and runs them through DbUtil. processSearch copies the first
 * result row into same-named controls, and selectScript copies it into this screen's own session
 * table. getSessionString falls back from that table to SessionUtil's globals, and subclasses
 * supply initCustom and the no-data message id.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using hmscommon;

namespace torrelio
{
	/// <summary>
	/// 画面ロジックの基底クラス
	/// スクリプトは sql/(画面名)/(スクリプト名).sql にあり、@名前 には画面のセッション値を渡します。
	/// </summary>
	public abstract class StdLogic
	{
		/// <summary>画面</summary>
		protected BaseForm thisForm;

		/// <summary>画面のセッション値</summary>
		private Hashtable session = new Hashtable();

		public StdLogic(BaseForm _thisForm)
		{
			thisForm = _thisForm;
		}

		/// <summary>初期化処理</summary>
		public void init()
		{
			initCustom();
		}

		/// <summary>画面ごとの初期化処理</summary>
		protected abstract void initCustom();

		/// <summary>該当データなしのメッセージID</summary>
		protected abstract string searchNoRecMsgId { get; }

		/// <summary>
		/// 検索スクリプトを画面の項目値で実行し、1行目の列を同じ名前の項目に設定します。
		/// 該当データがなければメッセージを表示して false を返します。
		/// </summary>
		protected bool processSearch()
		{
			// Passing true lets same-named form fields take priority over session values for the @
			// parameters.
			ArrayList list = runSelect("search", true);
			// With no rows the message is shown and no field is touched, so the earlier values
			// stay on screen.
			if (list.Count == 0) {
				MessageUtil.showMessage(this.searchNoRecMsgId);
				return false;
			}
			// Only row 0 is used: columns with no matching control anywhere in the form are
			// skipped, and null or DBNull values become empty text.
			foreach (DictionaryEntry column in (Hashtable)list[0]) {
				Control field = findField((string)column.Key);
				if (field != null) {
					field.Text = DbUtil.getDbString(column.Value);
				}
			}
			return true;
		}

		/// <summary>項目の値(チェックボックスはチェック時 "1"、それ以外 "0")</summary>
		protected string getFieldString(string name)
		{
			Control field = findField(name);
			// Check boxes map to "1" or "0" because their Text is the caption, not the checked
			// state.
			if (field is CheckBox) {
				return ((CheckBox)field).Checked ? "1" : "0";
			}
			return field.Text;
		}

		/// <summary>項目にフォーカスを移します。</summary>
		protected void focusField(string name)
		{
			findField(name).Select();
		}

		/// <summary>項目の表示・非表示を設定します。</summary>
		protected void setFieldVisible(string name, bool visible)
		{
			findField(name).Visible = visible;
		}

		/// <summary>画面のセッション値を設定します。</summary>
		protected void setSessionLocalString(string key, string value)
		{
			session[key] = value;
		}

		/// <summary>画面のセッション値(画面になければ全体の値)</summary>
		protected string getSessionString(string key)
		{
			// A key stored here, even with a null value, hides the global one; a key unknown in
			// both gives null.
			return session.ContainsKey(key) ? (string)session[key] : SessionUtil.getGlobal(key);
		}

		/// <summary>スクリプトを実行し、1行目の列を画面のセッション値に設定します。</summary>
		protected void selectScript(string name)
		{
			ArrayList list = runSelect(name, false);
			if (list.Count == 0) {
				return;
			}
			foreach (DictionaryEntry column in (Hashtable)list[0]) {
				setSessionLocalString((string)column.Key, DbUtil.getDbString(column.Value));
			}
		}

		/// <summary>スクリプトを実行し、行(列名→値)の一覧を返します。</summary>
		protected ArrayList selectScriptList(string name)
		{
			return runSelect(name, false);
		}

		/// <summary>更新スクリプトを実行してコミットします。</summary>
		protected void updateScriptCommit(string name)
		{
			string sql = readScript(name);
			DbUtil.executeCommit(sql, getParams(sql, false));
		}

		/// <summary>画面を閉じます。</summary>
		public void end()
		{
			thisForm.Close();
		}

		private ArrayList runSelect(string name, bool byFields)
		{
			string sql = readScript(name);
			return DbUtil.select(sql, getParams(sql, byFields));
		}

		private string readScript(string name)
		{
			// For form "BASV0010" and name "search", this reads sql/BASV0010/search.sql under the
			// program folder; if the file does not exist, it throws.
			return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", thisForm.Name, name + ".sql"));
		}

		/// <summary>スクリプトの @名前 ごとの値(byFields のときは同じ名前の項目を優先)</summary>
		private Hashtable getParams(string sql, bool byFields)
		{
			Hashtable param = new Hashtable();
			// \w+ stops at the first non-word character, so "@tan_cd)" gives "tan_cd"; a name used
			// twice is looked up twice but stored once.
			foreach (Match m in Regex.Matches(sql, @"@(\w+)")) {
				string key = m.Groups[1].Value;
				// Example: with byFields true, a control named tan_cd and no control named flg,
				// tan_cd takes the control's value and flg takes the session or global value,
				// which may be null.
				param[key] = (byFields && findField(key) != null) ? getFieldString(key) : getSessionString(key);
			}
			return param;
		}

		private Control findField(string name)
		{
			Control[] found = thisForm.Controls.Find(name, true);
			return (found.Length > 0) ? found[0] : null;
		}
	}
}
