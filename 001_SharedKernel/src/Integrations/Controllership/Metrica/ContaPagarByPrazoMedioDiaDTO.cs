/*
 * Immutable record carrying one integer; two instances are equal when their PrazoMedioDia values
 * match.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

public record ContaPagarByPrazoMedioDiaDTO(int PrazoMedioDia);
