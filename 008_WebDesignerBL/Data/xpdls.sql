-- Table of stored XPDL packages, one row per package version, read and written by DataGateway.
CREATE TABLE xpdls (
    xpdlid varchar(255) NOT NULL,
    xpdlversion varchar(10) NOT NULL,
    xpdlcontent image
);
