// The host's part: deploys the debug entry on the node at the URL given and prints the entry's logs.
using Meadow.DebugSol.Generated;
using Meadow.JsonRpc.Client;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- NODE_URL");
    return 2;
}
var client = new JsonRpcClient(new Uri(args[0]));
var entry = await DbgEntry.Deploy(client);
foreach (var log in await client.GetLogs(entry.ContractAddress))
{
    var eventLog = ContractEventLogHelper.Parse(log.Topics[0].ToString(), log);
    Console.WriteLine(eventLog == null ? "unknown event " + log.Topics[0] :
        eventLog.EventName + ": " + string.Join(", ", eventLog.LogArgs.Select(arg => arg.Value)));
}
return 0;
