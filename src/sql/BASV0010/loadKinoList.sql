SELECT kino_id, kino_nm FROM m_kino WHERE auth_kbn = @w_auth_kbn ORDER BY kino_id
