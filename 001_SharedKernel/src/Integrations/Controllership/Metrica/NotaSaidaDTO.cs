namespace SharedKernel.Integrations.Controllership.Metrica;

/// <summary>
/// DTO para agregação de notas de saída (vendas)
/// </summary>
public record NotaSaidaDTO(decimal ValorTotal);
