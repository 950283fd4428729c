/*
 * Starts one ganache node on a free loopback port for a test collection and shares a JSON-RPC
 * client and the node's accounts with it. InitializeAsync finds the folder that holds
 * package.json, reserves a port, launches ganache's CLI under node, then polls for the account
 * list until the node answers. DisposeAsync kills the process tree. Static helpers build
 * transaction parameters, decode logs, hash text and assert that a transaction is refused.
 * DeployStub deploys compiled contracts from stubs/ using the first account.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Meadow.Contract;
using Meadow.Core.AbiEncoding;
using Meadow.Core.Crypto;
using Meadow.Core.EthTypes;
using Meadow.Core.Utils;
using Meadow.DebugSol.Generated;
using Meadow.JsonRpc.Client;
using Meadow.JsonRpc.Types;
using Xunit;

namespace Security.Tests;

/// <summary>Runs ganache from node_modules on a free loopback port for all the tests, and stops it at the end.</summary>
public sealed class NodeFixture : IAsyncLifetime
{
    Process _node;
    public IJsonRpcClient Client { get; private set; }
    public Address[] Accounts { get; private set; }

    public async Task InitializeAsync()
    {
        var root = AppContext.BaseDirectory;
        // AppContext.BaseDirectory ends with a separator, and GetDirectoryName of such a path
        // returns the same folder, so the trailing '/' is trimmed to make each step move up one
        // level.
        while (!File.Exists(Path.Combine(root, "package.json")))
            root = Path.GetDirectoryName(root.TrimEnd('/'))!;
        // Port 0 lets the OS pick a free port; the listener is stopped right away so ganache can
        // bind that port itself.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        _node = Process.Start(new ProcessStartInfo("node",
            $"{Path.Combine(root, "node_modules/ganache/dist/node/cli.js")} --host 127.0.0.1 --port {port} --logging.quiet")
            { RedirectStandardOutput = true, RedirectStandardError = true })!;
        Client = new JsonRpcClient(new Uri($"http://127.0.0.1:{port}"));
        // Each failed attempt waits 100 ms while tries is below 300, so the node gets about 30
        // seconds to come up. The failure at tries == 300 isn't caught, which makes the fixture,
        // and so every test in the collection, fail.
        for (var tries = 0; Accounts == null; tries++)
        {
            try { Accounts = await Client.Accounts(); }
            catch (Exception) when (tries < 300) { await Task.Delay(100); }
        }
    }

    public Task DisposeAsync()
    {
        // Passing true kills the whole process tree, and waiting for exit makes sure the node is
        // gone before the run ends.
        _node.Kill(true);
        _node.WaitForExit();
        return Task.CompletedTask;
    }

    public static TransactionParams From(Address account, long value = 0) => new TransactionParams { From = account, Value = value };

    /// <summary>
    /// The first topic holds the event signature hash, which the helper uses to choose the event
    /// type to decode into.
    /// </summary>
    public static EventLog Parse(FilterLogObject log) => ContractEventLogHelper.Parse(log.Topics[0].ToString(), log);

    public static byte[] Keccak(string text) => KeccakHash.ComputeHash(Encoding.UTF8.GetBytes(text));

    /// <summary>
    /// Awaits the transaction, requires it to throw JsonRpcErrorException, and checks that the
    /// error message contains the given reason text.
    /// </summary>
    public static async Task Refused(string reason, Task transaction) =>
        Assert.Contains(reason, (await Assert.ThrowsAsync<JsonRpcErrorException>(() => transaction)).Message);

    /// <summary>Deploys a stand-in contract from stubs/ with its encoded constructor arguments.</summary>
    public async Task<Address> DeployStub(string name, params IAbiTypeEncoder[] args) =>
        await ContractFactory.Deploy(Client, GeneratedSolcData<DbgEntry>.Default.GetSolcBytecodeInfo($"stubs/{name}.sol", name).Bytecode.HexToBytes(),
            new TransactionParams { From = Accounts[0] }, EncoderUtil.Encode(args));
}

/// <summary>
/// xUnit creates a single NodeFixture for every class marked [Collection("node")] and doesn't run
/// those classes in parallel with one another.
/// </summary>
[CollectionDefinition("node")]
public class NodeCollection : ICollectionFixture<NodeFixture>
{
}
