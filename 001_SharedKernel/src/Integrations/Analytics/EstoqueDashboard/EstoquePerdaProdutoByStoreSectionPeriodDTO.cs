/*
 * Value-equal positional record for one ProdutoId, carrying Descricao, a Volume kept as a string,
 * a decimal quantity and four decimal costs.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard;

public record EstoquePerdaProdutoByStoreSectionPeriodDTO(
    int ProdutoId, 
    string Descricao, 
    string Volume, 
    decimal Quantidade, 
    decimal CustoComImposto, 
    decimal CustoSemImposto, 
    decimal CustoMedioComImposto, 
    decimal CustoMedioSemImposto
);
