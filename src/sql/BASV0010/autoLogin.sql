SELECT tan_nm, auth_kbn FROM m_tanto WHERE tan_cd = @p_tan_cd AND del_flg = '0'
