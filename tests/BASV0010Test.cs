/*
 * xUnit tests that drive the login form against the real database and the global session. A timer
 * catches and closes message boxes so their title and text can be asserted. Cleanup also clears
 * this terminal's saved login and every login session value.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using hmscommon;
using Xunit;

namespace torrelio
{
	/// <summary>
	/// ログイン画面(BASV0010)の業務のテスト
	/// テスト用の行(test～、認可区分 TA/TB)を作り、終わると消します。
	/// </summary>
	public class BASV0010Test : IDisposable
	{
		/// <summary>
		/// The terminal key the tests expect the form to store as login_term and in t_login.
		/// </summary>
		private static readonly string term = Environment.MachineName.ToUpper();
		private BASV0010 form = new BASV0010();

		public BASV0010Test()
		{
			// Cleaning first removes rows left by a run that stopped before Dispose, so the seeded
			// rows are the only test rows.
			reset();
			// test2 has del_flg '1', so the refusal test expects it to be turned away despite the
			// right password.
			execute("INSERT INTO m_tanto (tan_cd, tan_nm, user_pass, auth_kbn, del_flg) VALUES ('test1', 'テスト1', 'pass1', 'TA', '0'), ('test2', 'テスト2', 'pass2', 'TA', '1')");
			// K3 belongs to TB, so a TA user must get only K1 and K2.
			execute("INSERT INTO m_kino (auth_kbn, kino_id, kino_nm) VALUES ('TA', 'K1', '機能1'), ('TA', 'K2', '機能2'), ('TB', 'K3', '機能3')");
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			reset();
		}

		private static void reset()
		{
			execute("DELETE FROM m_tanto WHERE tan_cd LIKE 'test%'");
			execute("DELETE FROM m_kino WHERE auth_kbn IN ('TA', 'TB')");
			execute("DELETE FROM t_login WHERE login_term = @term");
			// Puts the save-login code back to '1', which keeps chk_save visible on each new form.
			execute("UPDATE m_code SET code_nm = '1' WHERE code_kbn = '99' AND code = 'save-login'");
			logout();
		}

		private static void logout()
		{
			// Clears the same global keys that the login tests check, so no login carries over
			// into the next test.
			foreach (string key in new string[] { "login_id", "login_name", "login_auth", "login_term" }) {
				SessionUtil.setGlobal(key, null);
			}
			AuthUtil.setKinoList(new ArrayList());
		}

		private static void execute(string sql)
		{
			Hashtable param = new Hashtable();
			if (sql.Contains("@term")) {
				param["term"] = term;
			}
			DbUtil.executeCommit(sql, param);
		}

		/// <summary>action の間に出たメッセージボックスを閉じ、"タイトル:本文" を返します(出なければ null)。</summary>
		private static string showing(Action action)
		{
			string shown = null;
			using (Timer timer = new Timer()) {
				timer.Interval = 50;
				// Ticks run on the UI thread inside the message box's own modal loop, so the box
				// can be found and closed while action is still blocked.
				timer.Tick += delegate {
					foreach (Form box in Application.OpenForms) {
						if (box.GetType().Name == "MessageBoxForm") {
							// Reads the box's private text field by reflection; a later box
							// overwrites shown, so the last one is returned.
							shown = box.Text + ":" + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
							box.Close();
							return;
						}
					}
				};
				timer.Start();
				action();
			}
			return shown;
		}

		private Control field(string name)
		{
			return form.Controls[name];
		}

		private string login(string id, string pass)
		{
			field("tan_cd").Text = id;
			field("user_pass_entry").Text = pass;
			field("tan_cd").Select();
			// Focus starts on tan_cd so the refusal test can see the form move it to
			// user_pass_entry.
			return showing(((Button)field("btnLogin")).PerformClick);
		}

		private static string kinoIds()
		{
			string ids = "";
			foreach (Hashtable row in AuthUtil.getKinoList()) {
				ids += row["kino_id"] + ",";
			}
			return ids;
		}

		private static string savedId()
		{
			Hashtable param = new Hashtable();
			param["term"] = term;
			ArrayList list = DbUtil.select("SELECT login_id FROM t_login WHERE login_term = @term", param);
			return (list.Count > 0) ? (string)((Hashtable)list[0])["login_id"] : null;
		}

		[Fact]
		public void start_showsSaveCheckOnlyWhenCodeIs1()
		{
			Assert.Equal("ログイン", form.Text);
			Assert.True(field("chk_save").Visible);
			// A form built after the change must hide chk_save; the open form was already checked
			// as showing it.
			execute("UPDATE m_code SET code_nm = '0' WHERE code_kbn = '99' AND code = 'save-login'");
			using (BASV0010 other = new BASV0010()) {
				other.Show();
				Assert.False(other.Controls["chk_save"].Visible);
			}
		}

		[Fact]
		public void login_keepsUserAndFunctionsAndCloses()
		{
			Assert.Null(login("test1", "pass1"));
			Assert.True(form.IsDisposed);
			Assert.Equal("test1", SessionUtil.getGlobal("login_id"));
			Assert.Equal("TA", SessionUtil.getGlobal("login_auth"));
			Assert.Equal(term, SessionUtil.getGlobal("login_term"));
			Assert.Equal("K1,K2,", kinoIds());
			Assert.Null(savedId());
		}

		[Fact]
		public void login_refusesUnknownEmptyWrongDeletedAndPastedId()
		{
			string[,] cases = {
				{ "nobody", "pass1" },
				{ "", "" },
				{ "test1", "wrong" },
				{ "test2", "pass2" },
				{ "x' OR tan_cd = 'test1", "pass1" },
			};
			for (int i = 0; i < cases.GetLength(0); i++) {
				Assert.StartsWith("BASV0010_01:", login(cases[i, 0], cases[i, 1]));
				Assert.True(form.Visible);
				Assert.Equal("user_pass_entry", form.ActiveControl.Name);
				Assert.Null(SessionUtil.getGlobal("login_id"));
			}
		}

		[Fact]
		public void keepLogin_savesTerminalAndNextStartLogsIn()
		{
			((CheckBox)field("chk_save")).Checked = true;
			Assert.Null(login("test1", "pass1"));
			Assert.Equal("test1", savedId());
			// Clearing the session here shows that savedLogin restores it from t_login.
			logout();
			using (BASV0010 next = new BASV0010()) {
				Assert.True(next.savedLogin());
			}
			Assert.Equal("test1", SessionUtil.getGlobal("login_id"));
			Assert.Equal("K1,K2,", kinoIds());
			execute("DELETE FROM t_login WHERE login_term = @term");
			logout();
			using (BASV0010 next = new BASV0010()) {
				bool result = true;
				// With no saved row, savedLogin returns false and shows no message.
				Assert.Null(showing(delegate { result = next.savedLogin(); }));
				Assert.False(result);
			}
		}

		[Fact]
		public void autoLogin_logsInRegisteredUserAndNamesUnknownOne()
		{
			Assert.Null(showing(delegate { form.autoLogin("test1"); }));
			Assert.Equal("test1", SessionUtil.getGlobal("login_id"));
			Assert.Equal("テスト1", SessionUtil.getGlobal("login_name"));
			Assert.Equal("TA", SessionUtil.getGlobal("login_auth"));
			Assert.Equal(term, SessionUtil.getGlobal("login_term"));
			Assert.Equal("K1,K2,", kinoIds());
			logout();
			string shown = showing(delegate { form.autoLogin("nobody"); });
			Assert.StartsWith("BASV0010_02:", shown);
			Assert.Contains("nobody", shown);
			Assert.Null(SessionUtil.getGlobal("login_id"));
		}

		[Fact]
		public void end_F12KeyAndButtonCloseWithNobodyLoggedIn()
		{
			// 入力項目が受けた F12 キー(WM_KEYDOWN)を、Windows と同じく ProcessKeyMessage に渡します
			Message key = Message.Create(field("tan_cd").Handle, 0x100, (IntPtr)Keys.F12, IntPtr.Zero);
			// The key alone must end up closing the form, just as clicking btnF12 does below.
			typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field("tan_cd"), new object[] { key });
			Assert.True(form.IsDisposed);
			using (BASV0010 other = new BASV0010()) {
				other.Show();
				((Button)other.Controls["btnF12"]).PerformClick();
				Assert.True(other.IsDisposed);
			}
			Assert.Null(SessionUtil.getGlobal("login_id"));
		}

		[Fact]
		public void error_isShownByParseErrorAndWindowStays()
		{
			string shown;
			// Renaming the table makes the login query fail; finally renames it back even if login
			// throws.
			execute("ALTER TABLE m_tanto RENAME TO m_tanto_test");
			try {
				shown = login("test1", "pass1");
			} finally {
				execute("ALTER TABLE m_tanto_test RENAME TO m_tanto");
			}
			// The title must be the form caption, as parseError sets it, and the text must name
			// the renamed table.
			Assert.StartsWith("ログイン:", shown);
			Assert.Contains("m_tanto", shown);
			Assert.True(form.Visible);
		}
	}
}
