-- Sample data of the HIS stand-ins, used by the README's start.
INSERT INTO dept_dict VALUES ('0101', '普外科', 'PWK', 1);
INSERT INTO dept_dict VALUES ('0111', '普外一病区', 'PWYBQ', 2);

INSERT INTO users VALUES ('D001', '李医生', '0101', 'LYS');
INSERT INTO users VALUES ('D002', '王医生', '0101', 'WYS');

INSERT INTO pat_master_index VALUES ('P000001', '张三', '男', TO_DATE('1970-05-12 00:00:00', 'YYYY-MM-DD HH24:MI:SS'), '100001',
  '江苏南京', '职工', '南京市中山路1号', '210000', '025-12345678', '320100197005120011');
INSERT INTO pat_visit VALUES ('P000001', 1, TO_DATE('2026-12-01 09:30:00', 'YYYY-MM-DD HH24:MI:SS'), NULL, '0101', '0111', 5, 'D001', '医保', '急性阑尾炎');
INSERT INTO bed_rec VALUES ('0111', 5, '5床', '502');

INSERT INTO emrcpoe_dict_detail VALUES ('OPERATIONGROUP', '1', '一组', 'YZ', 1);
INSERT INTO emrcpoe_dict_detail VALUES ('OPERATIONGROUP', '2', '二组', 'EZ', 2);
INSERT INTO emrcpoe_dict_detail VALUES ('SEQUENCE', '1', '第一台', 'DYT', 1);
INSERT INTO emrcpoe_dict_detail VALUES ('SEQUENCE', '2', '第二台', 'DET', 2);
INSERT INTO emrcpoe_dict_detail VALUES ('DIAGNOSIS', 'K35', '急性阑尾炎', 'JXLWY', 1);
INSERT INTO emrcpoe_dict_detail VALUES ('DIAGNOSIS', 'K80', '胆囊结石', 'DNJS', 2);
INSERT INTO emrcpoe_dict_detail VALUES ('OPERATION', '47.01', '腹腔镜阑尾切除术', 'FQJLWQCS', 1);
INSERT INTO emrcpoe_dict_detail VALUES ('OPERATION', '51.23', '腹腔镜胆囊切除术', 'FQJDNQCS', 2);
INSERT INTO emrcpoe_dict_detail VALUES ('ANESTHESIAMETHOD', '1', '全身麻醉', 'QSMZ', 1);
INSERT INTO emrcpoe_dict_detail VALUES ('ANESTHESIAMETHOD', '2', '硬膜外麻醉', 'YMWMZ', 2);

INSERT INTO his_orders VALUES ('P000001', 1, '2026120001', 'F', '阑尾切除术', 'F001', TO_DATE('2026-12-02 08:00:00', 'YYYY-MM-DD HH24:MI:SS'));
INSERT INTO his_orders VALUES ('P000001', 1, '2026120002', 'F', '腹腔镜探查术', 'F002', TO_DATE('2026-12-02 08:10:00', 'YYYY-MM-DD HH24:MI:SS'));
