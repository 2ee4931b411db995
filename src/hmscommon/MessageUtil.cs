/*
 * Shows a message box whose text comes from m_message by id, with the id as the title; an unknown
 * id shows the id itself as the text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace hmscommon
{
	/// <summary>
	/// メッセージマスタ(m_message)のメッセージを表示します。
	/// </summary>
	public class MessageUtil
	{
		public static void showMessage(string id)
		{
			showMessage(id, new string[0]);
		}

		/// <summary>メッセージの {0}… に args を埋めて表示します(タイトルはメッセージID)。</summary>
		public static void showMessage(string id, string[] args)
		{
			Hashtable param = new Hashtable();
			param["id"] = id;
			ArrayList list = DbUtil.select("SELECT msg_text FROM m_message WHERE msg_id = @id", param);
			string text = (list.Count > 0) ? DbUtil.getDbString(((Hashtable)list[0])["msg_text"]) : id;
			// String.Format throws FormatException if the text has a {n} past the end of args.
			MessageBox.Show(String.Format(text, args), id);
		}
	}
}
