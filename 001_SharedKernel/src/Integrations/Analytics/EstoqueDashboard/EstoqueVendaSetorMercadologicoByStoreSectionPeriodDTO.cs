/*
 * Immutable row pairing a SetorMercadologicoId and Descricao with the decimals Quantidade and
 * VendaLiquida.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard;

public record EstoqueVendaSetorMercadologicoByStoreSectionPeriodDTO(int SetorMercadologicoId, string Descricao,
    decimal Quantidade, decimal VendaLiquida);
