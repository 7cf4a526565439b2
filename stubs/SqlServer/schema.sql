-- SQL Server の代用品 (stubs/SqlServer) 用のスキーマ: プログラムが読む表と列だけ。
-- どのデータベースに流しても全部の表ができる (使わない表は空のまま)。例:
--   sqlite3 data/FLOWERS_CONTROLDB.db < stubs/SqlServer/schema.sql
-- 表の置き場所: FLOWERS_CONTROLDB = env_mst, sikibetu_mst, kanri / RISEIDB = risei, ryousyuu, riseisetup /
-- PATIENTDB = patient, patmanage, patkinyuu, kinyuu_mst, kinyuu_siten_mst, kyotakusien_rireki /
-- 個別DB (TANPOPODB など) = kanri_mst / SOCRESRCDB = resource_mst, chiikikubun_rireki /
-- HOKENMASTERDB = codefile_mst, chiikikubun_mst, chiikikubun_price_mst

create table env_mst (
    renban int, env_used char(1), systemid char(2), envname nvarchar(50),
    datasource_name_1 varchar(50), database_name_1 varchar(128), sql_servername_1 varchar(128), sql_userid_1 varchar(128), sql_password_1 varchar(128),
    datasource_name_2 varchar(50), database_name_2 varchar(128), sql_servername_2 varchar(128), sql_userid_2 varchar(128), sql_password_2 varchar(128),
    datasource_name_3 varchar(50), database_name_3 varchar(128), sql_servername_3 varchar(128), sql_userid_3 varchar(128), sql_password_3 varchar(128),
    datasource_name_4 varchar(50), database_name_4 varchar(128), sql_servername_4 varchar(128), sql_userid_4 varchar(128), sql_password_4 varchar(128),
    datasource_name_5 varchar(50), database_name_5 varchar(128), sql_servername_5 varchar(128), sql_userid_5 varchar(128), sql_password_5 varchar(128),
    datasource_name_6 varchar(50), database_name_6 varchar(128), sql_servername_6 varchar(128), sql_userid_6 varchar(128), sql_password_6 varchar(128),
    datasource_name_7 varchar(50), database_name_7 varchar(128), sql_servername_7 varchar(128), sql_userid_7 varchar(128), sql_password_7 varchar(128),
    datasource_name_8 varchar(50), database_name_8 varchar(128), sql_servername_8 varchar(128), sql_userid_8 varchar(128), sql_password_8 varchar(128),
    datasource_name_9 varchar(50), database_name_9 varchar(128), sql_servername_9 varchar(128), sql_userid_9 varchar(128), sql_password_9 varchar(128),
    datasource_name_10 varchar(50), database_name_10 varchar(128), sql_servername_10 varchar(128), sql_userid_10 varchar(128), sql_password_10 varchar(128),
    datasource_name_11 varchar(50), database_name_11 varchar(128), sql_servername_11 varchar(128), sql_userid_11 varchar(128), sql_password_11 varchar(128),
    datasource_name_12 varchar(50), database_name_12 varchar(128), sql_servername_12 varchar(128), sql_userid_12 varchar(128), sql_password_12 varchar(128)
);
create table sikibetu_mst (systemid char(2), sql_servername varchar(128), kobetu_dbname varchar(128), service_id char(2), j_sikibetu varchar(10));
create table kanri (renban int);

