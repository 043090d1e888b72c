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

INSERT INTO his_orders(PATIENT_ID,VISIT_ID,ORDER_SN,ORDER_CLASS,ORDER_TEXT,ORDER_CODE,START_DATE_TIME) VALUES ('P000001', 1, '2026120001', 'F', '阑尾切除术', 'F001', TO_DATE('2026-12-02 08:00:00', 'YYYY-MM-DD HH24:MI:SS'));
INSERT INTO his_orders(PATIENT_ID,VISIT_ID,ORDER_SN,ORDER_CLASS,ORDER_TEXT,ORDER_CODE,START_DATE_TIME) VALUES ('P000001', 1, '2026120002', 'F', '腹腔镜探查术', 'F002', TO_DATE('2026-12-02 08:10:00', 'YYYY-MM-DD HH24:MI:SS'));

INSERT INTO dept_dict VALUES ('0201', '检验科', 'JYK', 3);
INSERT INTO dept_dict VALUES ('0301', '放射科', 'FSK', 4);
INSERT INTO dept_dict VALUES ('0302', '超声科', 'CSK', 5);

INSERT INTO emrcpoe_dict_detail VALUES ('BODYPART', '01', '胸部', 'XB', 1);
INSERT INTO emrcpoe_dict_detail VALUES ('BODYPART', '02', '头部', 'TB', 2);
INSERT INTO emrcpoe_dict_detail VALUES ('BODYPART', '03', '腹部', 'FB', 3);

INSERT INTO lab_sheet_master VALUES ('L01', NULL, '血液检查', 'XYJC');
INSERT INTO lab_sheet_master VALUES ('L0101', 'L01', '血常规', 'XCG');
INSERT INTO lab_sheet_master VALUES ('L02', NULL, '生化检查', 'SHJC');
INSERT INTO lab_sheet_master VALUES ('L0201', 'L02', '肝功能', 'GGN');
INSERT INTO lab_sheet_items VALUES ('L0101', 'JY001', '血常规五分类', 'XCGWFL', '0201', '静脉血', '01', 'V1', 'Y001', '0');
INSERT INTO lab_sheet_items VALUES ('L0101', 'JY002', '网织红细胞计数', 'WZHXB', '0201', '静脉血', '01', 'V1', 'Y002', '0');
INSERT INTO lab_sheet_items VALUES ('L0201', 'JY003', '丙氨酸氨基转移酶', 'BAS', '0201', '血清', '02', 'V2', 'Y003', '0');

INSERT INTO exam_class_dict VALUES ('FS', '普通放射', 'PTFS');
INSERT INTO exam_class_dict VALUES ('CT', 'CT', 'CT');
INSERT INTO exam_class_dict VALUES ('CS', '超声多普勒', 'CSDPL');
INSERT INTO exam_item_dict VALUES ('FS', 'FS01', 'FS001', '胸部正位片', 'XBZWP', '0301', 'E001');
INSERT INTO exam_item_dict VALUES ('CT', 'CT01', 'CT001', '头颅CT平扫', 'TLCTPS', '0301', 'E002');
INSERT INTO exam_item_dict VALUES ('CS', 'CS01', 'CS001', '腹部彩超', 'FBCC', '0302', 'E003');

INSERT INTO menu_dict VALUES (1, '术前常规', '手术前检查', 'SQCG', '0101', 'D001');
INSERT INTO menu_detail VALUES (1, 'JY001', 'L01', '检验', '血常规五分类', '血液检查', NULL, '');
INSERT INTO menu_detail VALUES (1, 'FS001', 'FS', '检查', '胸部正位片', '普通放射', NULL, '胸部');
INSERT INTO menu_dict VALUES (2, '肝功能套餐', '全院通用', 'GGNTC', '*', 'D001');
INSERT INTO menu_detail VALUES (2, 'JY003', 'L02', '检验', '丙氨酸氨基转移酶', '生化检查', NULL, '');

INSERT INTO emrcpoe_dict_detail VALUES ('SAMPLE', '01', '静脉血', 'JMX', 1);
INSERT INTO emrcpoe_dict_detail VALUES ('SAMPLE', '02', '血清', 'XQ', 2);
INSERT INTO emrcpoe_dict_detail VALUES ('SAMPLE', '03', '尿液', 'NY', 3);

INSERT INTO exam_subclass_dict VALUES ('FS01', '胸部平片', 'XBPP');
INSERT INTO exam_subclass_dict VALUES ('CT01', '头颅CT', 'TLCT');
INSERT INTO exam_subclass_dict VALUES ('CS01', '腹部超声', 'FBCS');

INSERT INTO his_price_detail VALUES ('Y001', '血细胞分析', 20, 1);
INSERT INTO his_price_detail VALUES ('Y001', '采血费', 3.5, 1);
INSERT INTO his_price_detail VALUES ('Y002', '网织红细胞计数', 12, 1);
INSERT INTO his_price_detail VALUES ('Y003', '丙氨酸氨基转移酶测定', 5, 1);
INSERT INTO his_price_detail VALUES ('E001', '数字化摄影(DR)', 60, 1);
INSERT INTO his_price_detail VALUES ('E001', '胶片', 15, 2);
INSERT INTO his_price_detail VALUES ('E002', 'CT平扫', 180, 1);
INSERT INTO his_price_detail VALUES ('E003', '彩色多普勒超声', 120, 1);

INSERT INTO pat_master_index VALUES ('P000002', '李四', '女', TO_DATE('1985-09-20 00:00:00', 'YYYY-MM-DD HH24:MI:SS'), '100002',
  '江苏苏州', '职工', '苏州市人民路2号', '215000', '0512-7654321', '320500198509200022');
INSERT INTO pat_visit VALUES ('P000002', 1, TO_DATE('2026-11-01 10:00:00', 'YYYY-MM-DD HH24:MI:SS'), TO_DATE('2026-11-10 09:00:00', 'YYYY-MM-DD HH24:MI:SS'),
  '0101', '0111', 6, 'D001', '自费', '腹股沟疝');
