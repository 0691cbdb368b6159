/*
 * Immutable positional record pairing an int LojaId with two decimal amounts, ValorTotal and
 * CustoComImposto.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard;

public record NotaEntradaByStorePeriodDTO(
    int LojaId,
    decimal ValorTotal,
    decimal CustoComImposto);