create table risei (
    csid varchar(10), seidate varchar(8), seino varchar(10), seipage char(2), sdate varchar(8), edate varchar(8),
    service_id char(2), systemid char(2), sougoukei int, sriyoudate varchar(8), eriyoudate varchar(8),
    riyouzen varchar(31), riyou varchar(31),
    koumei01 nvarchar(100), tanka01 varchar(20), suuryo01 varchar(20), tani01 nvarchar(20), kingaku01 varchar(20), yobi01 varchar(10),
    koumei02 nvarchar(100), tanka02 varchar(20), suuryo02 varchar(20), tani02 nvarchar(20), kingaku02 varchar(20), yobi02 varchar(10),
    koumei03 nvarchar(100), tanka03 varchar(20), suuryo03 varchar(20), tani03 nvarchar(20), kingaku03 varchar(20), yobi03 varchar(10),
    koumei04 nvarchar(100), tanka04 varchar(20), suuryo04 varchar(20), tani04 nvarchar(20), kingaku04 varchar(20), yobi04 varchar(10),
    koumei05 nvarchar(100), tanka05 varchar(20), suuryo05 varchar(20), tani05 nvarchar(20), kingaku05 varchar(20), yobi05 varchar(10),
    koumei06 nvarchar(100), tanka06 varchar(20), suuryo06 varchar(20), tani06 nvarchar(20), kingaku06 varchar(20), yobi06 varchar(10),
    koumei07 nvarchar(100), tanka07 varchar(20), suuryo07 varchar(20), tani07 nvarchar(20), kingaku07 varchar(20), yobi07 varchar(10),
    koumei08 nvarchar(100), tanka08 varchar(20), suuryo08 varchar(20), tani08 nvarchar(20), kingaku08 varchar(20), yobi08 varchar(10),
    koumei09 nvarchar(100), tanka09 varchar(20), suuryo09 varchar(20), tani09 nvarchar(20), kingaku09 varchar(20), yobi09 varchar(10),
    koumei10 nvarchar(100), tanka10 varchar(20), suuryo10 varchar(20), tani10 nvarchar(20), kingaku10 varchar(20), yobi10 varchar(10),
    koumei11 nvarchar(100), tanka11 varchar(20), suuryo11 varchar(20), tani11 nvarchar(20), kingaku11 varchar(20), yobi11 varchar(10),
    koumei12 nvarchar(100), tanka12 varchar(20), suuryo12 varchar(20), tani12 nvarchar(20), kingaku12 varchar(20), yobi12 varchar(10),
    koumei13 nvarchar(100), tanka13 varchar(20), suuryo13 varchar(20), tani13 nvarchar(20), kingaku13 varchar(20), yobi13 varchar(10),
    koumei14 nvarchar(100), tanka14 varchar(20), suuryo14 varchar(20), tani14 nvarchar(20), kingaku14 varchar(20), yobi14 varchar(10),
    koumei15 nvarchar(100), tanka15 varchar(20), suuryo15 varchar(20), tani15 nvarchar(20), kingaku15 varchar(20), yobi15 varchar(10),
    koumei16 nvarchar(100), tanka16 varchar(20), suuryo16 varchar(20), tani16 nvarchar(20), kingaku16 varchar(20), yobi16 varchar(10),
    koumei17 nvarchar(100), tanka17 varchar(20), suuryo17 varchar(20), tani17 nvarchar(20), kingaku17 varchar(20), yobi17 varchar(10),
    koumei18 nvarchar(100), tanka18 varchar(20), suuryo18 varchar(20), tani18 nvarchar(20), kingaku18 varchar(20), yobi18 varchar(10),
    koumei19 nvarchar(100), tanka19 varchar(20), suuryo19 varchar(20), tani19 nvarchar(20), kingaku19 varchar(20), yobi19 varchar(10),
    koumei20 nvarchar(100), tanka20 varchar(20), suuryo20 varchar(20), tani20 nvarchar(20), kingaku20 varchar(20), yobi20 varchar(10),
    koumei21 nvarchar(100), tanka21 varchar(20), suuryo21 varchar(20), tani21 nvarchar(20), kingaku21 varchar(20), yobi21 varchar(10),
    koumei22 nvarchar(100), tanka22 varchar(20), suuryo22 varchar(20), tani22 nvarchar(20), kingaku22 varchar(20), yobi22 varchar(10),
    koumei23 nvarchar(100), tanka23 varchar(20), suuryo23 varchar(20), tani23 nvarchar(20), kingaku23 varchar(20), yobi23 varchar(10),
    koumei24 nvarchar(100), tanka24 varchar(20), suuryo24 varchar(20), tani24 nvarchar(20), kingaku24 varchar(20), yobi24 varchar(10),
    koumei25 nvarchar(100), tanka25 varchar(20), suuryo25 varchar(20), tani25 nvarchar(20), kingaku25 varchar(20), yobi25 varchar(10),
    koumei26 nvarchar(100), tanka26 varchar(20), suuryo26 varchar(20), tani26 nvarchar(20), kingaku26 varchar(20), yobi26 varchar(10),
    koumei27 nvarchar(100), tanka27 varchar(20), suuryo27 varchar(20), tani27 nvarchar(20), kingaku27 varchar(20), yobi27 varchar(10),
    koumei28 nvarchar(100), tanka28 varchar(20), suuryo28 varchar(20), tani28 nvarchar(20), kingaku28 varchar(20), yobi28 varchar(10),
    koumei29 nvarchar(100), tanka29 varchar(20), suuryo29 varchar(20), tani29 nvarchar(20), kingaku29 varchar(20), yobi29 varchar(10),
    koumei30 nvarchar(100), tanka30 varchar(20), suuryo30 varchar(20), tani30 nvarchar(20), kingaku30 varchar(20), yobi30 varchar(10)
);
create table ryousyuu (
    csid varchar(10), seiyymm varchar(6), seino varchar(10), seipage char(2), serviceid char(2), service_type char(2),
    kaigo_yobou char(1), systemid char(2), sdate varchar(8), edate varchar(8), sougoukei int, iryoukoujo int,
    splan_jname nvarchar(100),
    koumei01 nvarchar(100), tanka01 varchar(20), suuryo01 varchar(20), tani01 nvarchar(20), kingaku01 varchar(20),
    koumei02 nvarchar(100), tanka02 varchar(20), suuryo02 varchar(20), tani02 nvarchar(20), kingaku02 varchar(20),
    koumei03 nvarchar(100), tanka03 varchar(20), suuryo03 varchar(20), tani03 nvarchar(20), kingaku03 varchar(20),
    koumei04 nvarchar(100), tanka04 varchar(20), suuryo04 varchar(20), tani04 nvarchar(20), kingaku04 varchar(20),
    koumei05 nvarchar(100), tanka05 varchar(20), suuryo05 varchar(20), tani05 nvarchar(20), kingaku05 varchar(20),
    koumei06 nvarchar(100), tanka06 varchar(20), suuryo06 varchar(20), tani06 nvarchar(20), kingaku06 varchar(20),
    koumei07 nvarchar(100), tanka07 varchar(20), suuryo07 varchar(20), tani07 nvarchar(20), kingaku07 varchar(20),
    koumei08 nvarchar(100), tanka08 varchar(20), suuryo08 varchar(20), tani08 nvarchar(20), kingaku08 varchar(20),
    koumei09 nvarchar(100), tanka09 varchar(20), suuryo09 varchar(20), tani09 nvarchar(20), kingaku09 varchar(20),
    koumei10 nvarchar(100), tanka10 varchar(20), suuryo10 varchar(20), tani10 nvarchar(20), kingaku10 varchar(20),
    koumei11 nvarchar(100), tanka11 varchar(20), suuryo11 varchar(20), tani11 nvarchar(20), kingaku11 varchar(20),
    koumei12 nvarchar(100), tanka12 varchar(20), suuryo12 varchar(20), tani12 nvarchar(20), kingaku12 varchar(20),
    koumei13 nvarchar(100), tanka13 varchar(20), suuryo13 varchar(20), tani13 nvarchar(20), kingaku13 varchar(20),
    koumei14 nvarchar(100), tanka14 varchar(20), suuryo14 varchar(20), tani14 nvarchar(20), kingaku14 varchar(20),
    koumei15 nvarchar(100), tanka15 varchar(20), suuryo15 varchar(20), tani15 nvarchar(20), kingaku15 varchar(20),
    koumei16 nvarchar(100), tanka16 varchar(20), suuryo16 varchar(20), tani16 nvarchar(20), kingaku16 varchar(20),
    koumei17 nvarchar(100), tanka17 varchar(20), suuryo17 varchar(20), tani17 nvarchar(20), kingaku17 varchar(20),
    koumei18 nvarchar(100), tanka18 varchar(20), suuryo18 varchar(20), tani18 nvarchar(20), kingaku18 varchar(20),
    koumei19 nvarchar(100), tanka19 varchar(20), suuryo19 varchar(20), tani19 nvarchar(20), kingaku19 varchar(20),
    koumei20 nvarchar(100), tanka20 varchar(20), suuryo20 varchar(20), tani20 nvarchar(20), kingaku20 varchar(20),
    koumei21 nvarchar(100), tanka21 varchar(20), suuryo21 varchar(20), tani21 nvarchar(20), kingaku21 varchar(20),
    koumei22 nvarchar(100), tanka22 varchar(20), suuryo22 varchar(20), tani22 nvarchar(20), kingaku22 varchar(20),
    koumei23 nvarchar(100), tanka23 varchar(20), suuryo23 varchar(20), tani23 nvarchar(20), kingaku23 varchar(20),
    koumei24 nvarchar(100), tanka24 varchar(20), suuryo24 varchar(20), tani24 nvarchar(20), kingaku24 varchar(20),
    koumei25 nvarchar(100), tanka25 varchar(20), suuryo25 varchar(20), tani25 nvarchar(20), kingaku25 varchar(20),
    koumei26 nvarchar(100), tanka26 varchar(20), suuryo26 varchar(20), tani26 nvarchar(20), kingaku26 varchar(20),
    koumei27 nvarchar(100), tanka27 varchar(20), suuryo27 varchar(20), tani27 nvarchar(20), kingaku27 varchar(20),
    koumei28 nvarchar(100), tanka28 varchar(20), suuryo28 varchar(20), tani28 nvarchar(20), kingaku28 varchar(20),
    koumei29 nvarchar(100), tanka29 varchar(20), suuryo29 varchar(20), tani29 nvarchar(20), kingaku29 varchar(20),
    koumei30 nvarchar(100), tanka30 varchar(20), suuryo30 varchar(20), tani30 nvarchar(20), kingaku30 varchar(20),
    yobi01_10 varchar(100), yobi11_20 varchar(100), yobi21_30 varchar(100)
);
create table riseisetup (service_type char(2), code varchar(5), naiyou nvarchar(100));

