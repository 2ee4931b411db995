/*
 * Looks up code_nm in m_code for a kbn and code pair through bound parameters; both a missing row
 * and a NULL name give "".
 */
using System;
using System.Collections;

namespace hmscommon
{
	/// <summary>
	/// コードマスタ(m_code)のユーティリティ
	/// </summary>
	public class CodeUtil
	{
		/// <summary>区分・コードの名称(なければ "")</summary>
		public static string getName(string kbn, string code)
		{
			Hashtable param = new Hashtable();
			param["kbn"] = kbn;
			param["code"] = code;
			ArrayList list = DbUtil.select("SELECT code_nm FROM m_code WHERE code_kbn = @kbn AND code = @code", param);
			return (list.Count > 0) ? DbUtil.getDbString(((Hashtable)list[0])["code_nm"]) : "";
		}
	}
}
