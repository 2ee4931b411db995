SELECT user_pass, auth_kbn, del_flg FROM m_tanto WHERE tan_cd = @tan_cd
