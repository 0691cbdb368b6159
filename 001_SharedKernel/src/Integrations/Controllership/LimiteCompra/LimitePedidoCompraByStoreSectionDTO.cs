/*
 * Positional record holding one decimal ValorLiquido per LojaId and SetorMercadologicoId pair,
 * with no date.
 */
namespace SharedKernel.Integrations.Controllership.LimiteCompra;

public record LimitePedidoCompraByStoreSectionDTO(
    int LojaId,
    int SetorMercadologicoId,
    decimal ValorLiquido
);
