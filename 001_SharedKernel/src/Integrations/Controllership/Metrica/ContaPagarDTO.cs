/*
 * Immutable record wrapping a single decimal, ValorBruto, with value-based equality.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

public record ContaPagarDTO(
    decimal ValorBruto
);
