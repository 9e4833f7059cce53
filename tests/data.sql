-- 测试数据，run.sh test 每次重新载入。取件测试只动城西营业部（04）的邮件。
delete from tMailList;
delete from tBoxSale;
delete from tFromUser where not bManager;
update tFromUser set tPassword = 'ems2026', tSubBranch = '城南营业部', tSubBranchCode = '03';

insert into tFromUser (tFromName, tMobile, tPassword, tSubBranch, tSubBranchCode)
    values ('张三', '13800000001', 'zs123', '城南营业部', '03');

insert into tMailList (tEmsNo, tSubBranch, tFromName, tReciName, tReciMobile, tReciPhone, tReciAddr, mPostage, tDeliverNo, tDeliverMan, dDeliverDate, bSettled) values
    ('EA001', '城南营业部', '张三', '李四', '13700000001', '0571-8801', '杭州市西湖路1号', 12, '', '', null, false),
    ('EA002', '城南营业部', '张三', '王五', '13700000002', '0571-8802', '杭州市湖滨路2号', 12, '', '', null, false),
    ('EB001', '城南营业部', '赵六', '李四', '13700000003', '', '宁波市中山路3号', 15, '', '', null, false),
    ('EW001', '城西营业部', '孙八', '周九', '13700000004', '', '温州市人民路4号', 10, '', '', null, false),
    ('EW002', '城西营业部', '孙八', '周九', '13700000004', '', '温州市人民路4号', 10, '', '', null, false),
    ('EW003', '城西营业部', '孙八', '吴十', '13700000005', '', '温州市人民路5号', 10, '', '', null, false),
    ('ES001', '城南营业部', '张三', '李四', '13700000001', '', '杭州市西湖路1号', 10, 'D1', '管理员', '2026-11-02 10:00', false),
    ('ES002', '城南营业部', '赵六', '王五', '13700000002', '', '杭州市湖滨路2号', 15, 'D1', '管理员', '2026-11-02 11:00', false),
    ('ES003', '城南营业部', '赵六', '王五', '13700000002', '', '杭州市湖滨路2号', 20, 'D2', '管理员', '2026-11-05 09:00', false),
    ('ES004', '城南营业部', '张三', '李四', '13700000001', '', '杭州市西湖路1号', 7, 'D3', '管理员', '2026-10-20 09:00', false),
    ('ET001', '城南营业部', '张三', '李四', '13700000001', '', '杭州市西湖路1号', 8, 'D4', '管理员', '2026-09-10 09:00', true),
    ('ET002', '城南营业部', '赵六', '王五', '13700000002', '', '杭州市湖滨路2号', 9, 'D4', '管理员', '2026-09-12 09:00', true),
    ('ET003', '城南营业部', '赵六', '王五', '13700000002', '', '杭州市湖滨路2号', 11, 'D5', '管理员', '2026-10-01 09:00', true);

insert into tBoxSale (tSubBranch, tBoxName, mMoney, dSaleDate, bSettled) values
    ('城南营业部', '纸箱3号', 5, '2026-11-02 12:00', false),
    ('城南营业部', '纸箱5号', 8, '2026-11-06 12:00', false),
    ('城南营业部', '纸箱5号', 8, '2026-10-06 12:00', true);
