INSERT INTO t_login (login_term, login_id) VALUES (@w_login_term, @w_login_id) ON CONFLICT (login_term) DO UPDATE SET login_id = EXCLUDED.login_id
