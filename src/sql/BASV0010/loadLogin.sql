SELECT login_id AS w_login_id FROM t_login WHERE login_term = @w_login_term
