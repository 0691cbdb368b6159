namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoGerencial;

/// <summary>
/// DTO com os dados de venda atacarejo por loja e data para o serviço de DRE
/// </summary>
/// <param name="LojaId">Id da loja</param>
/// <param name="Data">Data da movimentação</param>
/// <param name="VendaBruta">Venda bruta</param>
/// <param name="ValorDesconto">Valor do desconto</param>
/// <param name="CustoComImposto">Custo com imposto</param>
/// <param name="CustoSemImposto">Custo sem imposto</param>
/// <param name="CustoMedioComImposto">Custo médio com imposto</param>
/// <param name="CustoMedioSemImposto">Custo médio sem imposto</param>
public record VendaAtacarejoByStoreDateDTO(int LojaId, DateOnly Data, decimal VendaBruta, decimal ValorDesconto, decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
