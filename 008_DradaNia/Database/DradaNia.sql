-- База данных программы «DradaNia» (Мастер корректировки начислений): таблицы подсистемы корректировки
-- начислений и 20 хранимых процедур, которые вызывает DradaNiaDataContext.
-- Процедуры изменения возвращают 0 при успехе, иначе 1 и текст ошибки в @ErrorMessage.
-- Выполняется в целевой базе данных (SQL Server 2005 и новее).

SET NOCOUNT ON;
GO

-- ---------------------------------------------------------------------------------------------------
-- Таблицы
-- ---------------------------------------------------------------------------------------------------

CREATE TABLE dbo.[DradaNia_Version] (
   Major int NOT NULL, Minor int NOT NULL, BuildNumber int NOT NULL, Revision int NOT NULL);
INSERT dbo.[DradaNia_Version] VALUES (2009, 11, 6, 8);

-- Причины корректировки.
CREATE TABLE dbo.[DradaNia_Cause] (
   Id uniqueidentifier NOT NULL CONSTRAINT PK_DradaNia_Cause PRIMARY KEY,
   Name nvarchar(100) NOT NULL CONSTRAINT UQ_DradaNia_Cause_Name UNIQUE,
   CountersRelated bit NOT NULL);

-- Типы документов корректировки.
CREATE TABLE dbo.[DradaNia_DocumentType] (
   Id uniqueidentifier NOT NULL CONSTRAINT PK_DradaNia_DocumentType PRIMARY KEY,
   Name nvarchar(100) NOT NULL CONSTRAINT UQ_DradaNia_DocumentType_Name UNIQUE);

-- Подключенные (активные) причины категории корректировки: процентная / влияющая на единицы.
CREATE TABLE dbo.[DradaNia_ActiveCause] (
   CauseId uniqueidentifier NOT NULL REFERENCES dbo.[DradaNia_Cause] (Id),
   Percental bit NOT NULL,
   AffectsUnits bit NOT NULL,
   CONSTRAINT PK_DradaNia_ActiveCause PRIMARY KEY (CauseId, Percental, AffectsUnits));

-- Типы документов, подключенные к причинам.
CREATE TABLE dbo.[DradaNia_CauseDocumentType] (
   CauseId uniqueidentifier NOT NULL REFERENCES dbo.[DradaNia_Cause] (Id),
   DocumentTypeId uniqueidentifier NOT NULL REFERENCES dbo.[DradaNia_DocumentType] (Id),
   CONSTRAINT PK_DradaNia_CauseDocumentType PRIMARY KEY (CauseId, DocumentTypeId));

-- Причины, применимые к услугам (код услуги из 4 символов).
CREATE TABLE dbo.[DradaNia_ServiceCause] (
   ServiceId char(4) NOT NULL,
   CauseId uniqueidentifier NOT NULL REFERENCES dbo.[DradaNia_Cause] (Id),
   CONSTRAINT PK_DradaNia_ServiceCause PRIMARY KEY (ServiceId, CauseId));
GO

-- ---------------------------------------------------------------------------------------------------
-- Подключение
-- ---------------------------------------------------------------------------------------------------

CREATE PROCEDURE dbo.[DradaNia:VerifyAppVersion] @Major int, @Minor int, @BuildNumber int, @Revision int AS
BEGIN
   IF EXISTS (SELECT * FROM dbo.[DradaNia_Version]
              WHERE Major = @Major AND Minor = @Minor AND BuildNumber = @BuildNumber AND Revision = @Revision)
      RETURN 0;
   RETURN 1;
END
GO

CREATE PROCEDURE dbo.[DradaNia:AcceptConnection] @UserName nvarchar(100) OUTPUT, @IsUserInSysadminRole bit OUTPUT AS
BEGIN
   SET @UserName = SUSER_SNAME();
   SET @IsUserInSysadminRole = CASE WHEN IS_SRVROLEMEMBER('sysadmin') = 1 THEN 1 ELSE 0 END;
   RETURN 0;
