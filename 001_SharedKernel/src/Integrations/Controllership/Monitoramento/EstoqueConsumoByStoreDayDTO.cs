/*
 * Positional record of four decimal cost values for one LojaId on one DateOnly date.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueConsumoByStoreDayDTO(
    int LojaId,
    DateOnly Data,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
