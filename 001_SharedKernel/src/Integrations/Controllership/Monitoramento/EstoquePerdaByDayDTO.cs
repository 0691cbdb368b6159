/*
 * Positional record of four decimal cost values for one DateOnly date, with no LojaId member.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoquePerdaByDayDTO(
    DateOnly Data,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