END
GO

-- ---------------------------------------------------------------------------------------------------
-- Чтение
-- ---------------------------------------------------------------------------------------------------

CREATE PROCEDURE dbo.[DradaNia:GetActiveCauses] @Percental bit, @AffectsUnits bit AS
   SELECT c.Id, c.Name, c.CountersRelated
   FROM dbo.[DradaNia_Cause] c JOIN dbo.[DradaNia_ActiveCause] a ON a.CauseId = c.Id
   WHERE a.Percental = @Percental AND a.AffectsUnits = @AffectsUnits
   ORDER BY c.Name;
GO

CREATE PROCEDURE dbo.[DradaNia:GetCandidateCauses] @Percental bit, @AffectsUnits bit AS
   SELECT c.Id, c.Name, c.CountersRelated
   FROM dbo.[DradaNia_Cause] c
   WHERE NOT EXISTS (SELECT * FROM dbo.[DradaNia_ActiveCause] a
                     WHERE a.CauseId = c.Id AND a.Percental = @Percental AND a.AffectsUnits = @AffectsUnits)
   ORDER BY c.Name;
GO

CREATE PROCEDURE dbo.[DradaNia:GetCauses] @ServiceId char(4), @Percental bit, @AffectsUnits bit AS
   SELECT c.Id, c.Name, CONVERT(char(36), c.Id) AS IdStr
   FROM dbo.[DradaNia_Cause] c
   JOIN dbo.[DradaNia_ActiveCause] a ON a.CauseId = c.Id AND a.Percental = @Percental AND a.AffectsUnits = @AffectsUnits
   JOIN dbo.[DradaNia_ServiceCause] s ON s.CauseId = c.Id AND s.ServiceId = @ServiceId
   ORDER BY c.Name;
GO

CREATE PROCEDURE dbo.[DradaNia:GetBoundDocumentTypes] @CauseId uniqueidentifier AS
   SELECT d.Id, d.Name, CONVERT(char(36), d.Id) AS IdStr
   FROM dbo.[DradaNia_DocumentType] d JOIN dbo.[DradaNia_CauseDocumentType] cd ON cd.DocumentTypeId = d.Id
   WHERE cd.CauseId = @CauseId
   ORDER BY d.Name;
GO

CREATE PROCEDURE dbo.[DradaNia:GetUnboundDocumentTypes] @CauseId uniqueidentifier AS
   SELECT d.Id, d.Name, CONVERT(char(36), d.Id) AS IdStr
   FROM dbo.[DradaNia_DocumentType] d
   WHERE NOT EXISTS (SELECT * FROM dbo.[DradaNia_CauseDocumentType] cd WHERE cd.CauseId = @CauseId AND cd.DocumentTypeId = d.Id)
   ORDER BY d.Name;
GO

-- Наименование принимается, если оно не занято другой причиной; возвращается нормализованным.
CREATE PROCEDURE dbo.[DradaNia:AcceptCauseName] @CauseId uniqueidentifier, @CauseName nvarchar(100) OUTPUT AS
BEGIN
   SET @CauseName = LTRIM(RTRIM(@CauseName));
   IF @CauseName = N'' OR EXISTS (SELECT * FROM dbo.[DradaNia_Cause] WHERE Name = @CauseName AND (@CauseId IS NULL OR Id <> @CauseId))
      RETURN 1;
   RETURN 0;
END
GO

CREATE PROCEDURE dbo.[DradaNia:AcceptDocumentTypeName] @DocumentTypeId uniqueidentifier, @DocumentTypeName nvarchar(100) OUTPUT AS
BEGIN
   SET @DocumentTypeName = LTRIM(RTRIM(@DocumentTypeName));
   IF @DocumentTypeName = N'' OR EXISTS (SELECT * FROM dbo.[DradaNia_DocumentType]
                                         WHERE Name = @DocumentTypeName AND (@DocumentTypeId IS NULL OR Id <> @DocumentTypeId))
      RETURN 1;
   RETURN 0;
