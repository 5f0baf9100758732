-- Tables of the program, with the columns that ReflectiveQueryCreator.CreateTable writes for
-- CarpetaAlritro, ClienteAlritro and ParamsCargaManual.
CREATE TABLE [dbo].[CaratulaAlritro] (
    [Destinacion] [NVARCHAR](1000),
    [CuitCliente] [NVARCHAR](1000),
    [Fecha] [DATETIME],
    [MedioTransporte] [NVARCHAR](1000),
    [Referencia] [NVARCHAR](1000),
    [RefCliente] [NVARCHAR](1000),
    [Bultos] [NVARCHAR](1000),
    [MatriculaMedioTransporte] [NVARCHAR](1000),
    [Documento] [NVARCHAR](1000),
    [PesoBruto] [NVARCHAR](1000)
);

CREATE TABLE [dbo].[ClienteAlritro] (
    [Nombre] [NVARCHAR](1000),
    [Cuit] [NVARCHAR](1000),
    [Domicilio] [NVARCHAR](1000),
    [Localidad] [NVARCHAR](1000),
    [CodigoPostal] [NVARCHAR](1000),
    [CondicionIVA] [NVARCHAR](1000)
);

CREATE TABLE [dbo].[Remito_Params] (
    [Destinacion] [NVARCHAR](1000),
    [NombreCliente] [NVARCHAR](1000),
    [CuitCliente] [NVARCHAR](1000),
    [FechaCaratula] [NVARCHAR](1000),
    [FechaVencimiento] [NVARCHAR](1000),
    [PesoBrutoCaratula] [NVARCHAR](1000),
    [Interno] [NVARCHAR](1000),
    [Transportista] [NVARCHAR](1000),
    [Chofer] [NVARCHAR](1000),
    [Patente] [NVARCHAR](1000),
    [Precinto] [NVARCHAR](1000),
    [CAINro] [NVARCHAR](1000),
    [DNI] [NVARCHAR](1000),
    [NRef] [NVARCHAR](1000),
    [VRef] [NVARCHAR](1000),
    [CondIVACliente] [NVARCHAR](1000),
    [MedioTransporte] [NVARCHAR](1000),
    [DocumentoTransporte] [NVARCHAR](1000),
    [ArrSal] [NVARCHAR](1000),
    [Bultos] [NVARCHAR](1000),
    [ContenidoBultos] [NVARCHAR](1000),
    [DomicilioDeEntrega] [NVARCHAR](1000),
    [DestinoFinal] [NVARCHAR](1000),
    [CUITTransportista] [NVARCHAR](1000),
    [TractorChapa] [NVARCHAR](1000),
    [TituloRemito] [NVARCHAR](1000),
    [FechaRemito] [NVARCHAR](1000),
    [ImgPath] [NVARCHAR](1000),
    [Referencia] [NVARCHAR](1000),
    [PdfDefaultPath] [NVARCHAR](1000),
    [NroRemito] [NVARCHAR](1000),
    [NroContenedor] [NVARCHAR](1000)
);
