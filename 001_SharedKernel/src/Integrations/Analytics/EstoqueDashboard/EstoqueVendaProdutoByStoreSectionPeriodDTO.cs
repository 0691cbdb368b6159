/*
 * Immutable positional record for one product row carrying Quantidade and VendaLiquida as
 * decimals, with no cost fields.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard
{
    public record EstoqueVendaProdutoByStoreSectionPeriodDTO(
        int ProdutoId,
        string Descricao,
        string Volume,
        decimal Quantidade,
        decimal VendaLiquida
        );
}
