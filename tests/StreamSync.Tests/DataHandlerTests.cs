/*
 * Runs DataHandler against a real PostgreSQL database. Each test seeds a table through Npgsql and
 * sends a GetDataCommand request: its Query is the SQL, and its DataTransferObject names the type
 * for the rows. The test then checks the reply's success flag, correlation id and DataJson, and
 * for a write it also checks the table itself.
 */
using System.Text.Json;
using Microsoft.Extensions.Logging.Abstractions;
using Npgsql;
using SharedKernel;
using SharedKernel.Application.Commands;
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;
using SharedKernel.Integrations.IncomeStatement.EntradaDadoGerencial;
using SharedKernel.Integrations.Shared;
using StreamSync.Handlers;
using StreamSync.Helpers;
using StreamSync.Services;

namespace StreamSync.Tests;

/// <summary>
/// Runs against the local PostgreSQL that run-tests.sh starts, with the role and database that the
/// agent's appsettings.json names.
/// </summary>
public class DataHandlerTests
{
    private const string ConnectionString = "Host=localhost;Port=5432;Database=streamsync;Username=streamsync;Password=streamsync";

    private static async Task<HubDataResponse> Run(string query, string dataTransferObject)
    {
        // DataHandler reads the static connection string, so it is set before every request rather
        // than once.
        Configuration.ConnectionString = ConnectionString;
        var request = new HubDataRequest("platform", "agent", "group", nameof(GetDataCommand), query, dataTransferObject) { CorrelationId = "c-2" };
        return await new DataHandler(NullLogger<HostedService>.Instance).HandleAsync(request, new GetDataCommand());
    }

    [Fact]
    public async Task Rows_are_mapped_to_the_named_dto_with_dateonly_and_decimal_fields()
    {
        await using (var db = new NpgsqlConnection(ConnectionString))
        {
            await db.OpenAsync();
            await using var create = new NpgsqlCommand(
                "CREATE TABLE IF NOT EXISTS test_venda_pdv (loja_id int, data date, venda_bruta numeric(12,2), venda_cancelada numeric(12,2), valor_desconto numeric(12,2)); TRUNCATE test_venda_pdv;", db);
            await create.ExecuteNonQueryAsync();
            foreach (var (loja, data, bruta) in new[] { (1, new DateOnly(2026, 12, 1), 1500.50m), (2, new DateOnly(2026, 12, 2), 980.25m) })
            {
                await using var insert = new NpgsqlCommand("INSERT INTO test_venda_pdv VALUES (@loja, @data, @bruta, 0, 1.5)", db);
                insert.Parameters.AddWithValue("loja", loja);
                insert.Parameters.AddWithValue("data", data);
                insert.Parameters.AddWithValue("bruta", bruta);
                await insert.ExecuteNonQueryAsync();
            }
        }

        // PostgreSQL folds unquoted aliases to lower case, so the columns come back as lojaid,
        // data, vendabruta and so on. The type name is also given in lower case, so both must be
        // matched without regard to case.
        HubDataResponse reply = await Run(
            "select loja_id as LojaId, data as Data, venda_bruta as VendaBruta, venda_cancelada as VendaCancelada, valor_desconto as ValorDesconto from test_venda_pdv order by loja_id",
            "vendapdvbystoredatedto");

        Assert.True(reply.IsSuccess);
        Assert.Equal("c-2", reply.CorrelationId);
        // The rows equal the expected values only if numeric(12,2) comes back as decimal and date
        // as DateOnly.
        var rows = JsonSerializer.Deserialize<VendaPdvByStoreDateDTO[]>(reply.DataJson)!;
        Assert.Equal(
            [new VendaPdvByStoreDateDTO(1, new DateOnly(2026, 12, 1), 1500.50m, 0m, 1.5m), new VendaPdvByStoreDateDTO(2, new DateOnly(2026, 12, 2), 980.25m, 0m, 1.5m)],
            rows);
    }

    [Fact]
    public async Task Failing_query_gives_an_unsuccessful_reply_with_no_data()
    {
        HubDataResponse reply = await Run("select version from no_such_table", nameof(CheckDataBaseDTO));

        Assert.False(reply.IsSuccess);
        // A failure gives a null DataJson, not an empty array or an empty string.
        Assert.Null(reply.DataJson);
    }

    [Fact]
    public async Task Query_that_writes_is_refused_and_changes_nothing()
    {
        await using var db = new NpgsqlConnection(ConnectionString);
        await db.OpenAsync();
        await using (var create = new NpgsqlCommand(
            "CREATE TABLE IF NOT EXISTS test_hub_write (version text); TRUNCATE test_hub_write; INSERT INTO test_hub_write VALUES ('before');", db))
            await create.ExecuteNonQueryAsync();

        // The update returns a row, so if it ran it would look like a successful read. Reading
        // 'before' afterwards shows that nothing was committed.
        HubDataResponse reply = await Run("update test_hub_write set version = 'after' returning version", nameof(CheckDataBaseDTO));

        Assert.False(reply.IsSuccess);
        await using var read = new NpgsqlCommand("SELECT version FROM test_hub_write", db);
        Assert.Equal("before", await read.ExecuteScalarAsync());
    }

    [Fact]
    public void TypeResolver_matches_a_name_without_regard_to_case_and_gives_null_for_an_unknown_one()
    {
        Assert.Equal(typeof(CheckDataBaseDTO), TypeResolver.ResolveByName("CHECKDATABASEDTO"));
        // An unknown name gives null rather than an exception.
        Assert.Null(TypeResolver.ResolveByName("NoSuchDTO"));
    }
}
