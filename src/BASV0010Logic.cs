/*
 * Handles logging in to the application. The manual path searches for the user, compares the
 * stored password with the entered one, and requires del_flg to be "0". The automatic path looks a
 * user up by an explicit id or by the OS user name. The saved-login path reads an id remembered
 * for this machine and passes it to the automatic path. Every successful path writes the login id,
 * authorization class and uppercased machine name to the session, then loads the permitted
 * function list.
 */
using System;
using hmscommon;

namespace torrelio
{
	/// <summary>
	/// BASV0010(ログイン)のロジック
	/// </summary>
	public class BASV0010Logic : StdLogic
	{
		/// <summary>
		/// Set from the "save-login" entry of code table "99" in initCustom, and read again in
		/// savedLogin; while false, the checkbox is hidden and nothing is remembered.
		/// </summary>
		private bool saveLogin = false;
		public BASV0010Logic(BaseForm _thisForm) : base(_thisForm)
		{

		}
		protected override void initCustom() {
			saveLogin = "1".Equals(CodeUtil.getName("99","save-login"));
			base.setFieldVisible("chk_save", saveLogin);
		}

		//==========================
		// オーバーライド用メソッド
		//==========================
		/// <summary>
		/// 該当データなしのメッセージを設定します。
		/// </summary>
		protected override string searchNoRecMsgId
		{
			get
			{
				return "BASV0010_01";
			}
		}

		//==========================
		// イベント処理
		//==========================
		/// <summary>ログインチェック</summary>
		private bool loginCheck()
		{
			// 検索
			if (!base.processSearch()) {
				base.focusField("user_pass_entry");
				return false;
			}
			
			string pass      = base.getFieldString("user_pass");
			string passEntry = base.getFieldString("user_pass_entry");
			string delFlg    = base.getFieldString("del_flg");
			
			// 不正
			if (!(pass.Equals(passEntry) && delFlg.Equals("0"))) {
				// The match is exact and case-sensitive, and a user with del_flg other than "0"
				// fails the same way as a wrong password, with the same message.
				MessageUtil.showMessage(this.searchNoRecMsgId);
				base.focusField("user_pass_entry");
				return false;
			}

			return true;
		}

		/// <summary>ログインボタン</summary>
		public void login()
		{
			if (!loginCheck())
			{
				// 戻る
				return;
			}
			
			// ログイン・権限情報をセッションに保持
			SessionUtil.setGlobal("login_id",   base.getFieldString("tan_cd"));
			base.setSessionLocalString("login_id",   base.getFieldString("tan_cd"));
			SessionUtil.setGlobal("login_auth", base.getFieldString("auth_kbn"));
			SessionUtil.setGlobal("login_term", System.Environment.MachineName.ToUpper());

			// 機能一覧取得
			this.loadKinoList();

			// The checkbox counts as ticked only when its value is "1".
			if (saveLogin) {
				if ("1".Equals(base.getFieldString("chk_save"))) {
					// The machine name and id are read back from the session and become the key
					// and value that the saveLogin script stores.
					base.setSessionLocalString("w_login_term", base.getSessionString("login_term"));
					base.setSessionLocalString("w_login_id", base.getSessionString("login_id"));
					base.updateScriptCommit("saveLogin");
				}
			}

			// 終了
			base.end();
		}


		/// <summary>
		/// 自動ログイン
		/// </summary>
		public void autoLogin()
		{
			this.autoLogin(null);
		}
		public void autoLogin(string byId)
		{
			// A null byId, as from the parameterless overload, falls back to the OS user name.
			string userName = (byId != null) ? byId : System.Environment.UserName;
			base.setSessionLocalString("p_tan_cd", userName);
			System.Collections.ArrayList list = base.selectScriptList("autoLogin");
			// Only the first row is used; when there are no rows, the session is left as it was
			// and BASV0010_02 is shown with the name.
			if (list.Count > 0)
			{
				System.Collections.Hashtable data = (System.Collections.Hashtable)list[0];
				SessionUtil.setGlobal("login_id",   userName);
				base.setSessionLocalString("login_id",   userName);
				SessionUtil.setGlobal("login_name", DbUtil.getDbString(data["tan_nm"]));
				SessionUtil.setGlobal("login_auth", DbUtil.getDbString(data["auth_kbn"]));
				SessionUtil.setGlobal("login_term", System.Environment.MachineName.ToUpper());

				// 機能一覧取得
				this.loadKinoList();
			}
			else
			{
				MessageUtil.showMessage("BASV0010_02", new string[] { userName });
			}
		}

		public bool savedLogin() {
			saveLogin = "1".Equals(CodeUtil.getName("99","save-login"));
			if (!saveLogin) return false;
			string loginId;
			base.setSessionLocalString("w_login_term",System.Environment.MachineName.ToUpper());
			// w_login_id is cleared first, so an empty value after loadLogin means no id was
			// remembered for this machine.
			base.setSessionLocalString("w_login_id","");
			base.selectScript("loadLogin");
			loginId = base.getSessionString("w_login_id");
			if (String.IsNullOrEmpty(loginId)) return false;
			autoLogin(loginId);
			// Success is judged by login_auth holding a value after autoLogin.
			return !String.IsNullOrEmpty(base.getSessionString("login_auth"));
		}

		/// <summary>認可区分に従った機能一覧を取得</summary>
		private void loadKinoList()
		{
			// login_auth must already be set, because it becomes the w_auth_kbn parameter that
			// filters the function list.
			base.setSessionLocalString("w_auth_kbn", base.getSessionString("login_auth"));
			AuthUtil.setKinoList(base.selectScriptList("loadKinoList"));
		}

	}
}
