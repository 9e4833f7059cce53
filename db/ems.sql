-- 邮件收寄 H5 的数据库（PostgreSQL）。名称不加引号，PostgreSQL 存为小写，页面按原名读取（不区分大小写）。
create table tSubBranch (
    tSubBranchCode varchar(10) primary key,
    tSubBranch varchar(50) not null unique,
    tTipCode varchar(20) not null default ''
);

-- tUserPower: 可打开的菜单值（ems_index_h5 的 ListTreeView），新寄件人默认只有邮件查询
create table tFromUser (
    iFromUserId serial primary key,
    tFromName varchar(50) not null default '',
    tMobile varchar(20) not null default '',
    tPassword varchar(50) not null default '',
    tSubBranch varchar(50) not null default '',
    tSubBranchCode varchar(10) not null default '',
    bManager boolean not null default false,
    tUserPower varchar(200) not null default '|M11|'
);

-- tDeliverNo 为空：待取件
create table tMailList (
    tEmsNo varchar(20) primary key,
    tSubBranch varchar(50) not null,
    tFromName varchar(50) not null,
    tReciName varchar(50) not null default '',
    tReciMobile varchar(20) not null default '',
    tReciPhone varchar(20) not null default '',
    tReciAddr varchar(200) not null default '',
    mPostage numeric(10,2) not null default 0,
    tDeliverNo varchar(30) not null default '',
    tDeliverMan varchar(50) not null default '',
    dDeliverDate timestamp,
    bSettled boolean not null default false
);

create table tBoxSale (
    iBoxSaleId serial primary key,
    tSubBranch varchar(50) not null,
    tBoxName varchar(50) not null default '',
    mMoney numeric(10,2) not null default 0,
    dSaleDate timestamp not null default now(),
    bSettled boolean not null default false
);

create sequence sDeliverNo;

insert into tSubBranch values
    ('01', '城中营业部', '3100001'),
    ('02', '城北营业部', '3100002'),
    ('03', '城南营业部', '3100003'),
    ('04', '城西营业部', '3100004');

insert into tFromUser (tFromName, tMobile, tPassword, tSubBranch, tSubBranchCode, bManager, tUserPower)
    values ('管理员', '13900000000', 'ems2026', '城南营业部', '03', true, '|M11|M21|M22|M31|');
