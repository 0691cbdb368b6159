namespace SharedKernel.Integrations.Controllership.Metrica;

/// <summary>
/// DTO para agregação de notas de entrada (compras)
/// </summary>
public record NotaEntradaDTO(decimal ValorTotal);
