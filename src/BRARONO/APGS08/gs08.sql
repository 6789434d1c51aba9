create table mesgs08h (contract_no varchar(20) not null primary key, remark varchar(100));
create table mesgs08d1 (cont_no varchar(20) not null, el_no int not null, remark varchar(100), primary key (cont_no, el_no));
create table mesgs08d2 (cont_no varchar(20) not null, el_no int not null, remark varchar(100), primary key (cont_no, el_no));
create table mesgs08d3 (cont_no varchar(20) not null, el_no int not null, remark varchar(100), primary key (cont_no, el_no));
create view vw_gs08h as select * from mesgs08h;
create view vw_gs08d1 as select * from mesgs08d1;
create view vw_gs08d2 as select * from mesgs08d2;
create view vw_gs08d3 as select * from mesgs08d3;
