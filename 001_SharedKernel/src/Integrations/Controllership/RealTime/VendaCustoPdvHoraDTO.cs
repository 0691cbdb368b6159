/*
 * Immutable positional record holding one LojaId and Hora with QuantidadeCupom and eight decimal
 * sale and cost amounts, compared by value.
 */
namespace SharedKernel.Integrations.Controllership.RealTime;

public record VendaCustoPdvHoraDTO(
    int LojaId,
    int Hora,
    int QuantidadeCupom,
    decimal VendaLiquida,
    decimal VendaOferta,
    decimal VendaIdentificada,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
