/*
 * Immutable record; Status and Natureza are plain ints, so no allowed values are enforced.
 */
namespace SharedKernel.Integrations.IncomeStatement.TipoMovimento;

public record TipoMovimentoInDTO(int Id, int Status, int Natureza, string Descricao);