END
GO

-- ---------------------------------------------------------------------------------------------------
-- Причины корректировки
-- ---------------------------------------------------------------------------------------------------

CREATE PROCEDURE dbo.[DradaNia:AddCause] @CauseId uniqueidentifier OUTPUT, @CauseName nvarchar(100), @CountersRelated bit,
   @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   IF EXISTS (SELECT * FROM dbo.[DradaNia_Cause] WHERE Name = @CauseName)
   BEGIN
      SET @ErrorMessage = N'Причина корректировки «' + @CauseName + N'» уже существует.';
      RETURN 1;
   END
   SET @CauseId = NEWID();
   INSERT dbo.[DradaNia_Cause] (Id, Name, CountersRelated) VALUES (@CauseId, @CauseName, @CountersRelated);
   RETURN 0;
END
GO

CREATE PROCEDURE dbo.[DradaNia:ModifyCause] @CauseId uniqueidentifier, @CauseName nvarchar(100), @CountersRelated bit,
   @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   IF NOT EXISTS (SELECT * FROM dbo.[DradaNia_Cause] WHERE Id = @CauseId)
   BEGIN
      SET @ErrorMessage = N'Причина корректировки не найдена.';
      RETURN 1;
   END
   IF EXISTS (SELECT * FROM dbo.[DradaNia_Cause] WHERE Name = @CauseName AND Id <> @CauseId)
   BEGIN
      SET @ErrorMessage = N'Причина корректировки «' + @CauseName + N'» уже существует.';
      RETURN 1;
   END
   UPDATE dbo.[DradaNia_Cause] SET Name = @CauseName, CountersRelated = @CountersRelated WHERE Id = @CauseId;
   RETURN 0;
END
GO

CREATE PROCEDURE dbo.[DradaNia:RemoveCause] @CauseId uniqueidentifier, @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   IF EXISTS (SELECT * FROM dbo.[DradaNia_ActiveCause] WHERE CauseId = @CauseId)
   BEGIN
      SET @ErrorMessage = N'Причина корректировки подключена: отключите ее перед удалением.';
      RETURN 1;
   END
   DELETE dbo.[DradaNia_CauseDocumentType] WHERE CauseId = @CauseId;
   DELETE dbo.[DradaNia_ServiceCause] WHERE CauseId = @CauseId;
   DELETE dbo.[DradaNia_Cause] WHERE Id = @CauseId;
   IF @@ROWCOUNT = 0
   BEGIN
      SET @ErrorMessage = N'Причина корректировки не найдена.';
      RETURN 1;
   END
   RETURN 0;
END
GO

CREATE PROCEDURE dbo.[DradaNia:IncludeCause] @CauseId uniqueidentifier, @Percental bit, @AffectsUnits bit,
   @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   IF EXISTS (SELECT * FROM dbo.[DradaNia_ActiveCause] WHERE CauseId = @CauseId AND Percental = @Percental AND AffectsUnits = @AffectsUnits)
   BEGIN
      SET @ErrorMessage = N'Причина корректировки уже подключена.';
      RETURN 1;
   END
   INSERT dbo.[DradaNia_ActiveCause] (CauseId, Percental, AffectsUnits) VALUES (@CauseId, @Percental, @AffectsUnits);
   RETURN 0;
END
GO

CREATE PROCEDURE dbo.[DradaNia:ExcludeCause] @CauseId uniqueidentifier, @Percental bit, @AffectsUnits bit,
   @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   DELETE dbo.[DradaNia_ActiveCause] WHERE CauseId = @CauseId AND Percental = @Percental AND AffectsUnits = @AffectsUnits;
   IF @@ROWCOUNT = 0
   BEGIN
      SET @ErrorMessage = N'Причина корректировки не подключена.';
      RETURN 1;
   END
   RETURN 0;
END
GO

-- ---------------------------------------------------------------------------------------------------
-- Типы документов корректировки
-- ---------------------------------------------------------------------------------------------------

