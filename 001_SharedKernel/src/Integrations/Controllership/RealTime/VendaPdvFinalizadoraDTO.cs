/*
 * Immutable record pairing a Forma string with a decimal Valor.
 */
namespace SharedKernel.Integrations.Controllership.RealTime;

public record VendaPdvFinalizadoraDTO(
    string Forma,
    decimal Valor);
