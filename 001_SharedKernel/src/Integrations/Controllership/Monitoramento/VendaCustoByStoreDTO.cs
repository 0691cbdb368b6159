/*
 * Immutable positional records holding decimal sale and cost figures keyed by LojaId, compared by
 * value.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaCustoByStoreDTO(int LojaId, decimal VendaLiquida, decimal VendaComOferta,
    decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);

/// <summary>
/// Drops VendaComOferta; otherwise matches VendaCustoByStoreDTO.
/// </summary>
public record VendaCustoByStoreResumeDTO(int LojaId, decimal VendaLiquida,
    decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
