-- The eBay design templates, as the template management (Staging/EbayVorlagenVerwaltung, EbayHtmlTemplateRepository,
-- EbayHtmlTemplateTagRepository, TemplateVorschauTemplateTagRepository) writes them and the item form and the leecher read
-- them through ebay_vw_htmltemplate. The first commit names tEbayHTMLTemplate.Name, the view with kEbayHtmlTemplate,
-- cHtmlTemplateName, cTemplateSyteName, nDeleted and kEbayHtmlTemplateData, and the tags' cTagName; the rest is chosen, as
-- no file names it: the HTML's table tEbayHTMLTemplateData (cHtml), the upload mark nUploaded, the default template's mark nStandard (the design service's sync), the tags' table
-- tEbayHTMLTemplateTag and the custom texts' table tEbayHTMLTemplateEigenerText (cName, cText). This script creates
-- what a database lacks.

IF OBJECT_ID(N'dbo.tEbayHTMLTemplateData', N'U') IS NULL
    CREATE TABLE dbo.tEbayHTMLTemplateData (
        kEbayHtmlTemplateData INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
        cHtml NVARCHAR(MAX) NOT NULL);
IF OBJECT_ID(N'dbo.tEbayHTMLTemplate', N'U') IS NULL
    CREATE TABLE dbo.tEbayHTMLTemplate (
        kEbayHtmlTemplate INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
        Name NVARCHAR(255) NOT NULL,
        cTemplateSyteName NVARCHAR(255) NULL,
        kEbayHtmlTemplateData INT NULL,
        nDeleted BIT NOT NULL DEFAULT 0,
        nUploaded BIT NOT NULL DEFAULT 0);
IF COL_LENGTH(N'dbo.tEbayHTMLTemplate', N'nUploaded') IS NULL
    ALTER TABLE dbo.tEbayHTMLTemplate ADD nUploaded BIT NOT NULL DEFAULT 0;
IF COL_LENGTH(N'dbo.tEbayHTMLTemplate', N'nStandard') IS NULL
    ALTER TABLE dbo.tEbayHTMLTemplate ADD nStandard BIT NOT NULL DEFAULT 0;
IF OBJECT_ID(N'dbo.tEbayHTMLTemplateTag', N'U') IS NULL
    CREATE TABLE dbo.tEbayHTMLTemplateTag (
        kEbayHtmlTemplate INT NOT NULL,
        cTagName NVARCHAR(255) NOT NULL,
        PRIMARY KEY (kEbayHtmlTemplate, cTagName));
IF OBJECT_ID(N'dbo.tEbayHTMLTemplateEigenerText', N'U') IS NULL
    CREATE TABLE dbo.tEbayHTMLTemplateEigenerText (
        cName NVARCHAR(255) NOT NULL PRIMARY KEY,
        cText NVARCHAR(MAX) NOT NULL);
GO
IF OBJECT_ID(N'dbo.ebay_vw_htmltemplate', N'V') IS NULL
    EXEC(N'CREATE VIEW dbo.ebay_vw_htmltemplate AS
        SELECT kEbayHtmlTemplate, Name AS cHtmlTemplateName, cTemplateSyteName, nDeleted, ISNULL(kEbayHtmlTemplateData, 0) AS kEbayHtmlTemplateData
        FROM dbo.tEbayHTMLTemplate');
