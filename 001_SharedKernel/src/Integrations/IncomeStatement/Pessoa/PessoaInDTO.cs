/*
 * Immutable positional record; Status is a plain int with no enforced range.
 */
namespace SharedKernel.Integrations.IncomeStatement.Pessoa;

public record PessoaInDTO(int Id, int Status, string Nome);
