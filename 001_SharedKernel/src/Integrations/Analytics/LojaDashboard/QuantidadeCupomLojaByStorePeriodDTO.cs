/*
 * Record pairing an int LojaId with an int QuantidadeCupom count; instances compare by value.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard;

public record QuantidadeCupomLojaByStorePeriodDTO(
    int LojaId,
    int QuantidadeCupom);
