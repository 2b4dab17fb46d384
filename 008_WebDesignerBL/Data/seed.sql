-- Sample packages for the SQL Server stand-in (stubs/SqlServer), which provides readfile().
-- OrderPackage (XPDL 1.0) is stored in two versions; the highest is the one read and updated.
INSERT INTO xpdls (xpdlid, xpdlversion, xpdlcontent) VALUES ('OrderPackage', '1', readfile('OrderPackage.1.xpdl'));
INSERT INTO xpdls (xpdlid, xpdlversion, xpdlcontent) VALUES ('OrderPackage', '2', readfile('OrderPackage.2.xpdl'));
INSERT INTO xpdls (xpdlid, xpdlversion, xpdlcontent) VALUES ('HiringPackage', '1', readfile('HiringPackage.xpdl'));
