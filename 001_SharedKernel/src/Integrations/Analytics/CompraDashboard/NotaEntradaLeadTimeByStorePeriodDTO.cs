/*
 * Wraps a single integer LeadTime in an immutable record.
 */
namespace SharedKernel.Integrations.Analytics.CompraDashboard;

public record NotaEntradaLeadTimeByStorePeriodDTO(int LeadTime);
