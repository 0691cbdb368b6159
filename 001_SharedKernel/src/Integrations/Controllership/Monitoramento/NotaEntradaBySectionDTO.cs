/*
 * Immutable positional record holding an integer id, a description string and a decimal total.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record NotaEntradaBySectionDTO
(
    int SetorMercadologicoId,
    string SetorMercadologicoDescricao,
    decimal ValorTotal
);