create table patient (
    csid varchar(10), yomi nvarchar(50), name nvarchar(50), post varchar(8), address nvarchar(200),
    fname1 nvarchar(50), fpost1 varchar(8), faddress1 nvarchar(200), fseikyu1 char(1),
    fname2 nvarchar(50), fpost2 varchar(8), faddress2 nvarchar(200), fseikyu2 char(1),
    fname3 nvarchar(50), fpost3 varchar(8), faddress3 nvarchar(200), fseikyu3 char(1),
    fname4 nvarchar(50), fpost4 varchar(8), faddress4 nvarchar(200), fseikyu4 char(1),
    fname5 nvarchar(50), fpost5 varchar(8), faddress5 nvarchar(200), fseikyu5 char(1),
    fname6 nvarchar(50), fpost6 varchar(8), faddress6 nvarchar(200), fseikyu6 char(1),
    fname7 nvarchar(50), fpost7 varchar(8), faddress7 nvarchar(200), fseikyu7 char(1)
);
create table patmanage (csid varchar(10), systemname char(2), networkid varchar(10), syspatid varchar(10));
create table patkinyuu (csid varchar(10), kinyuucode varchar(10), syubetu char(1), kouzano varchar(7), yomi nvarchar(30));
create table kinyuu_mst (code varchar(10), yomi nvarchar(30), kinyuucode varchar(4));
create table kinyuu_siten_mst (scode varchar(10), sitenyomi nvarchar(30), sitencode varchar(3), kinyuucode varchar(4));
create table kyotakusien_rireki (csid varchar(10), num char(1), sdate varchar(8), edate varchar(8), kaigoyobou char(1), jigyoname nvarchar(100));

create table kanri_mst (networkid varchar(10), code char(1));

create table resource_mst (code varchar(10));
create table chiikikubun_rireki (code varchar(10), sdate varchar(8), edate varchar(8), chiikikubun varchar(2));

create table codefile_mst (code_type_no varchar(4), code varchar(10), tekiyo_stdate varchar(8), tekiyo_eddate varchar(8), code_name nvarchar(100));
create table chiikikubun_mst (code varchar(2), yuukou_sdate varchar(8), yuukou_edate varchar(8), name nvarchar(20));
create table chiikikubun_price_mst (code varchar(2), servicetype char(2), yuukou_sdate varchar(8), yuukou_edate varchar(8), bunshi varchar(4));
