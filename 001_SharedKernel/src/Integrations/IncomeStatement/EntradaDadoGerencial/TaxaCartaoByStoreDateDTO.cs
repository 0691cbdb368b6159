namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoGerencial;

/// <summary>
/// DTO com os dados de taxa de cartão por loja e data para o serviço de DRE
/// </summary>
/// <param name="LojaId">Id da loja</param>
/// <param name="Data">Data da movimentação</param>
/// <param name="ValorTaxa">Valor da taxa</param>
/// <param name="ValorTaxaPrevista">Valor da taxa prevista</param>
public record TaxaCartaoByStoreDateDTO(int LojaId, DateOnly Data, decimal ValorTaxa, decimal ValorTaxaPrevista);
