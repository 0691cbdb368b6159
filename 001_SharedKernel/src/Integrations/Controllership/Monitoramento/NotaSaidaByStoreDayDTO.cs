/*
 * Immutable record holding a decimal ValorTotal per LojaId and DateOnly Data.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record NotaSaidaByStoreDayDTO(int LojaId, DateOnly Data, decimal ValorTotal);
