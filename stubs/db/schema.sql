-- Stand-in for the product's SQL Server database (run on Debian's MariaDB by stubs/db/start.sh):
-- only the tables and the stored procedure this program uses, in their plainest form.

CREATE TABLE t_sys_parm (parm_id VARCHAR(50) NOT NULL PRIMARY KEY, parm_value VARCHAR(4000));
CREATE TABLE t_mess_parm (parm_id VARCHAR(50) NOT NULL PRIMARY KEY, parm_value VARCHAR(4000));

CREATE TABLE t_branch (branch_no VARCHAR(20) NOT NULL PRIMARY KEY, branch_name VARCHAR(50), area_no VARCHAR(20),
  phone VARCHAR(30), address VARCHAR(200));

CREATE TABLE t_vip_info (card_id VARCHAR(30) NOT NULL PRIMARY KEY, vip_name VARCHAR(50), vip_sex VARCHAR(10),
  mobile VARCHAR(20), birthday DATETIME NULL, baby_birthday DATETIME NULL, residual_amt VARCHAR(100) NULL,
  acc_num DECIMAL(18,2) NOT NULL DEFAULT 0, now_acc_num DECIMAL(18,2) NOT NULL DEFAULT 0, vip_grade VARCHAR(30),
  branch_no VARCHAR(20), openid VARCHAR(64), oper_date DATETIME);

-- Member flows: S sale, C card recharge, P card payment, G points redemption, N new card, B bonus points.
CREATE TABLE t_vip_flow (flow_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, flow_no VARCHAR(30), flow_type CHAR(1),
  card_id VARCHAR(30), branch_no VARCHAR(20), amount DECIMAL(18,2) NOT NULL DEFAULT 0, cost_amt DECIMAL(18,2) NOT NULL DEFAULT 0,
  acc_num DECIMAL(18,2) NOT NULL DEFAULT 0, oper_date DATETIME, mess_flag CHAR(1) NOT NULL DEFAULT '0',
  sale_flag CHAR(1) NOT NULL DEFAULT '0', wx_flag CHAR(1) NOT NULL DEFAULT '0');

CREATE TABLE t_gift_cert (giftcert_no VARCHAR(30) NOT NULL PRIMARY KEY, card_id VARCHAR(30), gift_money DECIMAL(18,2),
  begin_date DATETIME NULL, end_date DATETIME NULL, cert_type VARCHAR(30), gift_memo VARCHAR(200), gift_kind CHAR(1),
  oper_date DATETIME, use_flag CHAR(1) NOT NULL DEFAULT '0');

-- Notices already sent (send_way S) or waiting for the product's WeChat side (send_way W).
CREATE TABLE t_mess_mark (id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, card_id VARCHAR(30), mark_type CHAR(1),
  mark_value VARCHAR(50), send_way CHAR(1), mess VARCHAR(4000), branch_no VARCHAR(20), oper_date DATETIME);

CREATE TABLE t_mess_wait (flow_id DECIMAL(18,0) NOT NULL PRIMARY KEY, mobile VARCHAR(20), mess VARCHAR(4000),
  send_flag CHAR(1) NOT NULL DEFAULT '0');

CREATE TABLE t_mess_log (id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, mess VARCHAR(4000), mobile VARCHAR(20),
  mess_type VARCHAR(50), vip_name VARCHAR(50), card_id VARCHAR(30), oper_date DATETIME);

-- Decision makers: scope 总部/区域/分店, send_way 0 SMS, 1 WeChat, 2 both.
CREATE TABLE t_decision_maker (id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, scope VARCHAR(10), mobile VARCHAR(20),
  area_no VARCHAR(20), branch_no VARCHAR(20), card_id VARCHAR(30), sms_mobile VARCHAR(20), send_way CHAR(1));

-- Every message setting the send passes read, switched off.
INSERT INTO t_mess_parm (parm_id, parm_value) VALUES
 ('saleSMS_sendTitem', '00:00/23:59'), ('careSMS_sendTitem', '00:00/23:59'), ('auto_time', '1'),
 ('card_little', '0/0/'), ('consumer_auto', '0/0/'), ('vip_sale_single', '0'), ('vip', '0/0/'),
 ('vipbabybirthday', '0/0/'), ('acc_num', '0/0/'), ('remainderIntegral', '0/0/'), ('vip_giv3', '0/'),
 ('savecard_pay', '0/'), ('card_save', '0/'), ('vip_new', '0/'), ('vip_bonus_points', '0/'), ('gift_grant', '0/'),
 ('gift_overdate', '0/0/'), ('daysum', '0/08:00//0');
INSERT INTO t_sys_parm (parm_id, parm_value) VALUES ('send_type', '0'), ('onlySendWx', '0');

-- send settings and simulate send
-- Message texts the template picker (frmSelectMsg) lists.
CREATE TABLE t_mess_words (id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, title VARCHAR(50), content VARCHAR(4000));
INSERT INTO t_mess_words (title, content) VALUES
 ('消费提醒', '尊敬的#cust#sex，您本次消费#pay_amt元，获得积分#point_this，剩余积分#point_now。'),
 ('生日祝福', '亲爱的#cust#sex，祝您生日快乐！#branch_name全体员工恭候您的光临。'),
 ('储值提醒', '尊敬的#cust#sex，您的储值卡本次消费#save_this元，余额#save元。');
-- Simulated sends (send_way S SMS, W WeChat), and the WeChat pushes the procedure writes for the latest W one.
CREATE TABLE t_mess_simulate (id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, send_way CHAR(1), mess_type VARCHAR(10),
  card_id VARCHAR(30), open_type VARCHAR(10), pay_amt DECIMAL(18,2), mess VARCHAR(4000), branch_no VARCHAR(20),
  plan_no VARCHAR(50), oper_date DATETIME);
CREATE TABLE t_wx_push (id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, simulate_id BIGINT, card_id VARCHAR(30),
  mess VARCHAR(4000), codes VARCHAR(4000), code_values VARCHAR(4000), oper_date DATETIME);
CREATE PROCEDURE pr_wxsf_write_push_simulate_msg(IN codes VARCHAR(4000), IN codeValues VARCHAR(4000))
  INSERT INTO t_wx_push (simulate_id, card_id, mess, codes, code_values, oper_date)
  SELECT id, card_id, mess, codes, codeValues, NOW() FROM t_mess_simulate WHERE id = (SELECT MAX(id) FROM t_mess_simulate WHERE send_way = 'W');
