/*
 * Immutable positional record for one LojaId that carries two Venda figures and four cost figures,
 * with and without imposto; all amounts are decimal, and equality compares every field.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento.Create;

public record VendaCustoTotalLiquidoByStorePeriodDTO(
    int LojaId,
    decimal VendaAnoAnterior,
    decimal VendaPeriodoAnterior,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
