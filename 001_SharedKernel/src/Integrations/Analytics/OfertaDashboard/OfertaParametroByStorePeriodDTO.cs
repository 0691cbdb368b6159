using System;

namespace SharedKernel.Integrations.Analytics.OfertaDashboard;

/// <summary>
/// DTO que representa os parâmetros de oferta de um produto em uma loja específica.
/// </summary>
public record OfertaParametroByStorePeriodDTO(
    int ProdutoId,
    DateOnly DataInicio,
    DateOnly DataTermino,
    decimal PrecoOferta,
    decimal PrecoNormal
);
