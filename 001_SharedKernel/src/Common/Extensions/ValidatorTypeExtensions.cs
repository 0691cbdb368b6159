/*
 * Checks whether a string parses as the kind named by a type string. It looks the name up in a
 * table of parse delegates keyed by EValueType names.
 */
using SharedKernel.Domain.Enums;

namespace SharedKernel.Common.Extensions;

public static class ValidatorTypeExtensions
{
    /// <summary>
    /// A blank or unknown type name returns false, and lookup ignores case. Numeric accepts only
    /// values in int range, Text accepts anything including null, and the others parse with the
    /// current culture.
    /// </summary>
    public static bool Validar(string tipo, string valor)
    {
        if (string.IsNullOrWhiteSpace(tipo))
            return false;

        tipo = tipo.ToLower();

        if (!Validadores.TryGetValue(tipo, out var validar))
            return false;

        return validar(valor);
    }

    // Transforma tipos comuns em um dicionário
    private static readonly Dictionary<string, Func<string, bool>> Validadores =
        new Dictionary<string, Func<string, bool>>(StringComparer.OrdinalIgnoreCase)
        {
        {EValueType.Numeric.ToString(), s => int.TryParse(s, out _) },      // int
        {EValueType.Double.ToString(),   s => double.TryParse(s, out _) },  // double
        {EValueType.Decimal.ToString(),  s => decimal.TryParse(s, out _) }, // decimal
        {EValueType.Boolean.ToString(),  s => bool.TryParse(s, out _) },    // bool
        {EValueType.DateTime.ToString(), s => DateTime.TryParse(s, out _) },// DateTime
        {EValueType.Text.ToString(),     s => true }                        // string, text
        };
}
