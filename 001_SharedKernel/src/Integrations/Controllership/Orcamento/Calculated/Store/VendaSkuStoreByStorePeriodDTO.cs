/*
 * Immutable two-integer record; instances with equal LojaId and SKU compare equal.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

public record VendaSkuStoreByStorePeriodDTO(
    int LojaId,
    int SKU);
