namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoGerencial;

/// <summary>
/// DTO com os dados de recebimento de verba por loja e data para o serviço de DRE
/// </summary>
/// <param name="LojaId">Id da loja</param>
/// <param name="PessoaId">Id da pessoa</param>
/// <param name="Data">Data da movimentação</param>
/// <param name="ValorBruto">Valor bruto</param>
/// <param name="ValorAbatimento">Valor abatimento</param>
/// <param name="ValorAcrescimo">Valor acréscimo</param>
/// <param name="Observacao">Observação</param>
public record ReceberVerbaByStoreDateDTO(int LojaId, int PessoaId, DateOnly Data, decimal ValorBruto, decimal ValorAbatimento, decimal ValorAcrescimo, string Observacao);