CREATE PROCEDURE dbo.[DradaNia:AddDocumentType] @DocumentTypeId uniqueidentifier OUTPUT, @DocumentTypeName nvarchar(100),
   @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   IF EXISTS (SELECT * FROM dbo.[DradaNia_DocumentType] WHERE Name = @DocumentTypeName)
   BEGIN
      SET @ErrorMessage = N'Тип документа «' + @DocumentTypeName + N'» уже существует.';
      RETURN 1;
   END
   SET @DocumentTypeId = NEWID();
   INSERT dbo.[DradaNia_DocumentType] (Id, Name) VALUES (@DocumentTypeId, @DocumentTypeName);
   RETURN 0;
END
GO

CREATE PROCEDURE dbo.[DradaNia:ModifyDocumentType] @DocumentTypeId uniqueidentifier, @DocumentTypeName nvarchar(100),
   @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   IF EXISTS (SELECT * FROM dbo.[DradaNia_DocumentType] WHERE Name = @DocumentTypeName AND Id <> @DocumentTypeId)
   BEGIN
      SET @ErrorMessage = N'Тип документа «' + @DocumentTypeName + N'» уже существует.';
      RETURN 1;
   END
   UPDATE dbo.[DradaNia_DocumentType] SET Name = @DocumentTypeName WHERE Id = @DocumentTypeId;
   IF @@ROWCOUNT = 0
   BEGIN
      SET @ErrorMessage = N'Тип документа не найден.';
      RETURN 1;
   END
   RETURN 0;
END
GO

CREATE PROCEDURE dbo.[DradaNia:RemoveDocumentType] @DocumentTypeId uniqueidentifier, @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   IF EXISTS (SELECT * FROM dbo.[DradaNia_CauseDocumentType] WHERE DocumentTypeId = @DocumentTypeId)
   BEGIN
      SET @ErrorMessage = N'Тип документа подключен к причинам корректировки: отключите его перед удалением.';
      RETURN 1;
   END
   DELETE dbo.[DradaNia_DocumentType] WHERE Id = @DocumentTypeId;
   IF @@ROWCOUNT = 0
   BEGIN
      SET @ErrorMessage = N'Тип документа не найден.';
      RETURN 1;
   END
   RETURN 0;
END
GO

CREATE PROCEDURE dbo.[DradaNia:BindDocumentType] @CauseId uniqueidentifier, @DocumentTypeId uniqueidentifier,
   @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   IF EXISTS (SELECT * FROM dbo.[DradaNia_CauseDocumentType] WHERE CauseId = @CauseId AND DocumentTypeId = @DocumentTypeId)
   BEGIN
      SET @ErrorMessage = N'Тип документа уже подключен к причине корректировки.';
      RETURN 1;
   END
   INSERT dbo.[DradaNia_CauseDocumentType] (CauseId, DocumentTypeId) VALUES (@CauseId, @DocumentTypeId);
   RETURN 0;
END
GO

CREATE PROCEDURE dbo.[DradaNia:AddCauseDoctypeCorrespondence] @CauseId uniqueidentifier, @DocumentTypeId uniqueidentifier,
   @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   DECLARE @Result int;
   EXEC @Result = dbo.[DradaNia:BindDocumentType] @CauseId, @DocumentTypeId, @ErrorMessage OUTPUT;
   RETURN @Result;
END
GO

CREATE PROCEDURE dbo.[DradaNia:UnbindDocumentType] @CauseId uniqueidentifier, @DocumentTypeId uniqueidentifier,
   @ErrorMessage nvarchar(512) OUTPUT AS
BEGIN
   SET @ErrorMessage = NULL;
   DELETE dbo.[DradaNia_CauseDocumentType] WHERE CauseId = @CauseId AND DocumentTypeId = @DocumentTypeId;
   IF @@ROWCOUNT = 0
   BEGIN
      SET @ErrorMessage = N'Тип документа не подключен к причине корректировки.';
      RETURN 1;
   END
   RETURN 0;
END
GO
