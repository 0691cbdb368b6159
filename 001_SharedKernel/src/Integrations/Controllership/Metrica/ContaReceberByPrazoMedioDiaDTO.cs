/*
 * Positional record holding one int, PrazoMedioDia, compared by value, with no range check.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

public record ContaReceberByPrazoMedioDiaDTO(int PrazoMedioDia);
