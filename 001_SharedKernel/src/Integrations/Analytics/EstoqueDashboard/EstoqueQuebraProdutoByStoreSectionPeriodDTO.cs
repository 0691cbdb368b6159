/*
 * Immutable positional record for one product row, adding a text Volume and a decimal Quantidade
 * to the same four cost fields.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard
{
    public record EstoqueQuebraProdutoByStoreSectionPeriodDTO(
        int ProdutoId,
        string Descricao,
        string Volume,
        decimal Quantidade,
        decimal CustoComImposto,
        decimal CustoSemImposto,
        decimal CustoMedioComImposto,
        decimal CustoMedioSemImposto
        );
}
