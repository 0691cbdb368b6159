namespace SharedKernel.Integrations.Controllership.Metrica;

/// <summary>
/// DTO para retorno da agregação de venda e quantidade de cupom fiscal comercializados dentro do intervalo de tempo passado.
/// </summary>
public record VendaPdvDTO(int QuantidadeCupom, decimal VendaLiquida);
