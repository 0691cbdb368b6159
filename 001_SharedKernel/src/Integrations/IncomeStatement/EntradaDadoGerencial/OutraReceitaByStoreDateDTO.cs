namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoGerencial;

/// <summary>
/// DTO com os dados de outras receitas por loja e data para o serviço de DRE
/// </summary>
/// <param name="LojaId">Id da loja</param>
/// <param name="PessoaId">Id da pessoa</param>
/// <param name="Nome">Nome da pessoa</param>
/// <param name="Data">Data da movimentação</param>
/// <param name="ValorBruto">Valor bruto</param>
/// <param name="Observacao">Observação</param>
public record OutraReceitaByStoreDateDTO(int LojaId, int PessoaId, string Nome, DateOnly Data, decimal ValorBruto, string Observacao);
