-- ログイン画面(BASV0010)が読み書きするテーブル

-- 担当者(ユーザ)
CREATE TABLE m_tanto (
	tan_cd    varchar(32) PRIMARY KEY,
	tan_nm    varchar(100) NOT NULL DEFAULT '',
	user_pass varchar(32) NOT NULL DEFAULT '',
	auth_kbn  varchar(10) NOT NULL DEFAULT '',
	del_flg   varchar(1) NOT NULL DEFAULT '0'
);

-- コード
CREATE TABLE m_code (
	code_kbn varchar(10),
	code     varchar(32),
	code_nm  varchar(100) NOT NULL DEFAULT '',
	PRIMARY KEY (code_kbn, code)
);

-- メッセージ
CREATE TABLE m_message (
	msg_id   varchar(32) PRIMARY KEY,
	msg_text varchar(400) NOT NULL
);

-- 認可区分ごとの機能
CREATE TABLE m_kino (
	auth_kbn varchar(10),
	kino_id  varchar(32),
	kino_nm  varchar(100) NOT NULL DEFAULT '',
	PRIMARY KEY (auth_kbn, kino_id)
);

-- 端末ごとに保持したログイン
CREATE TABLE t_login (
	login_term varchar(64) PRIMARY KEY,
	login_id   varchar(32) NOT NULL
);

INSERT INTO m_code (code_kbn, code, code_nm) VALUES ('99', 'save-login', '1');
INSERT INTO m_message (msg_id, msg_text) VALUES
	('BASV0010_01', 'ユーザIDまたはパスワードが違います。'),
	('BASV0010_02', 'ユーザ {0} は登録されていません。');
