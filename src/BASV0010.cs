/*
 * A login dialog: the constructor builds the controls and then a BASV0010Logic bound to this form,
 * and each event handler or public entry point hands off to one logic method. Each call is wrapped
 * so any exception goes to parseError instead of escaping. autoLogin and savedLogin are public so
 * outside code can trigger a login without a button click.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace torrelio
{
	/// <summary>
	/// BASV0010 ログイン の概要の説明です。
	/// </summary>
	public class BASV0010 : torrelio.BaseForm
	{
		private torrelio.BaseLabel label2;				// ユーザー
		private torrelio.BaseTextBox tan_cd;
		private torrelio.BaseLabel label3;				// パスワード
		private torrelio.BaseTextBox user_pass_entry;	// パスワード入力項目
		private System.Windows.Forms.Button btnLogin;
		private System.Windows.Forms.Button btnF12;
		/// <summary>
		/// This box and the next two are hidden and skipped by Tab, so their values can only be set
		/// through code, never typed by the user.
		/// </summary>
		private torrelio.BaseTextBox user_pass;
		private torrelio.BaseTextBox auth_kbn;
		private torrelio.BaseTextBox del_flg;
		private torrelio.BaseCheckBox chk_save;

		/// <summary>ロジック</summary>
		private BASV0010Logic logic;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new torrelio.BaseLabel();
			this.tan_cd = new torrelio.BaseTextBox();
			this.label3 = new torrelio.BaseLabel();
			this.user_pass_entry = new torrelio.BaseTextBox();
			this.btnLogin = new System.Windows.Forms.Button();
			this.btnF12 = new System.Windows.Forms.Button();
			this.user_pass = new torrelio.BaseTextBox();
			this.auth_kbn = new torrelio.BaseTextBox();
			this.del_flg = new torrelio.BaseTextBox();
			this.chk_save = new torrelio.BaseCheckBox();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.GroupId = "";
			this.label2.IsDynamic = false;
			this.label2.Location = new System.Drawing.Point(35, 15);
			this.label2.MaxLength = 2147483647;
			this.label2.Name = "label2";
			this.label2.Prefix = "";
			this.label2.Size = new System.Drawing.Size(71, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "ユーザID";
			this.label2.TextKind = torrelio.ControlUtil.TextKinds.半角英数字;
			this.label2.Value = "ユーザID";
			// 
			// tan_cd
			// 
			this.tan_cd.AlignManualMode = false;
			this.tan_cd.AlwaysValidateMode = false;
			this.tan_cd.AutoDefaultMode = false;
			this.tan_cd.AutoForwardMode = false;
			this.tan_cd.BackColorKeepFlg = false;
			this.tan_cd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tan_cd.ByteMode = false;
			this.tan_cd.ChildObject = null;
			this.tan_cd.ChildValue = "";
			this.tan_cd.CodeHintMode = false;
			this.tan_cd.CodeKbn = "";
			this.tan_cd.CustomInputCheck = false;
			this.tan_cd.DefaultValue = "";
			this.tan_cd.EnterKeyFlg = false;
			this.tan_cd.EnterValidateMode = false;
			this.tan_cd.ExceptChanged = false;
			this.tan_cd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.tan_cd.GroupId = "";
			this.tan_cd.ImeManualMode = false;
			this.tan_cd.IsDynamic = false;
			this.tan_cd.KeepBackColor = ((torrelio.ControlUtil.KeepBGColor)(0));
			this.tan_cd.Location = new System.Drawing.Point(111, 10);
			this.tan_cd.LockReadOnlyMode = false;
			this.tan_cd.MaxLength = 32;
			this.tan_cd.MaxValue = 2147483647;
			this.tan_cd.MinValue = -2147483648;
			this.tan_cd.Name = "tan_cd";
			this.tan_cd.NameObject = null;
			this.tan_cd.ParentCode = null;
			this.tan_cd.Prefix = "";
			this.tan_cd.SearchId = "";
			this.tan_cd.SearchMode = true;
			this.tan_cd.Size = new System.Drawing.Size(224, 22);
			this.tan_cd.StaticMode = false;
			this.tan_cd.TabIndex = 0;
			this.tan_cd.TextKind = torrelio.ControlUtil.TextKinds.品目コード;
			this.tan_cd.ToUpper = false;
			this.tan_cd.Value = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.GroupId = "";
			this.label3.IsDynamic = false;
			this.label3.Location = new System.Drawing.Point(20, 40);
			this.label3.MaxLength = 2147483647;
			this.label3.Name = "label3";
			this.label3.Prefix = "";
			this.label3.Size = new System.Drawing.Size(87, 15);
			this.label3.TabIndex = 3;
			this.label3.Text = "パスワード";
			this.label3.TextKind = torrelio.ControlUtil.TextKinds.半角英数字;
			this.label3.Value = "パスワード";
			// 
			// user_pass_entry
			// 
			this.user_pass_entry.AlignManualMode = false;
			this.user_pass_entry.AlwaysValidateMode = false;
			this.user_pass_entry.AutoDefaultMode = false;
			this.user_pass_entry.AutoForwardMode = false;
			this.user_pass_entry.BackColorKeepFlg = false;
			this.user_pass_entry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.user_pass_entry.ByteMode = false;
			this.user_pass_entry.ChildObject = null;
			this.user_pass_entry.ChildValue = "";
			this.user_pass_entry.CodeHintMode = false;
			this.user_pass_entry.CodeKbn = "";
			this.user_pass_entry.CustomInputCheck = false;
			this.user_pass_entry.DefaultValue = "";
			this.user_pass_entry.EnterKeyFlg = false;
			this.user_pass_entry.EnterValidateMode = false;
			this.user_pass_entry.ExceptChanged = false;
			this.user_pass_entry.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.user_pass_entry.GroupId = "";
			this.user_pass_entry.ImeManualMode = false;
			this.user_pass_entry.IsDynamic = false;
			this.user_pass_entry.KeepBackColor = ((torrelio.ControlUtil.KeepBGColor)(0));
			this.user_pass_entry.Location = new System.Drawing.Point(111, 37);
			this.user_pass_entry.LockReadOnlyMode = false;
			this.user_pass_entry.MaxLength = 32;
			this.user_pass_entry.MaxValue = 2147483647;
			this.user_pass_entry.MinValue = -2147483648;
			this.user_pass_entry.Name = "user_pass_entry";
			this.user_pass_entry.NameObject = null;
			this.user_pass_entry.ParentCode = null;
			this.user_pass_entry.PasswordChar = '*';
			this.user_pass_entry.Prefix = "";
			this.user_pass_entry.SearchId = "";
			this.user_pass_entry.SearchMode = true;
			this.user_pass_entry.Size = new System.Drawing.Size(224, 22);
			this.user_pass_entry.StaticMode = false;
			this.user_pass_entry.TabIndex = 1;
			this.user_pass_entry.TextKind = torrelio.ControlUtil.TextKinds.品目コード;
			this.user_pass_entry.ToUpper = false;
			this.user_pass_entry.Value = "";
			// 
			// btnLogin
			// 
			this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.btnLogin.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btnLogin.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold);
			this.btnLogin.Location = new System.Drawing.Point(5, 95);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(100, 33);
			this.btnLogin.TabIndex = 10;
			this.btnLogin.Text = "ログイン";
			this.btnLogin.UseVisualStyleBackColor = false;
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// btnF12
			// 
			this.btnF12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnF12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.btnF12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold);
			this.btnF12.Location = new System.Drawing.Point(276, 95);
			this.btnF12.Name = "btnF12";
			this.btnF12.Size = new System.Drawing.Size(100, 33);
			this.btnF12.TabIndex = 20;
			this.btnF12.Text = "F12:終了";
			this.btnF12.UseVisualStyleBackColor = false;
			this.btnF12.Click += new System.EventHandler(this.btnF12_Click);
			// 
			// user_pass
			// 
			this.user_pass.AlignManualMode = false;
			this.user_pass.AlwaysValidateMode = false;
			this.user_pass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.user_pass.AutoDefaultMode = false;
			this.user_pass.AutoForwardMode = false;
			this.user_pass.BackColorKeepFlg = false;
			this.user_pass.ByteMode = false;
			this.user_pass.ChildObject = null;
			this.user_pass.ChildValue = "";
			this.user_pass.CodeHintMode = false;
			this.user_pass.CodeKbn = "";
			this.user_pass.CustomInputCheck = false;
			this.user_pass.DefaultValue = "";
			this.user_pass.EnterKeyFlg = false;
			this.user_pass.EnterValidateMode = false;
			this.user_pass.ExceptChanged = false;
			this.user_pass.GroupId = "";
			this.user_pass.ImeManualMode = false;
			this.user_pass.IsDynamic = false;
			this.user_pass.KeepBackColor = ((torrelio.ControlUtil.KeepBGColor)(0));
			this.user_pass.Location = new System.Drawing.Point(351, 5);
			this.user_pass.LockReadOnlyMode = false;
			this.user_pass.MaxLength = 32;
			this.user_pass.MaxValue = 2147483647;
			this.user_pass.MinValue = -2147483648;
			this.user_pass.Name = "user_pass";
			this.user_pass.NameObject = null;
			this.user_pass.ParentCode = null;
			this.user_pass.Prefix = "";
			this.user_pass.SearchId = "";
			this.user_pass.SearchMode = true;
			this.user_pass.Size = new System.Drawing.Size(27, 20);
			this.user_pass.StaticMode = false;
			this.user_pass.TabIndex = 5;
			this.user_pass.TabStop = false;
			this.user_pass.TextKind = torrelio.ControlUtil.TextKinds.半角英数字;
			this.user_pass.ToUpper = false;
			this.user_pass.Value = "";
			this.user_pass.Visible = false;
			// 
			// auth_kbn
			// 
			this.auth_kbn.AlignManualMode = false;
			this.auth_kbn.AlwaysValidateMode = false;
			this.auth_kbn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.auth_kbn.AutoDefaultMode = false;
			this.auth_kbn.AutoForwardMode = false;
			this.auth_kbn.BackColorKeepFlg = false;
			this.auth_kbn.ByteMode = false;
			this.auth_kbn.ChildObject = null;
			this.auth_kbn.ChildValue = "";
			this.auth_kbn.CodeHintMode = false;
			this.auth_kbn.CodeKbn = "";
			this.auth_kbn.CustomInputCheck = false;
			this.auth_kbn.DefaultValue = "";
			this.auth_kbn.EnterKeyFlg = false;
			this.auth_kbn.EnterValidateMode = false;
			this.auth_kbn.ExceptChanged = false;
			this.auth_kbn.GroupId = "";
			this.auth_kbn.ImeManualMode = false;
			this.auth_kbn.IsDynamic = false;
			this.auth_kbn.KeepBackColor = ((torrelio.ControlUtil.KeepBGColor)(0));
			this.auth_kbn.Location = new System.Drawing.Point(351, 30);
			this.auth_kbn.LockReadOnlyMode = false;
			this.auth_kbn.MaxLength = 32;
			this.auth_kbn.MaxValue = 2147483647;
			this.auth_kbn.MinValue = -2147483648;
			this.auth_kbn.Name = "auth_kbn";
			this.auth_kbn.NameObject = null;
			this.auth_kbn.ParentCode = null;
			this.auth_kbn.Prefix = "";
			this.auth_kbn.SearchId = "";
			this.auth_kbn.SearchMode = true;
			this.auth_kbn.Size = new System.Drawing.Size(27, 20);
			this.auth_kbn.StaticMode = false;
			this.auth_kbn.TabIndex = 7;
			this.auth_kbn.TabStop = false;
			this.auth_kbn.TextKind = torrelio.ControlUtil.TextKinds.半角英数字;
			this.auth_kbn.ToUpper = false;
			this.auth_kbn.Value = "";
			this.auth_kbn.Visible = false;
			// 
			// del_flg
			// 
			this.del_flg.AlignManualMode = false;
			this.del_flg.AlwaysValidateMode = false;
			this.del_flg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.del_flg.AutoDefaultMode = false;
			this.del_flg.AutoForwardMode = false;
			this.del_flg.BackColorKeepFlg = false;
			this.del_flg.ByteMode = false;
			this.del_flg.ChildObject = null;
			this.del_flg.ChildValue = "";
			this.del_flg.CodeHintMode = false;
			this.del_flg.CodeKbn = "";
			this.del_flg.CustomInputCheck = false;
			this.del_flg.DefaultValue = "";
			this.del_flg.EnterKeyFlg = false;
			this.del_flg.EnterValidateMode = false;
			this.del_flg.ExceptChanged = false;
			this.del_flg.GroupId = "";
			this.del_flg.ImeManualMode = false;
			this.del_flg.IsDynamic = false;
			this.del_flg.KeepBackColor = ((torrelio.ControlUtil.KeepBGColor)(0));
			this.del_flg.Location = new System.Drawing.Point(351, 56);
			this.del_flg.LockReadOnlyMode = false;
			this.del_flg.MaxLength = 32;
			this.del_flg.MaxValue = 2147483647;
			this.del_flg.MinValue = -2147483648;
			this.del_flg.Name = "del_flg";
			this.del_flg.NameObject = null;
			this.del_flg.ParentCode = null;
			this.del_flg.Prefix = "";
			this.del_flg.SearchId = "";
			this.del_flg.SearchMode = true;
			this.del_flg.Size = new System.Drawing.Size(27, 20);
			this.del_flg.StaticMode = false;
			this.del_flg.TabIndex = 8;
			this.del_flg.TabStop = false;
			this.del_flg.TextKind = torrelio.ControlUtil.TextKinds.半角英数字;
			this.del_flg.ToUpper = false;
			this.del_flg.Value = "";
			this.del_flg.Visible = false;
			// 
			// chk_save
			// 
			this.chk_save.AutoSize = true;
			this.chk_save.BackColorKeepFlg = false;
			this.chk_save.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.chk_save.GroupId = "";
			this.chk_save.KeepBackColor = ((torrelio.ControlUtil.KeepBGColor)(0));
			this.chk_save.Location = new System.Drawing.Point(110, 65);
			this.chk_save.Name = "chk_save";
			this.chk_save.Size = new System.Drawing.Size(202, 19);
			this.chk_save.TabIndex = 2;
			this.chk_save.Text = "ログイン情報を保持する";
			this.chk_save.UseVisualStyleBackColor = false;
			// 
			// BASV0010
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(381, 130);
			this.Controls.Add(this.chk_save);
			this.Controls.Add(this.del_flg);
			this.Controls.Add(this.auth_kbn);
			this.Controls.Add(this.user_pass);
			this.Controls.Add(this.btnF12);
			this.Controls.Add(this.btnLogin);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.user_pass_entry);
			this.Controls.Add(this.tan_cd);
			this.KeyPreview = true;
			this.Name = "BASV0010";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ログイン";
			this.Load += new System.EventHandler(this.BASV0010_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// コンストラクタです
		/// </summary>
		public BASV0010()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// The logic object is created after InitializeComponent, so it receives a form whose
			// controls already exist. The Load and click handlers depend on it not being null.
			logic = new BASV0010Logic(this);
		}

		//==========================
		// イベント処理
		//==========================
		/// <summary>初期化処理</summary>
		private void BASV0010_Load(object sender, System.EventArgs e)
		{
			try {
				logic.init();

			} catch(Exception ex) {
				// An error from init is reported here rather than leaving the Load handler.
				parseError(ex);
			}
		}

		/// <summary>ログインボタンのイベント処理</summary>
		private void btnLogin_Click(object sender, System.EventArgs e)
		{
			try {
				logic.login();

			} catch(Exception ex) {
				this.parseError(ex);
			}
		}

		/// <summary>終了ボタンのイベント処理</summary>
		private void btnF12_Click(object sender, System.EventArgs e)
		{
			try {
				logic.end();

			} catch(Exception ex) {
				this.parseError(ex);
			}
		}

		/// <summary>パスワード入力フォーカスイベント</summary>
		private void btnPass_Click(object sender, System.EventArgs e)
		{
			try {
			}
			catch(Exception ex)
			{
					parseError(ex);
			}
		}

		#region autoLogin
		/// <summary>
		/// 自動ログインのイベント処理
		/// </summary>
		public void autoLogin()
		{
			// This overload passes null as byId.
			this.autoLogin(null);
		}
		public void autoLogin(string byId)
		{
			try {
				logic.autoLogin(byId);

			} catch(Exception ex) {
				this.parseError(ex);
			}
		}
		#endregion

		/// <summary>
		/// Returns the logic's answer. If that call throws, the error is reported and false is
		/// returned.
		/// </summary>
		public bool savedLogin() {
			try {
				return logic.savedLogin();
			} catch(Exception ex) {
					parseError(ex);
			}
			return false;
		}
	}
}
