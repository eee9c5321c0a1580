CREATE TABLE IF NOT EXISTS QVLTemplateMapping
(
    OperationCode VARCHAR(50),
    GroupCode VARCHAR(50),
    UserId VARCHAR(50),
    TemplateId VARCHAR(50),
    TemplateType VARCHAR(50),
    ExchangeCode VARCHAR(50)
);

DROP PROCEDURE IF EXISTS stp_GetQVLTemplateMapping;
CREATE PROCEDURE stp_GetQVLTemplateMapping()
    SELECT OperationCode, GroupCode, UserId, TemplateId, TemplateType, ExchangeCode FROM QVLTemplateMapping;
