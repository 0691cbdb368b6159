/*
 * Immutable positional record holding two integer ids and a decimal total; equality compares all
 * three values.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record NotaEntradaByStoreSectionDTO
(
    int LojaId,
    int SetorMercadologicoId,
    decimal ValorTotal
);
