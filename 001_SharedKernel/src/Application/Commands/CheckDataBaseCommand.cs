/*
 * A parameterless request record, which as a Request carries an optional tenant.
 */
using SharedKernel.Common.Requests;

namespace SharedKernel.Application.Commands;

public record CheckDataBaseCommand() : Request
{ }
