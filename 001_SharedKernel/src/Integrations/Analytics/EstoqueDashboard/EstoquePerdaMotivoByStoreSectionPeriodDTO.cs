/*
 * Value-equal positional record pairing an Id and Motivo text with four decimal cost figures, with
 * no quantity field.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard;

public record EstoquePerdaMotivoByStoreSectionPeriodDTO(
    int Id, 
    string Motivo, 
    decimal CustoComImposto, 
    decimal CustoSemImposto, 
    decimal CustoMedioComImposto, 
    decimal CustoMedioSemImposto
);
