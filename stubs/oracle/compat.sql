-- Stand-in for the HIS Oracle server: the Oracle function that MariaDB's Oracle mode lacks.
DELIMITER //
CREATE OR REPLACE FUNCTION TO_DATE(s VARCHAR2, f VARCHAR2) RETURN DATE DETERMINISTIC AS
BEGIN
  RETURN STR_TO_DATE(s, '%Y-%m-%d %H:%i:%s');
END;
//
DELIMITER ;
