// Calls SharedKernel as a caller would and prints what it gives.
using System.Text.Json;
using SharedKernel.Common.Extensions;
using SharedKernel.Common.Identifiers;
using SharedKernel.Common.Messages;
using SharedKernel.Common.Responses;
using SharedKernel.Domain.Enums;

// The ten days from Wednesday 2024-05-15, compared with the ten days before them that start on a Wednesday.
var (start, end) = DateTimeExtensions.GetPreviousDateRange(EPeriodType.CustomPeriod, ECalendarType.ByDayOfWeek,
    new DateTime(2024, 5, 15), new DateTime(2024, 5, 24));
Console.WriteLine($"Previous period: {start:yyyy-MM-dd} ({start.DayOfWeek}) to {end:yyyy-MM-dd}");

Console.WriteLine($"Validar(Decimal, \"12.5\"): {ValidatorTypeExtensions.Validar("Decimal", "12.5")}");
Console.WriteLine($"Validar(Numeric, \"12.5\"): {ValidatorTypeExtensions.Validar("Numeric", "12.5")}");

var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
Console.WriteLine("Failed response: " + JsonSerializer.Serialize(
    Response<string>.Validation(["Name is required."], ResponseMessage.ValidationFailed), options));
Console.WriteLine("Paged response: " + JsonSerializer.Serialize(
    new PagedResponse<string[]>(["a", "b"], true, ResponseMessage.Record, null!, null!, totalCount: 51, currentPage: 1, pageSize: 25), options));

Console.WriteLine($"New identifier: {Generate.NewUID()}");
