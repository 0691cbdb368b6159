namespace SharedKernel.Integrations.Controllership.Metrica;

/// <summary>
/// DTO para venda agrupada por dia (eixo X vs eixo Y)
/// </summary>
public record VendaByDayDTO(DateOnly Data, decimal VendaLiquida);
