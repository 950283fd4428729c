/*
 * Smoke tests for generated contract wrappers against the shared node. The debug entry contract
 * logs its constructor through an EvmPrint event. The claim contract keeps its constructor
 * settings and starts every counter at zero. Each library deploys to its own address.
 */
using Meadow.Core.EthTypes;
using Meadow.DebugSol.Generated;
using Xunit;

namespace Security.Tests;

[Collection("node")]
public class StartTests(NodeFixture node)
{
    [Fact]
    public async Task DebugEntryPrintsItsConstructorThroughTheHelper()
    {
        var entry = await DbgEntry.Deploy(node.Client);
        // Single fails unless the deployment produced exactly one log, so any extra event from the
        // constructor breaks this test.
        var print = Assert.IsType<DbgEntry.EvmPrint>(NodeFixture.Parse((await node.Client.GetLogs(entry.ContractAddress)).Single()));
        Assert.Equal("DbgEntry.constructor", print.unamed0);
        Assert.Equal("EvmPrint", print.EventName);
    }

    [Fact]
    public async Task ClaimContractDeploysWithItsSettings()
    {
        // The tuple is compared whole against mintConfig(), so its element order and types must
        // match what that getter returns.
        var config = ((UInt256)1000, node.Accounts[5], (UInt256)7, node.Accounts[6], (UInt256)2000);
        // An account address is passed as the NFT address; the test only reads it back and never
        // calls it.
        var claim = await NFTClaimStage2WL.Deploy(node.Accounts[9], 100, config, node.Client);
        Assert.Equal(node.Accounts[9], await claim.nftAddress().Call());
        Assert.Equal((UInt256)100, await claim.nftIdStart().Call());
        Assert.Equal(config, await claim.mintConfig().Call());
        Assert.Equal((UInt256)0, await claim.mintParse().Call());
        Assert.Equal((UInt256)0, await claim.totalCount().Call());
        Assert.Equal((UInt256)0, await claim.whiteCount().Call());
        Assert.Equal((UInt256)0, await claim.mintedNum().Call());

        // Deploys through New(...).Deploy() instead of Deploy, and checks that the second contract
        // has its own address and its own settings.
        var second = await NFTClaimStage2WL.New(node.Accounts[8], 5, config, node.Client).Deploy();
        Assert.NotEqual(claim.ContractAddress, second.ContractAddress);
        Assert.Equal(node.Accounts[8], await second.nftAddress().Call());
        Assert.Equal((UInt256)5, await second.nftIdStart().Call());
    }

    [Fact]
    public async Task LibrariesDeploy()
    {
        var addresses = new[]
        {
            (await SafeERC20.Deploy(node.Client)).ContractAddress,
            (await AddressLibrary.Deploy(node.Client)).ContractAddress,
            (await Meadow.DebugSol.Generated.Math.Deploy(node.Client)).ContractAddress,
            (await SignedMath.Deploy(node.Client)).ContractAddress,
            (await Strings.Deploy(node.Client)).ContractAddress,
            (await EnumerableSet.Deploy(node.Client)).ContractAddress,
            (await Strings.New(node.Client).Deploy()).ContractAddress,
        };
        // Each deployment is a separate transaction, so the Distinct count equals the length only
        // if no two addresses match. That includes the two Strings deployments made by the two
        // different paths.
        Assert.Equal(addresses.Length, addresses.Distinct().Count());
    }
}
