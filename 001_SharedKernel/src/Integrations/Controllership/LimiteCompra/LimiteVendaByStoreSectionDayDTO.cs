/*
 * Pairs LojaId, Data and SetorMercadologicoId with one decimal VendaLiquida, as an immutable
 * record compared by value.
 */
namespace SharedKernel.Integrations.Controllership.LimiteCompra;

public record LimiteVendaByStoreSectionDayDTO(int LojaId, DateOnly Data, int SetorMercadologicoId, decimal VendaLiquida);
