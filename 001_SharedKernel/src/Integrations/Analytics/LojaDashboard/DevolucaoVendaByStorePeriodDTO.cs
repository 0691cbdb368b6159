/*
 * Record pairing LojaId with one decimal ValorTotal, compared by value.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard
{
    public record DevolucaoVendaByStorePeriodDTO(
        int LojaId,
        decimal ValorTotal
    );
}
